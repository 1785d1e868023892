// The host's part: sets the build, builds the menu scene, and runs each line read from standard
// input as frames with pointer, mouse and key input.
using System;
using UnityEngine;

static class Program {
	const string usage = "usage: click [NAME] | hover NAME | type TEXT (\\b: backspace) | key KEY | wait N | show NAME";

	static int Main(string[] args) {
		// The index picks the sku from the array below, so both arrays must list the builds in the
		// same order: "elvinex" gives 2 and so skuAndroidELVINEX, and a missing or unknown name
		// gives -1.
		int build = args.Length > 0 ? Array.IndexOf(new[] { "amazon", "lorvoza", "elvinex" }, args[0]) : -1;
		if (build < 0) {
			Console.WriteLine("usage: example amazon|lorvoza|elvinex [cheats]");
			// Exit code 2, and the scene is never built.
			return 2;
		}
		O_Menu.ourPlatform = new[] { O_Menu.skuAmazonFire, O_Menu.skuAndroidLORVOZA, O_Menu.skuAndroidELVINEX }[build];
		// Anything but the exact word "cheats" leaves cheats off.
		O_Menu.cheats = args.Length > 1 && args[1] == "cheats";
		Scene.Build();
		// One frame before the first status runs every Start, so New Player is already open at
		// level 3.
		Host.Frame();
		Console.WriteLine(Status());
		string line;
		while ((line = Console.ReadLine()) != null) {
			// A refused command prints the usage and runs no frame.
			Console.WriteLine(Run(line.Trim()) ? Status() : usage);
		}
		return 0;
	}

	static bool Run(string line) {
		// At most two parts, so the argument keeps its spaces: "type Ann Lee" types "Ann Lee".
		string[] words = line.Split(' ', 2);
		string arg = words.Length > 1 ? words[1] : string.Empty;
		GameObject obj = Scene.Find(arg);
		int frames = 1;
		KeyCode key;
		switch (words[0]) {
		case "click":
			// A bare "click" points at no object, so the click lands on nothing; a named target
			// must be active.
			if (arg.Length > 0 && (obj == null || !obj.active)) return false;
			Host.Point(obj);
			Host.Click();
			break;
		case "hover":
			if (obj == null || !obj.active) return false;
			Host.Point(obj);
			break;
		case "type":
			if (arg.Length == 0) return false;
			// The two characters \b become a backspace, which name input treats as deleting the
			// last character.
			Host.Type(arg.Replace("\\b", "\b"));
			break;
		case "key":
			if (!Enum.TryParse(arg, out key)) return false;
			Host.Press(key);
			break;
		case "wait":
			// "wait 0" runs no frame; every other accepted command except show runs exactly one.
			if (!int.TryParse(arg, out frames) || frames < 0) return false;
			break;
		case "show":
			if (obj == null) return false;
			Show(obj);
			return true;
		default:
			return false;
		}
		for (int i = 0; i < frames; i++) Host.Frame();
		return true;
	}

	static void Show(GameObject obj) {
		Transform t = obj.transform;
		ParticleEmitter sparks = obj.GetComponent<ParticleEmitter>();
		// Objects made by Scene.Make all have a renderer and a text mesh, but only sparks objects
		// have an emitter, so for any other object the last field is empty.
		Console.WriteLine("{0} {1} position {2} scale {3} rotation {4} text \"{5}\" colour {6} {7}{8}", obj.name,
			obj.active ? "on" : "off", t.localPosition, t.localScale, t.localEulerAngles, obj.GetComponent<TextMesh>().text,
			obj.renderer.material.color, obj.renderer.enabled ? "drawn" : "not drawn", sparks ? (sparks.emit ? " emitting" : " not emitting") : "");
	}

	static string Status() {
		return "menuLevel " + O_Menu.menuLevel + ", on: " + Scene.On();
	}
}
