/*
 * Starts the program: sets the data paths, optionally stores a language, then starts either the
 * viewer or one named demo. After stepping two frames and printing the state, it reads commands
 * line by line until input ends, "quit" is typed, or a quit is requested. Run turns each line into
 * calls on Host. Print reports the scene, the controls drawn, any new logs and opened URLs, and
 * every object. The static counters logsShown and urlsShown make sure each log and URL is printed
 * only once.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start. With no argument it is the anatomy viewer from scene 0, the serial screen; with a demo's
/// name it is that demo's scene. "--lang xx" saves the viewer's language first. Commands come from
/// standard input, one a line; after each the frame's drawing, logs, opened addresses and objects are printed.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		// This must run first, because PlayerPrefs finds its file under Host.PersistentDataPath,
		// and the "--lang" step below writes there.
		Scenes.Paths(Path.Combine(AppContext.BaseDirectory, "persistent"));
		var lang = Array.IndexOf(args, "--lang");
		if (lang >= 0)
		{
			// The language is stored as a string under the key "line".
			PlayerPrefs.SetString("line", args[lang + 1]);
			// Removes both the flag and its value, so "--lang us EzTextSlideShow" leaves only
			// "EzTextSlideShow".
			args = args.Where((a, i) => i != lang && i != lang + 1).ToArray();
		}
		// An unknown name lists the valid ones and exits before any scene is built.
		if (args.Length > 0 && !Scenes.Demos.ContainsKey(args[0]))
		{
			Console.WriteLine("Unknown demo. Demos: " + string.Join(", ", Scenes.Demos.Keys));
			return;
		}
		if (args.Length > 0) Scenes.StartDemo(args[0]); else Scenes.StartViewer();
		// Steps two frames, as after each command, before the first report.
		Host.Step(2);
		Print();
		string line;
		// A null from ReadLine means input has ended. Blank lines and lines starting with # are
		// skipped without being echoed.
		while ((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line == "" || line.StartsWith("#")) continue;
			Console.WriteLine("> " + line);
			if (line == "quit") break;
			// An unknown command prints the help, adding the current scene's own commands, and
			// neither steps nor prints the state.
			if (!Run(line)) { Console.WriteLine("?? commands: click T, clickat X Y, hold T, release, type T, typeat X Y T, key K, keydown K, keyup K, mouse X Y, down, up, scroll D, touch X Y [X Y], step N, quit" + string.Concat(Scenes.Commands.Keys.Select(k => ", " + k))); continue; }
			Print();
			// Application.Quit only sets this flag; the loop ends after the state has been
			// printed.
			if (Host.QuitRequested) break;
		}
	}

	/// <summary>
	/// Takes the command word from before the first space. click, hold and type use rest exactly as
	/// typed, while the others split it on spaces, dropping empty entries. For example, "typeat 10
	/// 20 hello  world" gives a = [10, 20, hello, world] and the text "hello world".
	/// </summary>
	static bool Run(string line)
	{
		var sp = line.IndexOf(' ');
		var cmd = sp < 0 ? line : line.Substring(0, sp);
		var rest = sp < 0 ? "" : line.Substring(sp + 1);
		var a = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float F(int i) => float.Parse(a[i], System.Globalization.CultureInfo.InvariantCulture);
		switch (cmd)
		{
			case "click": if (!Host.Click(rest)) Console.WriteLine("no control \"" + rest + "\" drawn"); break;
			case "clickat": Host.ClickAt(F(0), F(1)); break;
			case "hold": if (!Host.Hold(rest)) Console.WriteLine("no control \"" + rest + "\" drawn"); break;
			case "release": Host.Release(); break;
			case "type": Host.Type(rest); break;
			case "typeat": Host.Type(F(0), F(1), string.Join(" ", a.Skip(2))); break;
			// Presses the key, steps one frame and releases it, then steps the usual two frames
			// below.
			case "key": Host.KeyDown(Enum.Parse<KeyCode>(rest)); Host.Step(); Host.KeyUp(Enum.Parse<KeyCode>(rest)); break;
			case "keydown": Host.KeyDown(Enum.Parse<KeyCode>(rest)); break;
			case "keyup": Host.KeyUp(Enum.Parse<KeyCode>(rest)); break;
			case "mouse": Host.MouseMove(F(0), F(1)); break;
			case "down": Host.MouseDown(); break;
			case "up": Host.MouseUp(); break;
			case "scroll": Host.Scroll(F(0)); break;
			// Reads the numbers in pairs, and an odd last number is ignored. "touch 1 2 3 4" sets
			// two touches, and a bare "touch" sets none.
			case "touch": Host.SetTouches(Enumerable.Range(0, a.Length / 2).Select(i => new Vector2(F(2 * i), F(2 * i + 1))).ToArray()); break;
			// Returns straight away, so "step 5" advances exactly five frames without the extra
			// two.
			case "step": Host.Step(int.Parse(rest)); return true;
			default:
				// Scene commands receive the split arguments; a name missing here makes Run return
				// false, which shows the help.
				if (!Scenes.Commands.TryGetValue(cmd, out var run)) return false;
				run(a);
				break;
		}
		// The frame that takes the command, then one that draws its result.
		Host.Step(2);
		return true;
	}

	/// <summary>
	/// Counts how many logs and URLs have already been printed.
	/// </summary>
	static int logsShown, urlsShown;

	static void Print()
	{
		Console.WriteLine("scene " + Application.loadedLevel + " \"" + Application.loadedLevelName + "\", time " + Time.time.ToString("0.00"));
		foreach (var c in Host.Drawn)
			Console.WriteLine("  " + c.Kind + " \"" + c.Text + "\" at (" + c.Rect.x + ", " + c.Rect.y + ", " + c.Rect.width + ", " + c.Rect.height + ")");
		// Prints only the entries added since the last report.
		foreach (var l in Host.Logs.Skip(logsShown)) Console.WriteLine("  log: " + l);
		logsShown = Host.Logs.Count;
		foreach (var u in Host.OpenedUrls.Skip(urlsShown)) Console.WriteLine("  opened: " + u);
		urlsShown = Host.OpenedUrls.Count;
		if (Host.QuitRequested) Console.WriteLine("  quit requested");
		foreach (var o in Host.Objects)
		{
			var r = o.GetComponent<Renderer>();
			// Renderer state and material name are shown only for objects that have a Renderer.
			Console.WriteLine("  object " + o.name + " [" + o.tag + "]" + (r ? " renderer " + (r.enabled ? "on" : "off") + " " + (r.sharedMaterial ? r.sharedMaterial.name : "-") : "") + " at " + o.transform.position);
		}
	}
}
