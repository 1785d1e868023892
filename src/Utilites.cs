using UnityEngine;
/// <summary>
/// Shared helpers of the screens: easing, showing and hiding, texts and name input.
/// </summary>
public class Utilites {
	const int maxNameLength = 9;

	/// <summary>Eases per frame.</summary>
	public static float CurveValue(float v, float target, float speed) {
		return v + (target - v) / speed;
	}

	/// <summary>Eases per second, so it never jumps in one frame while speed is below the frame rate.</summary>
	public static float CurveValue3(float v, float target, float speed) {
		return v + (target - v) * Mathf.Min(1f, speed * Time.deltaTime);
	}

	/// <summary>Hides or shows by size. A destroyed object is left alone.</summary>
	public static void HS_Diam(GameObject obj, bool show) {
		if (!obj) return;
		float s = show ? 1f : 0f;
		obj.transform.localScale = new Vector3(s, s, s);
	}

	public static void HS_Button(GameObject button, bool show) {
		button.active = show;
	}

	public static void HS_CheatsButton(GameObject button) {
		HS_Diam(button, O_Menu.cheats);
	}

	public static void SetAnimDiam(GameObject screen) {
		screen.transform.localScale = new Vector3(1f, 1f, 1f);
	}

	public static void SetText(string childName, GameObject screen, string key, Material font) {
		GameObject child = screen.transform.Find(childName).gameObject;
		child.GetComponent<TextMesh>().text = text.tips[key] as string;
		if (font != null) child.renderer.material = font;
	}

	public static void U_Text(GameObject obj, string s) {
		if (obj == null) return;
		obj.GetComponent<TextMesh>().text = s;
	}

	/// <summary>Adds the frame's typed characters; a backspace removes the last one.</summary>
	public static string InputPlayerName(string name) {
		foreach (char c in Input.inputString) {
			if (c == '\b') {
				if (name.Length > 0) name = name.Substring(0, name.Length - 1);
			} else if (name.Length < maxNameLength) name += c;
		}
		return name;
	}
}
