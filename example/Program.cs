// The start: plays the Unity player's part. Builds the login scene, then runs one command a line from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

Application.LoadLevel("login");
Player.Step(10);
string line;
while (!Player.QuitRequested && (line = Console.ReadLine()) != null) {
	line = line.Trim();
	if (line.Length == 0) {
		continue;
	}
	// When input is piped in, each command is echoed so the output reads as a transcript.
	if (Console.IsInputRedirected) {
		Console.WriteLine("> " + line);
	}
	// A split limit of 2 keeps spaces inside the argument, so "tap a b" gives the command tap and
	// the argument "a b".
	string[] words = line.Split(' ', 2);
	string arg = words.Length > 1 ? words[1].Trim() : "";
	int frames = 10;
	try {
		switch (words[0]) {
			case "tap":
				Tap(arg);
				break;
			case "key":
				if (Enum.TryParse(arg, true, out KeyCode key)) {
					Player.Key(key);
				} else {
					Console.WriteLine("unknown key: " + arg);
				}
				break;
			case "frames":
				// A bad or negative count prints a hint and steps 0 frames; "frames 30" steps 30
				// instead of the default 10.
				if (!int.TryParse(arg, out frames) || frames < 0) {
					Console.WriteLine("frames needs a count");
					frames = 0;
				}
				break;
			case "screen":
				foreach (GameObject go in Player.Roots) {
					Print(go.transform, "");
				}
				break;
			case "scene":
				Application.LoadLevel(arg);
				break;
			case "quit":
				// Returns from the top-level code at once, skipping the final Step.
				return;
			default:
				Console.WriteLine("commands: tap PATH | key escape | frames N | screen | scene NAME | quit");
				break;
		}
	} catch (Exception e) {
		Console.WriteLine(e);
	}
	Player.Step(frames);
}

// A button by its full path or a unique end of it; among several, the only active one wins.
static void Tap(string path) {
	List<UIButton> found = Player.Find<UIButton>(path);
	if (found.Count == 0) {
		Console.WriteLine("no button: " + path);
	} else if (found.Count > 1) {
		// Several matches are all listed by full path, and none is clicked.
		Console.WriteLine("ambiguous: " + string.Join(", ", found.Select(b => Player.PathOf(b.transform))));
	} else {
		UIButton b = found[0];
		// A disabled or inactive button is only reported; it is still clicked below.
		if (!b.isEnabled || !b.gameObject.activeInHierarchy) {
			Console.WriteLine("button " + Player.PathOf(b.transform) + (b.isEnabled ? " is not active" : " is disabled"));
		}
		b.OnClick();
	}
}

static void Print(Transform t, string indent) {
	// An object inactive in itself is skipped along with its whole subtree.
	if (!t.gameObject.activeSelf) {
		return;
	}
	string s = indent + t.name;
	UILabel label = t.GetComponent<UILabel>();
	UIButton button = t.GetComponent<UIButton>();
	UIToggle toggle = t.GetComponent<UIToggle>();
	if (label != null) {
		s += " \"" + label.text + "\"";
	}
	if (button != null) {
		s += button.isEnabled ? " [button]" : " [button disabled]";
	}
	if (toggle != null) {
		s += toggle.value ? " [x]" : " [ ]";
	}
	Console.WriteLine(s);
	foreach (Transform child in t) {
		Print(child, indent + "  ");
	}
}
