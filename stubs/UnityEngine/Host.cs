// A plain stand-in for the Unity engine (not the engine). Host is the stand-in's own API, not Unity's:
// the scene list and loading, the frame loop (messages, mouse messages, coroutines, the GUI pass),
// input fed by the caller, and what the last frame drew, logged, opened or quit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

namespace UnityEngine
{
	public static class Host
	{
		public static int ScreenWidth = 1024, ScreenHeight = 768;
		public static string DataPath = Path.Combine(Directory.GetCurrentDirectory(), "Assets");
		public static string PersistentDataPath = Path.Combine(Path.GetTempPath(), "persistentDataPath");
		public static float DeltaTime = 1 / 60f;
		public static readonly List<string> Logs = new List<string>();
		public static readonly List<string> OpenedUrls = new List<string>();
		public static bool QuitRequested;

		/// <summary>One control of a GUI pass: Kind ("Button", "Label", ...), its text (or texture name; for a
		/// SelectionGrid the cells joined by "|") and its screen rectangle after GUI.matrix (top-left origin).</summary>
		public sealed class Control
		{
			public string Kind { get; }
			public string Text { get; }
			public Rect Rect { get; }
			internal string Alt;
			internal string[] Cells;
			internal Rect[] CellRects;
			internal Control(string kind, string text, Rect rect) { Kind = kind; Text = text ?? ""; Rect = rect; }
			public override string ToString() => Kind + " \"" + Text + "\" " + Rect;
		}

		static List<Control> drawn = new List<Control>();
		/// <summary>The controls of the last frame's GUI pass.</summary>
		public static IReadOnlyList<Control> Drawn => drawn;
		/// <summary>The live objects, in creation order.</summary>
		public static IReadOnlyList<GameObject> Objects => objects.ToArray();
		public static GameObject Find(string name) => objects.FirstOrDefault(g => g.name == name);

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> all = new List<Component>();
		static readonly List<Component> pending = new List<Component>();
		static readonly List<Object> doomed = new List<Object>();
		static bool building, inFrame;
		static List<(string name, Action build)> scenes = new List<(string, Action)>();
		static int? levelToLoad;
		internal static int level;
		internal static string levelName = "";

		// ---- scenes ----

		public static void SetScenes(params (string name, Action build)[] scenes) => Host.scenes = scenes.ToList();
		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= scenes.Count) throw new ArgumentException("No scene " + index + " in the scene list.");
			Load(index);
		}
		public static void LoadLevel(string name) => LoadLevel(scenes.FindIndex(s => s.name == name));

		/// <summary>Application.LoadLevel: done at the end of the current frame.</summary>
		internal static void Request(int index)
		{
			if (index >= 0 && index < scenes.Count) levelToLoad = index;
			else Logs.Add("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
		}
		internal static void Request(string name)
		{
			var i = scenes.FindIndex(s => s.name == name);
			if (i >= 0) levelToLoad = i;
			else Logs.Add("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
		}

		static void Load(int index)
		{
			foreach (var g in objects.ToArray()) if (!Root(g).keep) Kill(g, true);
			level = index;
			levelName = scenes[index].name;
			building = true;
			try { scenes[index].build(); }
			finally { building = false; }
			var added = pending.ToArray();
			pending.Clear();
			foreach (var c in added) Wake(c);
		}

		internal static GameObject Root(GameObject g) { while (g.transform.parent != null) g = g.transform.parent.gameObject; return g; }

		// ---- life cycle ----

		internal static void Added(Component c)
		{
			if (c.go.template) return;
			if (building) pending.Add(c); else Wake(c);
		}

		/// <summary>Awake, then OnEnable when enabled; only on an active object.</summary>
		static void Wake(Component c)
		{
			if (!(c is Behaviour b) || b.awoken || b.destroyed || !b.go.activeInHierarchy || (building && pending.Contains(c))) return;
			b.awoken = true;
			Send(b, "Awake");
			if (b.enabled && !b.destroyed && b.go.activeInHierarchy) Toggle(b, true);
		}

		internal static void Toggle(Behaviour b, bool on)
		{
			Send(b, on ? "OnEnable" : "OnDisable");
			if (on) b.OnEngineEnable();
		}

		internal static void ActiveChanged(GameObject g, bool on)
		{
			foreach (var c in g.comps.ToArray())
				if (c is Behaviour b && !b.destroyed)
				{
					if (!b.awoken) { if (on) Wake(b); }
					else if (b.enabled) Toggle(b, on);
				}
			foreach (var t in g.transform.kids.ToArray()) if (t.gameObject.self) ActiveChanged(t.gameObject, on);
		}

		internal static void Destroy(Object o)
		{
			if (ReferenceEquals(o, null)) return;
			if (!inFrame) Kill(o, true);
			else if (!doomed.Contains(o)) doomed.Add(o);
		}

		/// <summary>Destroys now; with messages, OnDisable (if enabled on an active object) and OnDestroy.</summary>
		static void Kill(Object o, bool messages)
		{
			if (o.destroyed) return;
			if (o is GameObject g)
			{
				foreach (var t in g.transform.kids.ToArray()) Kill(t.gameObject, messages);
				foreach (var c in g.comps.ToArray()) if (!(c is Transform)) Kill(c, messages);
				g.transform.parent?.kids.Remove(g.transform);
				g.transform.destroyed = g.destroyed = true;
				all.Remove(g.transform);
				objects.Remove(g);
			}
			else if (o is Component c)
			{
				if (c is Transform) return;
				if (messages && c is Behaviour b && b.awoken)
				{
					if (b.enabled && b.go.activeInHierarchy) Send(b, "OnDisable");
					Send(b, "OnDestroy");
				}
				c.destroyed = true;
				c.go.comps.Remove(c);
				all.Remove(c);
			}
			else o.destroyed = true;
		}

		internal static T Instantiate<T>(T original, (Vector3 position, Quaternion rotation)? at) where T : Object
		{
			if (ReferenceEquals(original, null)) throw new ArgumentException("The Object you want to instantiate is null.");
			var src = original as GameObject ?? (original as Component)?.go;
			if (ReferenceEquals(src, null)) { var copy = original.Copy(); copy.name = original.name + "(Clone)"; return (T)copy; }
			var map = new Dictionary<Object, Object>();
			var made = new List<Component>();
			var g = CloneTree(src, null, map, made);
			g.name = src.name + "(Clone)";
			if (at.HasValue) { g.transform.position = at.Value.position; g.transform.rotation = at.Value.rotation; }
			// References to the original's own objects and components now point at the copies.
			foreach (var k in made)
				for (var t = k.GetType(); t != null && t.Namespace != "UnityEngine"; t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(k) is Object v && map.TryGetValue(v, out var n)) f.SetValue(k, n);
			foreach (var k in made) Added(k);
			return (T)(original is GameObject ? g : map[original]);
		}

		static GameObject CloneTree(GameObject s, Transform parent, Dictionary<Object, Object> map, List<Component> made)
		{
			var g = new GameObject(s.name) { tag = s.tag, self = s.self };
			var t = g.transform;
			map[s] = g;
			map[s.transform] = t;
			t.SetParent(parent, false);
			t.localPosition = s.transform.localPosition;
			t.localRotation = s.transform.localRotation;
			t.localScale = s.transform.localScale;
			foreach (var c in s.comps)
				if (!(c is Transform))
				{
					var k = (Component)c.Copy();
					if (k is Behaviour b) b.awoken = b.started = false;
					g.Attach(k);
					map[c] = k;
					made.Add(k);
				}
			foreach (var ch in s.transform.kids.ToArray()) CloneTree(ch.gameObject, t, map, made);
			return g;
		}

		// ---- messages ----

		static readonly Dictionary<(Type, string, bool), (MethodInfo m, Type arg)> methods = new Dictionary<(Type, string, bool), (MethodInfo, Type)>();

		/// <summary>The script method of that name, whatever its access, searched up the class hierarchy.</summary>
		static (MethodInfo m, Type arg) Method(Type type, string name, bool withArg)
		{
			if (methods.TryGetValue((type, name, withArg), out var found)) return found;
			for (var t = type; t != null && t.Namespace != "UnityEngine" && found.m == null; t = t.BaseType)
			{
				var ms = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == name && m.GetParameters().Length <= 1).OrderBy(m => m.GetParameters().Length == (withArg ? 1 : 0) ? 0 : 1);
				var mi = ms.FirstOrDefault();
				if (mi != null) found = (mi, mi.GetParameters().FirstOrDefault()?.ParameterType);
			}
			return methods[(type, name, withArg)] = found;
		}

		/// <summary>Sends a message to one script; an exception is logged, as Unity does, and the frame goes on.</summary>
		internal static bool Send(Behaviour b, string name, object arg = null, bool withArg = false)
		{
			var (m, argType) = Method(b.GetType(), name, withArg);
			if (m == null) return false;
			try
			{
				object a = arg;
				if (argType != null && !argType.IsInstanceOfType(a))
					a = a is IConvertible && typeof(IConvertible).IsAssignableFrom(argType) ? Convert.ChangeType(a, argType) : argType.IsValueType ? Activator.CreateInstance(argType) : null;
				var r = m.Invoke(b, argType == null ? null : new[] { a });
				if (r is IEnumerator e && b is MonoBehaviour mb) StartCoroutine(mb, e);
			}
			catch (Exception e) { Error(e is TargetInvocationException t ? t.InnerException : e, b.GetType().Name + "." + name); }
			return true;
		}

		internal static void Error(Exception e, string where) => Logs.Add(e.GetType().Name + ": " + e.Message + " (in " + where + ")");

		internal static void SendMessage(GameObject g, string name, object arg, bool requireReceiver)
		{
			if (!g.activeInHierarchy) return;
			bool any = false;
			foreach (var c in g.comps.ToArray()) if (c is MonoBehaviour b && !b.destroyed) any |= Send(b, name, arg, true);
			if (!any && requireReceiver) Logs.Add("SendMessage " + name + " has no receiver!");
		}

		// ---- coroutines ----

		sealed class Routine
		{
			public MonoBehaviour owner;
			public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public object wait;
			public int frame;
			public float until;
			public readonly Coroutine handle = new Coroutine();
		}
		static readonly List<Routine> routines = new List<Routine>();

		/// <summary>Runs at once up to its first yield; then resumes after Update of a later frame when its
		/// yield (null, WaitForSeconds, WWW, Coroutine, nested IEnumerator) is over.</summary>
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var r = new Routine { owner = owner };
			r.stack.Push(routine);
			Advance(r);
			if (!r.handle.done) routines.Add(r);
			return r.handle;
		}

		internal static void StopCoroutines(MonoBehaviour owner) => routines.RemoveAll(r => r.owner == owner);

		static void Advance(Routine r)
		{
			while (r.stack.Count > 0)
			{
				bool more;
				try { more = r.stack.Peek().MoveNext(); }
				catch (Exception e) { Error(e, r.owner.GetType().Name + " coroutine"); break; }
				if (!more) { r.stack.Pop(); continue; }
				var y = r.stack.Peek().Current;
				if (y is IEnumerator nested) { r.stack.Push(nested); continue; }
				r.wait = y;
				r.frame = Time.frameCount;
				if (y is WaitForSeconds w) r.until = Time.time + w.seconds;
				return;
			}
			r.handle.done = true;
		}

		static void RunCoroutines()
		{
			foreach (var r in routines.ToArray())
			{
				if (r.owner.destroyed || !r.owner.go.activeInHierarchy) { routines.Remove(r); continue; }
				bool ready = Time.frameCount > r.frame && (r.wait is WaitForSeconds ? Time.time >= r.until : r.wait is WWW w ? w.isDone : !(r.wait is Coroutine c) || c.done);
				if (!ready) continue;
				Advance(r);
				if (r.handle.done) routines.Remove(r);
			}
		}

		// ---- the frame ----

		static bool Alive(Behaviour b) => !b.destroyed && b.awoken && b.enabled && b.go.activeInHierarchy;
		internal static List<T> Live<T>() where T : Behaviour => all.OfType<T>().Where(Alive).ToList();

		static void Each(string message, bool start = false)
		{
			foreach (var b in Live<MonoBehaviour>())
				if (Alive(b) && b.started != start)
				{
					if (start) b.started = true;
					// Each script's OnGUI starts with the whole screen as the layout area and an identity GUI.matrix.
					if (message == "OnGUI" && Method(b.GetType(), message, false).m != null) { GUILayout.Reset(); GUI.matrix = Matrix4x4.identity; }
					Send(b, message);
				}
		}

		public static void Step(int frames = 1)
		{
			for (int i = 0; i < frames; i++) Frame();
		}

		static void Frame()
		{
			inFrame = true;
			Time.Advance(DeltaTime);
			Input.BeginFrame();
			foreach (var a in Live<AudioSource>()) a.Advance(Time.deltaTime);
			Each("Start", true);
			Each("Update");
			MouseEvents();
			RunCoroutines();
			Each("LateUpdate");
			GUI.BeginPass();
			Each("OnGUI");
			drawn = GUI.EndPass();
			inFrame = false;
			var dead = doomed.ToArray();
			doomed.Clear();
			foreach (var o in dead) Kill(o, true);
			if (levelToLoad is int l) { levelToLoad = null; Load(l); }
		}

		static GameObject hover, pressed;

		/// <summary>OnMouseDown/Drag/Up(AsButton) and OnMouseEnter/Over/Exit for the object whose collider
		/// the ray from Camera.main through the mouse hits.</summary>
		static void MouseEvents()
		{
			GameObject hit = null;
			var cam = Camera.main;
			if (cam && Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out var h)) hit = h.collider.gameObject;
			if (Input.GetMouseButtonDown(0)) { if (hit) { pressed = hit; SendMessage(hit, "OnMouseDown", null, false); } }
			else if (!Input.GetMouseButton(0))
			{
				if (pressed)
				{
					if (hit == pressed) SendMessage(pressed, "OnMouseUpAsButton", null, false);
					SendMessage(pressed, "OnMouseUp", null, false);
				}
				pressed = null;
			}
			else if (pressed) SendMessage(pressed, "OnMouseDrag", null, false);
			if (hit == hover) { if (hit) SendMessage(hit, "OnMouseOver", null, false); }
			else
			{
				if (hover) SendMessage(hover, "OnMouseExit", null, false);
				if (hit) { SendMessage(hit, "OnMouseEnter", null, false); SendMessage(hit, "OnMouseOver", null, false); }
			}
			hover = hit;
		}

		// ---- input from the caller ----

		/// <summary>Queues a click, for the next frame's GUI pass, at the centre of the control drawn last frame
		/// with that text (texture name, GUIContent text or image name, or SelectionGrid cell).</summary>
		public static bool Click(string textOrTextureName)
		{
			if (!Locate(textOrTextureName, out var r)) return false;
			GUI.clickAt = r.center;
			return true;
		}
		/// <summary>Queues a click at a GUI point (top-left origin).</summary>
		public static void ClickAt(float x, float y) => GUI.clickAt = new Vector2(x, y);

		/// <summary>Moves the mouse to that control's centre and holds button 0.</summary>
		public static bool Hold(string textOrTextureName)
		{
			if (!Locate(textOrTextureName, out var r)) return false;
			MouseMove(r.center.x, ScreenHeight - r.center.y);
			MouseDown();
			return true;
		}
		public static void Release() => MouseUp();

		static readonly string[] clickable = { "Button", "RepeatButton", "Toggle", "SelectionGrid" };
		static bool Locate(string text, out Rect rect)
		{
			foreach (var any in new[] { false, true })
				foreach (var c in drawn)
				{
					if (!any && !clickable.Contains(c.Kind)) continue;
					int i = c.Cells == null ? -1 : Array.IndexOf(c.Cells, text);
					rect = i >= 0 ? c.CellRects[i] : c.Rect;
					if (i >= 0 || c.Text == text || c.Alt == text) return true;
				}
			rect = default;
			return false;
		}

		/// <summary>Screen coordinates, bottom-left origin, as Input.mousePosition.</summary>
		public static void MouseMove(float x, float y) => Input.hostMouse = new Vector3(x, y, 0);
		public static void MouseDown() => Input.mouseQueue.Add(true);
		public static void MouseUp() => Input.mouseQueue.Add(false);
		public static void Scroll(float delta) => Input.scrollQueued += delta;
		public static void SetTouches(params Vector2[] screenPositions) => Input.hostTouches = screenPositions ?? new Vector2[0];
		public static void KeyDown(KeyCode key) => Input.keyQueue.Add((key, true));
		public static void KeyUp(KeyCode key) => Input.keyQueue.Add((key, false));

		/// <summary>The TextField/TextArea whose rect holds the GUI point gets the text on the next GUI pass.</summary>
		public static void Type(float x, float y, string text) => GUI.typeAt = (new Vector2(x, y), text);
		/// <summary>Types into the first text field drawn last frame; false when none was drawn.</summary>
		public static bool Type(string text)
		{
			var c = drawn.FirstOrDefault(d => d.Kind == "TextField" || d.Kind == "TextArea");
			if (c == null) return false;
			Type(c.Rect.center.x, c.Rect.center.y, text);
			return true;
		}

		// ---- reset ----

		/// <summary>As a fresh process: no objects (destroyed without messages), input, logs, drawing, time,
		/// GUI state, PlayerPrefs cache, loaded assets or scene list; the scripts' static fields back to their
		/// initial values. Screen size and the two paths are kept.</summary>
		public static void Reset()
		{
			foreach (var c in all) c.destroyed = true;
			foreach (var g in objects) g.destroyed = true;
			objects.Clear(); all.Clear(); pending.Clear(); doomed.Clear(); routines.Clear();
			scenes = new List<(string, Action)>();
			building = inFrame = false;
			levelToLoad = null; level = 0; levelName = "";
			hover = pressed = null;
			drawn = new List<Control>();
			Logs.Clear(); OpenedUrls.Clear(); QuitRequested = false;
			DeltaTime = 1 / 60f;
			Time.Reset(); Input.Reset(); GUI.Reset(); PlayerPrefs.Reset(); Resources.cache.Clear();
			var types = typeof(Host).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters && !(t.Namespace ?? "").StartsWith("UnityEngine")).ToList();
			foreach (var t in types)
				foreach (var f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			// TypeInitializer.Invoke does not run an initialiser twice; a call to it from emitted code does.
			foreach (var t in types.Where(t => t.TypeInitializer != null))
				try
				{
					var dm = new DynamicMethod("reinit", null, System.Type.EmptyTypes, t.Module, true);
					var il = dm.GetILGenerator();
					il.Emit(OpCodes.Call, t.TypeInitializer);
					il.Emit(OpCodes.Ret);
					((Action)dm.CreateDelegate(typeof(Action)))();
				}
				catch (Exception e) { Error(e, t.Name + " static initialiser"); }
		}
	}
}
