/*
 * Drives the engine from typed commands and prints what the game reports. The constructor points
 * EngineHost.report at Print before booting, so every report line passes through Print, including
 * the first scene's. Print holds back one line and counts its repeats, and Flush writes that line
 * out. Run splits a command into its first word and the rest, sends it to an action that usually
 * runs one or more frames, then flushes. Objects are looked up by Find, either by name or by
 * parent path.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part for a player at a keyboard: boots the game, takes one typed command at a time
/// and prints what the game does. Consecutive identical lines are printed once with their count.
/// </summary>
public class Game
{
	readonly Action<string> output;
	/// <summary>
	/// The line Print is holding back, or null when there is none; repeats counts how many times it
	/// arrived in a row.
	/// </summary>
	string last;
	int repeats;

	public Game (string prefsFile, Action<string> output)
	{
		// Makes vectors and slider values print with a '.' decimal point whatever the machine's
		// settings are.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		this.output = output;
		Scenes.Register ();
		// Hooked before Boot so that the "scene MainMenu" line goes through the same repeat
		// counting.
		EngineHost.report = Print;
		EngineHost.Boot (prefsFile);
		// One frame lets the first scene's scripts run Start before any command arrives.
		EngineHost.Frame ();
		Flush ();
	}

	public bool Quit { get { return EngineHost.quit; } }

	// The app closes, as on the device, unless the game quit itself.
	public void Close ()
	{
		if (!Quit)
		{
			EngineHost.Close ();
		}
	}

	public void Run (string command)
	{
		// For example, "call Player Shoot" gives "call" and "Player Shoot". A blank line trims to
		// "", which the empty case ignores.
		string[] word = command.Trim ().Split (' ', 2);
		string rest = word.Length > 1 ? word [1].Trim () : "";
		switch (word [0])
		{
			case "call": Call (rest.Split (' ', 3)); break;
			case "toggle": Toggle (Find (rest)); break;
			case "key": EngineHost.Key (Enum.Parse<KeyCode> (rest)); break;
			case "wait": EngineHost.Wait (float.Parse (rest, CultureInfo.InvariantCulture)); break;
			case "aim": EngineHost.aim = Find (rest)?.GetComponent<Collider> (); break;
			case "touch": Touch (rest.Split (' ', 2)); break;
			// EngineHost.Frame applies a pending level at its end.
			case "load": Application.LoadLevel (rest); EngineHost.Frame (); break;
			case "look": Look (rest); break;
			case "": break;
			default: output ("? unknown command " + word [0]); break;
		}
		// Each command ends by writing out the held line, so its output is complete before the
		// next command is read.
		Flush ();
	}

	// A tap: the public method of the object's scripts, with the argument as its string; then a frame.
	void Call (string[] arg)
	{
		GameObject target = Find (arg [0]);
		// An unknown object gives no scripts, so the loop falls through to the "no such method"
		// line.
		foreach (MonoBehaviour script in target?.GetComponents<MonoBehaviour> () ?? new MonoBehaviour[0])
		{
			MethodInfo method = arg.Length > 1 ? script.GetType ().GetMethod (arg [1], BindingFlags.Public | BindingFlags.Instance) : null;
			if (method != null)
			{
				// A one-parameter method gets the third word, or "" when there is none. A
				// parameterless one gets null arguments.
				object[] parameters = method.GetParameters ().Length == 1 ? new object[] { arg.Length > 2 ? arg [2] : "" } : null;
				EngineHost.Run (() => method.Invoke (script, parameters));
				EngineHost.Frame ();
				return;
			}
		}
		output ("? no such method on " + arg [0]);
	}

	void Toggle (GameObject target)
	{
		Toggle toggle = target?.GetComponent<Toggle> ();
		if (toggle == null)
		{
			output ("? no toggle there");
			return;
		}
		EngineHost.Run (() => toggle.isOn = !toggle.isOn);
		EngineHost.Frame ();
	}

	void Touch (string[] arg)
	{
		// The first object's scripts receive the message, and the second object's collider is
		// passed to them.
		Collider other = arg.Length > 1 ? Find (arg [1])?.GetComponent<Collider> () : null;
		GameObject target = Find (arg [0]);
		if (other == null || target == null)
		{
			output ("? touch needs two objects, the second with a collider");
			return;
		}
		foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour> ())
		{
			// NonPublic is included because message methods such as OnTriggerEnter are usually
			// private. Unlike Call, every script that has one is invoked.
			MethodInfo method = script.GetType ().GetMethod ("OnTriggerEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method != null)
			{
				EngineHost.Run (() => method.Invoke (script, new object[] { other }));
			}
		}
		EngineHost.Frame ();
	}

	void Look (string name)
	{
		if (name == "")
		{
			output ("scene " + EngineHost.SceneName);
			foreach (GameObject g in EngineHost.Objects)
			{
				// Only roots start a listing; List walks their children.
				if (g.transform.parent == null)
				{
					List (g, "");
				}
			}
			output ("Cash " + PlayerPrefs.GetInt ("Cash"));
			return;
		}
		GameObject target = Find (name);
		if (target == null)
		{
			output ("? no object " + name);
			return;
		}
		output (Path (target) + Shows (target) + (target.activeInHierarchy ? "" : " (hidden)"));
		output ("position " + target.transform.position + " rotation " + target.transform.rotation.eulerAngles);
		foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour> ())
		{
			var fields = new List<string> ();
			foreach (FieldInfo f in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			{
				object v = f.GetValue (script);
				// Engine objects show their name, or "none" once destroyed; arrays show only their
				// length, as in "[10]"; null shows "none".
				fields.Add (f.Name + "=" + (v is UnityEngine.Object o ? (o ? o.name : "none") : v is Array a ? "[" + a.Length + "]" : v ?? "none"));
			}
			output (script.GetType ().Name + " " + string.Join (" ", fields));
		}
	}

	void List (GameObject g, string parentPath)
	{
		// An inactive object hides its whole subtree from the listing.
		if (!g.activeInHierarchy)
		{
			return;
		}
		output (parentPath + g.name + Shows (g));
		for (int i = 0; i < g.transform.childCount; i++)
		{
			List (g.transform.GetChild (i).gameObject, parentPath + g.name + "/");
		}
	}

	static string Shows (GameObject g)
	{
		var shown = new List<string> ();
		foreach (Component c in g.GetComponents<Component> ())
		{
			switch (c)
			{
				// Newlines are escaped so each object stays on one output line.
				case Text t: shown.Add ("text \"" + t.text.Replace ("\n", "\\n") + "\""); break;
				case Slider s: shown.Add ("slider " + s.value.ToString ("0.##") + "/" + s.maxValue); break;
				case Button b: shown.Add (b.interactable ? "button interactable" : "button not interactable"); break;
				case Toggle t: shown.Add (t.isOn ? "toggle on" : "toggle off"); break;
				case AudioSource a: shown.Add (a.isPlaying ? "audio playing" : "audio not playing"); break;
			}
		}
		return shown.Count == 0 ? "" : ": " + string.Join (", ", shown);
	}

	public static string Path (GameObject g)
	{
		// For example, Timer under TimerImage under GamePlayCanvas gives
		// "GamePlayCanvas/TimerImage/Timer".
		return g.transform.parent == null ? g.name : Path (g.transform.parent.gameObject) + "/" + g.name;
	}

	// By name or Parent/Child path, an active object first.
	public static GameObject Find (string name)
	{
		GameObject hidden = null;
		foreach (GameObject g in EngineHost.Objects)
		{
			// A bare name matches at any depth, so "Timer" finds the same object as its full path.
			if (g.name == name || Path (g) == name)
			{
				if (g.activeInHierarchy)
				{
					return g;
				}
				// Only the first inactive match is kept, and it is returned only when no active
				// match exists.
				hidden = hidden ?? g;
			}
		}
		return hidden;
	}

	void Print (string line)
	{
		// For example, three "sound BtnClickSound" lines in a row come out as one "sound
		// BtnClickSound (x3)" once a different line or a Flush follows.
		if (line == last)
		{
			repeats++;
			return;
		}
		Flush ();
		last = line;
		repeats = 1;
	}

	void Flush ()
	{
		if (last != null)
		{
			output (repeats > 1 ? last + " (x" + repeats + ")" : last);
		}
		// Cleared so a later identical line starts a new count instead of adding to one already
		// written.
		last = null;
	}
}
