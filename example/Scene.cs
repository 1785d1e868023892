// The menu scene, built in code in place of the engine's scene file: the objects that the scripts
// look up, each with a renderer, a box collider and a text mesh. Every screen but M_Menu starts off.
using System;
using UnityEngine;

public static class Scene {
	public static GameObject menu;

	public static void Build() {
		Host.NewScene();
		menu = Make("_Menu", null);
		menu.AddComponent<O_Cursor>();
		menu.AddComponent<AudioSource>();
		menu.AddComponent<O_Audio>();
		Screen("M_Menu", "bArcade bAdventure bOptions bQuit bScores bProfiles bExtras bHelp bAchievements bBuyNow bFreeGames bMoreGames bArcadeUnlock buyNowSparks textArcadeTips playerName",
			"bRateItNow biSplash bStump bElvinexGames bElvinexGamesLight arcadeLock borderTips borderFreeGamesLORVOZA borderMoreGames").AddComponent<O_M_Menu>();
		Screen("M_MoreGames", "bClose sparksSM1 sparksSM2", "bSM1c bSM2c bSM bSM2").AddComponent<O_M_MoreGames>();
		Screen("M_NewPlayer", "bOk playerName textEnterName textUpTo9Characters", "Back").AddComponent<O_M_NewPlayer>();
		foreach (string name in "M_RateItNow M_BuyNow M_BuyNowELVINEX M_Extras M_Profiles M_Options M_Scores M_Achievements M_Help M_Difficulty M_Quit".Split(' '))
			Screen(name, "", "");
		menu.AddComponent<O_Menu>();
	}

	static GameObject Make(string name, GameObject parent) {
		GameObject obj = new GameObject(name);
		if (parent) obj.transform.parent = parent.transform;
		obj.AddComponent<Renderer>();
		obj.AddComponent<BoxCollider>();
		obj.AddComponent<TextMesh>();
		if (name.StartsWith("sparks")) obj.AddComponent<ParticleEmitter>();
		return obj;
	}

	// A screen holds its objects and a child of its own name that holds some more.
	static GameObject Screen(string name, string objects, string inner) {
		GameObject screen = Make(name, menu);
		GameObject holder = Make(name, screen);
		foreach (string child in objects.Split(' ', StringSplitOptions.RemoveEmptyEntries)) Make(child, screen);
		foreach (string child in inner.Split(' ', StringSplitOptions.RemoveEmptyEntries)) Make(child, holder);
		screen.active = name == "M_Menu";
		return screen;
	}

	// The screens that are on.
	public static string On() {
		string on = string.Empty;
		foreach (Transform screen in menu.transform.children)
			if (screen.gameObject.active) on += " " + screen.gameObject.name;
		return on.Trim();
	}

	// The object of that name, an active one first; the screens opened over the menu come first.
	public static GameObject Find(string name) {
		return Find(menu.transform, name, true) ?? Find(menu.transform, name, false);
	}

	static GameObject Find(Transform t, string name, bool active) {
		if (t.gameObject.name == name && (t.gameObject.active || !active)) return t.gameObject;
		for (int i = t.children.Count - 1; i >= 0; i--) {
			GameObject found = Find(t.children[i], name, active);
			if (found != null) return found;
		}
		return null;
	}
}
