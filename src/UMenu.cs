using UnityEngine;
/// <summary>
/// Screen helpers: button lookup and light, and MenuOb, which switches from one screen to another.
/// The screen left slides away with an UMenu component of its own, then is switched off and put
/// back at its place.
/// </summary>
public class UMenu : MonoBehaviour {
	const int slideFrames = 30;
	Vector3 home;
	Vector3 away;
	int frames = 0;

	public static GameObject SetButton(GameObject screen, string childPath, string name) {
		return screen.transform.Find(childPath + name).gameObject;
	}

	public static GameObject SetCheatsButton(GameObject screen, string childPath, string name) {
		GameObject button = SetButton(screen, childPath, name);
		Utilites.HS_CheatsButton(button);
		return button;
	}

	/// <summary>
	/// Lit while the cursor is over the button, more for a larger light. A negative light keeps the
	/// button dim.
	/// </summary>
	public static void ButtonLight(GameObject button, int light) {
		float c = 0.7f;
		if (light < 0) c = 0.35f;
		else if (O_Cursor.globalPicketObject == button) c = Mathf.Min(1f, 0.8f + 0.02f * light);
		button.renderer.material.color = new Color(c, c, c, 1f);
	}

	/// <summary>
	/// Sets menuLevel, switches on the screen to, slides the screen from away toward the direction
	/// ("Left", "Right", "Up", "Down"), and lets the main menu's buttons take clicks only at level 1.
	/// A null from leaves the screen below in place.
	/// </summary>
	public static void MenuOb(GameObject from, GameObject to, string direction, int level) {
		O_Menu.menuLevel = level;
		if (to != null) to.active = true;
		if (from != null) {
			UMenu slide = from.AddComponent<UMenu>();
			slide.home = from.transform.localPosition;
			float x = direction == "Left" ? -20f : direction == "Right" ? 20f : 0f;
			float y = direction == "Down" ? -20f : direction == "Up" ? 20f : 0f;
			slide.away = slide.home + new Vector3(x, y, 0f);
		}
		O_M_Menu.Enable(level == 1);
	}

	void Update() {
		Vector3 p = transform.localPosition;
		transform.localPosition = new Vector3(Utilites.CurveValue(p.x, away.x, 4f), Utilites.CurveValue(p.y, away.y, 4f), p.z);
		frames++;
		if (frames < slideFrames) return;
		gameObject.active = false;
		transform.localPosition = home;
		Destroy(this);
	}
}
