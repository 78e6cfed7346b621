// A plain stand-in for the Unity engine (not the engine), with only what the project's scripts call:
// Object, GameObject, the components (Transform, Behaviour, MonoBehaviour, Renderer, Collider, Rigidbody,
// Camera), Material, Physics.Raycast against box colliders, and the yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string _name = "";
		internal bool destroyed;
		public virtual string name { get => _name; set => _name = value; }

		/// <summary>A destroyed object counts as null, as in Unity.</summary>
		static bool Dead(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static implicit operator bool(Object o) => !Dead(o);
		public static bool operator ==(Object a, Object b) => Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		/// <summary>
		/// Equals compares references only, so a destroyed object does not equal null here, unlike
		/// Unity, whose Equals treats it as null just as == does.
		/// </summary>
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();
		/// <summary>
		/// Gives the bare name, while Unity adds the type in parentheses, as in "Cube
		/// (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString() => name;
		internal Object Copy() => (Object)MemberwiseClone();

		public static T Instantiate<T>(T original) where T : Object => Host.Instantiate(original, null);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => Host.Instantiate(original, (position, rotation));
		/// <summary>Destroyed at the end of the current frame (at once outside a frame).</summary>
		public static void Destroy(Object obj) => Host.Destroy(obj);
		/// <summary>The live objects of that type on active objects.</summary>
		public static T[] FindObjectsOfType<T>() where T : Object
			=> Host.all.Cast<Object>().Concat(Host.objects).Where(o => (o is GameObject g ? g : ((Component)o).go).activeInHierarchy).OfType<T>().ToArray();
		/// <summary>
		/// Marks the root of any object's hierarchy to be kept, whereas Unity only keeps root
		/// objects and warns when given a child.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			var g = target as GameObject ?? (target as Component)?.go;
			if (g) Host.Root(g).keep = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> comps = new List<Component>();
		internal bool self = true, keep, template;

		public GameObject() : this("New Game Object", false) { }
		public GameObject(string name) : this(name, false) { }
		/// <summary>A template (a prefab loaded by Resources) is no live scene object.</summary>
		internal GameObject(string name, bool template)
		{
			this.name = name;
			this.template = template;
			if (!template) Host.objects.Add(this);
			Attach(new Transform());
		}

		public Transform transform { get; private set; }
		public GameObject gameObject => this;
		public string tag { get; set; } = "Untagged";
		public bool activeInHierarchy => self && !template && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public bool active { get => activeInHierarchy; set => SetActive(value); }

		public void SetActive(bool value)
		{
			if (self == value) return;
			bool before = activeInHierarchy;
			self = value;
			if (before != activeInHierarchy) Host.ActiveChanged(this, value);
		}

		internal void Attach(Component c)
		{
			c.go = this;
			comps.Add(c);
			if (c is Transform t) transform = t;
			if (!template) Host.all.Add(c);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type componentType)
		{
			var c = (Component)Activator.CreateInstance(componentType, true);
			Attach(c);
			Host.Added(c);
			return c;
		}

		public T GetComponent<T>() { foreach (var c in comps) if (c is T t) return t; return default; }
		public Component GetComponent(Type type) => comps.FirstOrDefault(type.IsInstanceOfType);
		public T[] GetComponents<T>() => comps.OfType<T>().ToArray();
		/// <summary>
		/// Searches inactive children too, unlike Unity, whose default call skips components on
		/// inactive objects.
		/// </summary>
		public T GetComponentInChildren<T>()
		{
			var c = GetComponent<T>();
			if (c != null) return c;
			foreach (var t in transform.kids) if ((c = t.gameObject.GetComponentInChildren<T>()) != null) return c;
			return default;
		}

		/// <summary>Calls the method of that name (any access, with the one argument or none) on each script.</summary>
		public void SendMessage(string methodName, object value = null) => Host.SendMessage(this, methodName, value, true);

		/// <summary>
		/// A tag with no match gives null here, and an empty array in the next method, while Unity
		/// throws when the tag is not defined in its tag list.
		/// </summary>
		public static GameObject FindWithTag(string tag) => Host.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Host.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		/// <summary>
		/// Compares the whole name, unlike Unity, which reads a name containing "/" as a path
		/// through the hierarchy.
		/// </summary>
		public static GameObject Find(string name) => Host.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go?.transform;
		public string tag { get => go.tag; set => go.tag = value; }
		public override string name { get => go != null ? go.name : base.name; set { if (go != null) go.name = value; else base.name = value; } }
		public T GetComponent<T>() => go.GetComponent<T>();
		public Component GetComponent(Type type) => go.GetComponent(type);
		public T[] GetComponents<T>() => go.GetComponents<T>();
		public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
		public void SendMessage(string methodName, object value = null) => go.SendMessage(methodName, value);
	}

	public class Behaviour : Component
	{
		bool on = true;
		internal bool awoken, started;
		/// <summary>Setting it sends OnEnable / OnDisable.</summary>
		public bool enabled
		{
			get => on;
			set { if (on == value) return; on = value; if (awoken && go.activeInHierarchy) Host.Toggle(this, value); }
		}
		internal virtual void OnEngineEnable() { }
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
		public void StopAllCoroutines() => Host.StopCoroutines(this);
		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component, IEnumerable
	{
		Transform up_;
		internal readonly List<Transform> kids = new List<Transform>();
		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;
		public Vector3 lossyScale => up_ == null ? localScale : Vector3.Scale(up_.lossyScale, localScale);

		/// <summary>World position: parent.position + parent.rotation * (parent scale * localPosition).</summary>
		public Vector3 position
		{
			get => up_ == null ? localPosition : up_.position + up_.rotation * Vector3.Scale(up_.lossyScale, localPosition);
			set => localPosition = up_ == null ? value : Div(Quaternion.Inverse(up_.rotation) * (value - up_.position), up_.lossyScale);
		}
		static Vector3 Div(Vector3 a, Vector3 s) => new Vector3(s.x == 0 ? 0 : a.x / s.x, s.y == 0 ? 0 : a.y / s.y, s.z == 0 ? 0 : a.z / s.z);
		public Quaternion rotation
		{
			get => up_ == null ? localRotation : up_.rotation * localRotation;
			set => localRotation = up_ == null ? value : Quaternion.Inverse(up_.rotation) * value;
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 right => rotation * Vector3.right;
		public Vector3 up => rotation * Vector3.up;

		public Transform parent { get => up_; set => SetParent(value); }
		/// <summary>
		/// Keeps only world position and rotation; Unity, when worldPositionStays is true, also
		/// changes localScale to keep the world scale.
		/// </summary>
		public void SetParent(Transform parent, bool worldPositionStays = true)
		{
			Vector3 p = position; Quaternion r = rotation;
			up_?.kids.Remove(this);
			up_ = parent;
			up_?.kids.Add(this);
			if (worldPositionStays) { position = p; rotation = r; }
		}
		public Transform GetChild(int index) => kids[index];
		/// <summary>The direct children.</summary>
		public IEnumerator GetEnumerator() => kids.ToList().GetEnumerator();

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
		public void Translate(Vector3 translation, Space relativeTo = Space.Self) => position += relativeTo == Space.World ? translation : TransformDirection(translation);
		public void Translate(Vector3 translation, Transform relativeTo) => position += relativeTo ? relativeTo.TransformDirection(translation) : translation;
		public void LookAt(Transform target) => LookAt(target.position);
		public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);
	}

	public class Renderer : Component
	{
		Material mat;
		public bool enabled { get; set; } = true;
		public Material sharedMaterial { get => mat; set => mat = value; }
		/// <summary>The renderer's own instance: reading it copies a material this renderer does not own yet
		/// (named "… (Instance)"), as Unity does; setting it replaces the material.</summary>
		public Material material
		{
			get
			{
				if (mat != null && mat.owner != this) mat = new Material(mat) { name = mat.name + " (Instance)", owner = this };
				return mat;
			}
			set => mat = value;
		}
	}

	/// <summary>A box around its object's world position, half-extents = |scale| / 2, turned with the object.</summary>
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider { }

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public bool freezeRotation { get; set; }
	}

	public class Camera : Behaviour
	{
		public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0);
		public float fieldOfView { get; set; } = 60;

		/// <summary>The enabled camera tagged "MainCamera", or else the first enabled camera.</summary>
		public static Camera main
		{
			// With no enabled camera tagged "MainCamera" this falls back to another enabled
			// camera, where Unity gives null.
			get
			{
				var cams = Host.all.OfType<Camera>().Where(c => !c.destroyed && c.enabled && c.go.activeInHierarchy).ToList();
				return cams.FirstOrDefault(c => c.tag == "MainCamera") ?? cams.FirstOrDefault();
			}
		}

		float Tan => (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
		float Aspect => (float)Screen.width / Screen.height;

		/// <summary>
		/// The ray starts at the camera's position, while Unity starts it on the near clip plane.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			var d = new Vector3((2 * position.x / Screen.width - 1) * Tan * Aspect, (2 * position.y / Screen.height - 1) * Tan, 1);
			return new Ray(transform.position, transform.rotation * d);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			var l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3((l.x / (l.z * Tan * Aspect) + 1) / 2 * Screen.width, (l.y / (l.z * Tan) + 1) / 2 * Screen.height, l.z);
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		internal Renderer owner;
		public int renderQueue { get; set; } = 2000;

		public Material(string name) { this.name = name; colors["_Color"] = Color.white; }
		public Material(Material source)
		{
			name = source.name;
			renderQueue = source.renderQueue;
			foreach (var c in source.colors) colors[c.Key] = c.Value;
			foreach (var t in source.textures) textures[t.Key] = t.Value;
		}

		public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
		public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
		public Color GetColor(string propertyName) => colors.TryGetValue(propertyName, out var c) ? c : default;
		public void SetColor(string propertyName, Color color) => colors[propertyName] = color;
		public Texture GetTexture(string propertyName) => textures.TryGetValue(propertyName, out var t) ? t : null;
		public void SetTexture(string propertyName, Texture texture) => textures[propertyName] = texture;
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
		public Transform transform => collider?.transform;
	}

	public static class Physics
	{
		/// <summary>The nearest enabled collider of an active object in front of the ray, within maxDistance
		/// (a ray starting inside a box does not hit it).</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity)
		{
			hitInfo = default;
			bool found = false;
			foreach (var c in Host.all.OfType<Collider>().ToList())
			{
				if (!c.enabled || c.destroyed || !c.go.activeInHierarchy) continue;
				var t = c.transform;
				var inv = Quaternion.Inverse(t.rotation);
				Vector3 o = inv * (ray.origin - t.position), d = inv * ray.direction, s = t.lossyScale;
				float near = float.NegativeInfinity, far = float.PositiveInfinity;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					float e = Math.Abs(s[i]) / 2;
					if (Math.Abs(d[i]) < 1e-9f) { if (Math.Abs(o[i]) > e) near = float.PositiveInfinity; continue; }
					float a = (-e - o[i]) / d[i], b = (e - o[i]) / d[i];
					near = Math.Max(near, Math.Min(a, b));
					far = Math.Min(far, Math.Max(a, b));
				}
				if (near > far || near < 0 || (found ? near >= hitInfo.distance : near > maxDistance)) continue;
				hitInfo = new RaycastHit { collider = c, point = ray.GetPoint(near), distance = near };
				found = true;
			}
			return found;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>What StartCoroutine returns; yielding it waits until that coroutine ends.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal bool done;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
