using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The scenes, built in code as the engine would load them: objects, tags, components and their
/// inspector values. The viewer's scenes are 0 to 3; each demo of part 1 is a scene of its own.
/// </summary>
public static partial class Scenes
{
	public static readonly List<(string name, Action build)> Viewer = new List<(string, Action)>();
	public static readonly Dictionary<string, Action> Demos = new Dictionary<string, Action>();
	/// <summary>Commands of the start that a scene adds (name, then the rest of the line split by spaces).</summary>
	public static readonly Dictionary<string, Action<string[]>> Commands = new Dictionary<string, Action<string[]>>();

	static partial void AddViewerScenes();
	static partial void AddDemoScenes();

	static Scenes()
	{
		Viewer.Add(("loader", Serial));
		AddViewerScenes();
		AddDemoScenes();
	}

	/// <summary>Sets the paths: Assets beside the program (its Resources), and the saved data in persistentDataPath.</summary>
	public static void Paths(string persistent)
	{
		Host.DataPath = System.IO.Path.Combine(AppContext.BaseDirectory, "Assets");
		Host.PersistentDataPath = persistent;
		System.IO.Directory.CreateDirectory(Host.DataPath);
		System.IO.Directory.CreateDirectory(persistent);
	}

	/// <summary>The viewer from scene 0, the serial screen.</summary>
	public static void StartViewer(int scene = 0)
	{
		Host.SetScenes(Viewer.ToArray());
		Host.LoadLevel(scene);
	}

	public static void StartDemo(string name)
	{
		Host.SetScenes((name, Demos[name]));
		Host.LoadLevel(0);
	}

	/// <summary>Scene 0: the serial screen.</summary>
	static void Serial()
	{
		new GameObject("loader").AddComponent<loaderbotao>();
	}
}
