using UnityEngine;
/// <summary>
/// Makes the objects that the menu adds to the scene.
/// </summary>
public class Create {
	public static void Flash(float x, float y, float z, int kind, GameObject parent) {
		GameObject flash = new GameObject("flash");
		flash.transform.parent = parent.transform;
		flash.transform.localPosition = new Vector3(x, y, z);
		flash.AddComponent<Renderer>().sharedMaterial = O_M_Menu.flash;
	}

	/// <summary>Leaves the menu for gameplay, which is not part of this project.</summary>
	public static void ScreenChange() {
		new GameObject("screenChange").transform.parent = GameObject.Find("/_Menu").transform;
		O_Menu.M_Menu.active = false;
	}
}
