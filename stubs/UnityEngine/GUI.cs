// A plain stand-in for the Unity engine (not the engine), with only what the project's scripts call:
// the immediate-mode GUI (GUI, GUILayout, GUISkin, GUIStyle, GUIContent). Every control is recorded into
// Host.Drawn; a click queued by Host is taken by the first clickable control whose rectangle holds it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's immediate-mode GUI. Each control call records a Host.Control in the current
	/// pass's list and answers only the clicks or typing queued through Host. OnGUI runs once per
	/// frame here, whereas Unity calls it once per GUI event.
	/// </summary>
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public class GUIStyle
	{
		public int fontSize { get; set; }
	}

	public class GUISkin : Object
	{
		public GUIStyle box { get; set; } = new GUIStyle();
		public GUIStyle label { get; set; } = new GUIStyle();
		public GUIStyle textField { get; set; } = new GUIStyle();
		public GUIStyle textArea { get; set; } = new GUIStyle();
		public GUIStyle button { get; set; } = new GUIStyle();
	}

	public class GUIContent
	{
		public string text { get; set; } = "";
		public Texture image { get; set; }
		public string tooltip { get; set; } = "";
		public GUIContent() { }
		public GUIContent(string text) { this.text = text; }
		public GUIContent(Texture image) { this.image = image; }
		public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
		public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
		public GUIContent(Texture image, string tooltip) { this.image = image; this.tooltip = tooltip; }
	}

	public static class GUI
	{
		static GUISkin skin_, defaultSkin = new GUISkin { name = "default" };
		/// <summary>Null sets the default skin back.</summary>
		public static GUISkin skin { get => skin_ ?? defaultSkin; set => skin_ = value; }
		/// <summary>The tooltip of the GUIContent under the mouse in this pass.</summary>
		public static string tooltip { get; set; } = "";
		/// <summary>Applied to every control's rectangle (scale and translation).</summary>
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

		static List<Host.Control> list = new List<Host.Control>();
		internal static Vector2? clickAt;
		internal static (Vector2 at, string text)? typeAt;
		static bool clickTaken;

		internal static void BeginPass()
		{
			list = new List<Host.Control>();
			clickTaken = false;
			tooltip = "";
			foreach (var g in Host.Live<GUIText>())
			{
				var p = g.transform.position;
				list.Add(new Host.Control("GUIText", g.text, new Rect(p.x * Screen.width + g.pixelOffset.x, Screen.height - p.y * Screen.height - g.pixelOffset.y, 0, 0)));
			}
		}

		internal static List<Host.Control> EndPass() { clickAt = null; typeAt = null; return list; }

		internal static void Reset()
		{
			skin_ = null; defaultSkin = new GUISkin { name = "default" };
			tooltip = ""; matrix = Matrix4x4.identity;
			clickAt = null; typeAt = null; list = new List<Host.Control>();
		}

		internal static Vector2 MouseGui => new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);

		internal static Rect ToScreen(Rect r)
		{
			Vector3 a = matrix.MultiplyPoint(new Vector3(r.x, r.y, 0)), b = matrix.MultiplyPoint(new Vector3(r.xMax, r.yMax, 0));
			return new Rect(Mathf.Min(a.x, b.x), Mathf.Min(a.y, b.y), Mathf.Abs(b.x - a.x), Mathf.Abs(b.y - a.y));
		}

		static string Name(GUIContent c) => !string.IsNullOrEmpty(c.text) ? c.text : c.image ? c.image.name : "";

		internal static Host.Control Add(string kind, Rect r, GUIContent c)
		{
			var k = new Host.Control(kind, Name(c), ToScreen(r)) { Alt = c.image ? c.image.name : null };
			list.Add(k);
			if (!string.IsNullOrEmpty(c.tooltip) && k.Rect.Contains(MouseGui)) tooltip = c.tooltip;
			return k;
		}

		/// <summary>True once per queued click, for the first control whose screen rectangle holds it.</summary>
		internal static bool Take(Rect screenRect)
		{
			if (clickTaken || !(clickAt is Vector2 p) || !screenRect.Contains(p)) return false;
			clickTaken = true;
			return true;
		}

		public static bool Button(Rect position, string text) => Button(position, new GUIContent(text));
		public static bool Button(Rect position, Texture image) => Button(position, new GUIContent(image));
		/// <summary>
		/// Unity returns true when the mouse is released over the button. This stub reads no mouse
		/// events: it returns true in the pass where a click queued by Host falls in the rectangle.
		/// </summary>
		public static bool Button(Rect position, GUIContent content) => Take(Add("Button", position, content).Rect);

		/// <summary>True in each frame the mouse button is held inside it.</summary>
		public static bool RepeatButton(Rect position, string text) => RepeatButton(position, new GUIContent(text));
		public static bool RepeatButton(Rect position, Texture image) => RepeatButton(position, new GUIContent(image));
		public static bool RepeatButton(Rect position, GUIContent content) => Add("RepeatButton", position, content).Rect.Contains(MouseGui) && Input.GetMouseButton(0);

		public static void Label(Rect position, string text) => Add("Label", position, new GUIContent(text));
		public static void Label(Rect position, Texture image) => Add("Label", position, new GUIContent(image));
		public static void Label(Rect position, GUIContent content) => Add("Label", position, content);
		public static void Box(Rect position, string text) => Add("Box", position, new GUIContent(text));

		public static bool Toggle(Rect position, bool value, string text) => Take(Add("Toggle", position, new GUIContent(text)).Rect) ? !value : value;

		/// <summary>
		/// scaleMode, alphaBlend and imageAspect are ignored here, whereas Unity uses them to fit
		/// and blend the image. This stub only records the texture's name and rectangle.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode = ScaleMode.StretchToFill, bool alphaBlend = true, float imageAspect = 0)
			=> Add("DrawTexture", position, new GUIContent(image));

		public static string TextField(Rect position, string text) => Edit("TextField", position, text, -1);
		public static string TextField(Rect position, string text, int maxLength) => Edit("TextField", position, text, maxLength);
		public static string TextArea(Rect position, string text) => Edit("TextArea", position, text, -1);
		public static string TextArea(Rect position, string text, int maxLength) => Edit("TextArea", position, text, maxLength);

		/// <summary>Typed text (from Host.Type) replaces the content, cut to maxLength.</summary>
		static string Edit(string kind, Rect position, string text, int maxLength)
		{
			var r = ToScreen(position);
			if (typeAt.HasValue && r.Contains(typeAt.Value.at))
			{
				text = typeAt.Value.text ?? "";
				if (maxLength >= 0 && text.Length > maxLength) text = text.Substring(0, maxLength);
				typeAt = null;
			}
			list.Add(new Host.Control(kind, text, r));
			return text;
		}

		internal static void AddGrid(Rect r, GUIContent[] cells, Rect[] cellRects)
		{
			list.Add(new Host.Control("SelectionGrid", string.Join("|", cells.Select(Name)), ToScreen(r))
				{ Cells = cells.Select(Name).ToArray(), CellRects = cellRects.Select(ToScreen).ToArray() });
		}
	}

	public sealed class GUILayoutOption
	{
		internal readonly bool isWidth;
		internal readonly float value;
		internal GUILayoutOption(bool isWidth, float value) { this.isWidth = isWidth; this.value = value; }
	}

	/// <summary>A simple vertical layout: controls flow top-down from the area's origin, full width unless
	/// GUILayout.Width is given; a scroll view is offset by its scroll position.</summary>
	public static class GUILayout
	{
		sealed class Box { public float x, y, width, bottom; }
		static readonly Stack<Box> boxes = new Stack<Box>();

		/// <summary>Before each script's OnGUI: the whole screen as the area.</summary>
		internal static void Reset()
		{
			boxes.Clear();
			boxes.Push(new Box { width = Screen.width, bottom = Screen.height });
		}

		static float? Opt(GUILayoutOption[] options, bool width) => options?.Where(o => o.isWidth == width).Select(o => (float?)o.value).LastOrDefault();

		static Rect Next(GUILayoutOption[] options, float height)
		{
			var b = boxes.Peek();
			var r = new Rect(b.x, b.y, Opt(options, true) ?? b.width, Opt(options, false) ?? height);
			b.y += r.height;
			return r;
		}

		public static GUILayoutOption Width(float width) => new GUILayoutOption(true, width);
		public static GUILayoutOption Height(float height) => new GUILayoutOption(false, height);

		public static void BeginArea(Rect screenRect) => boxes.Push(new Box { x = screenRect.x, y = screenRect.y, width = screenRect.width, bottom = screenRect.yMax });
		public static void EndArea() { if (boxes.Count > 1) boxes.Pop(); }

		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options)
		{
			// Unlike Unity, no scroll input or clipping happens. The given scrollPosition comes
			// back unchanged and only shifts the controls laid out inside.
			var r = Next(options, boxes.Peek().bottom - boxes.Peek().y);
			boxes.Push(new Box { x = r.x - scrollPosition.x, y = r.y - scrollPosition.y, width = r.width, bottom = float.MaxValue });
			return scrollPosition;
		}
		public static void EndScrollView() { if (boxes.Count > 1) boxes.Pop(); }

		/// <summary>
		/// Heights are fixed at 20, or 30 per grid row, instead of being measured from the content
		/// and skin as Unity does.
		/// </summary>
		public static bool Button(string text, params GUILayoutOption[] options) => GUI.Button(Next(options, 20), text);
		public static bool Button(Texture image, params GUILayoutOption[] options) => GUI.Button(Next(options, 20), image);
		public static bool Button(GUIContent content, params GUILayoutOption[] options) => GUI.Button(Next(options, 20), content);
		public static void Label(string text, params GUILayoutOption[] options) => GUI.Label(Next(options, 20), text);
		public static void Label(Texture image, params GUILayoutOption[] options) => GUI.Label(Next(options, 20), image);
		public static void Label(GUIContent content, params GUILayoutOption[] options) => GUI.Label(Next(options, 20), content);

		public static int SelectionGrid(int selected, string[] texts, int xCount, params GUILayoutOption[] options) => Grid(selected, texts.Select(t => new GUIContent(t)).ToArray(), xCount, options);
		public static int SelectionGrid(int selected, Texture[] images, int xCount, params GUILayoutOption[] options) => Grid(selected, images.Select(t => new GUIContent(t)).ToArray(), xCount, options);
		public static int SelectionGrid(int selected, GUIContent[] content, int xCount, params GUILayoutOption[] options) => Grid(selected, content, xCount, options);

		/// <summary>xCount columns of cells (30 high unless Height is given); a clicked cell's index is returned.</summary>
		static int Grid(int selected, GUIContent[] cells, int xCount, GUILayoutOption[] options)
		{
			int rows = (cells.Length + xCount - 1) / xCount;
			var r = Next(options, rows * 30);
			float w = r.width / xCount, h = rows > 0 ? r.height / rows : 0;
			var cellRects = cells.Select((c, i) => new Rect(r.x + i % xCount * w, r.y + i / xCount * h, w, h)).ToArray();
			GUI.AddGrid(r, cells, cellRects);
			for (int i = 0; i < cells.Length; i++) if (GUI.Take(GUI.ToScreen(cellRects[i]))) return i;
			return selected;
		}
	}
}
