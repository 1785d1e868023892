using UnityEngine;
/// <summary>
/// Each frame finds the object under the pointer, and records a click of mouse button 0. The
/// screens clear globalClickedObject and wasClick once they have acted on them.
/// </summary>
public class O_Cursor : MonoBehaviour {
	public static GameObject globalPicketObject;
	public static GameObject globalClickedObject;
	public static bool wasClick = false;

	void Update() {
		RaycastHit hit;
		globalPicketObject = null;
		if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)) globalPicketObject = hit.collider.gameObject;
		if (Input.GetMouseButtonDown(0)) {
			wasClick = true;
			globalClickedObject = globalPicketObject;
		}
	}
}
