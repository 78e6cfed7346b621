// A plain stand-in for the Unity engine (not the engine), with only what the project's scripts call:
// assets (TextAsset, Texture, Texture2D, AudioClip, AssetBundle), AudioSource, GUIText, WWW downloads
// and Resources.Load from <dataPath>/Resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public TextAsset(string name, string text) { this.name = name; this.text = text; }
		public string text { get; }
	}

	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
	}

	public class Texture2D : Texture
	{
		internal Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class AssetBundle : Object { }

	public class AudioClip : Object
	{
		internal AudioClip() { }
		public float length { get; internal set; }
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
			=> new AudioClip { name = name, length = (float)lengthSamples / frequency };

		/// <summary>Seconds of a WAV file: the data chunk's size over the fmt chunk's byte rate.</summary>
		internal static float WavLength(byte[] b)
		{
			int rate = 0;
			for (int i = 12; i + 8 <= b.Length;)
			{
				string id = Encoding.ASCII.GetString(b, i, 4);
				int size = BitConverter.ToInt32(b, i + 4);
				if (id == "fmt " && i + 20 <= b.Length) rate = BitConverter.ToInt32(b, i + 16);
				else if (id == "data") return rate > 0 ? (float)size / rate : 0;
				if (size < 0) break;
				i += 8 + size + (size & 1);
			}
			return 0;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1;
		public float pitch { get; set; } = 1;
		public bool loop { get; set; }
		public bool playOnAwake { get; set; } = true;
		public bool isPlaying { get; private set; }
		/// <summary>Seconds into the clip; advances by deltaTime * pitch each frame.</summary>
		public float time { get; set; }

		public void Play() { isPlaying = clip != null; time = 0; }
		public void Stop() { isPlaying = false; time = 0; }

		internal override void OnEngineEnable() { if (playOnAwake && clip != null) Play(); }

		internal void Advance(float dt)
		{
			if (!isPlaying || clip == null) return;
			time += dt * pitch;
			if (time < clip.length) return;
			if (loop && clip.length > 0) time %= clip.length; else Stop();
		}
	}

	public class GUIText : Behaviour
	{
		public string text { get; set; } = "";
		public Vector2 pixelOffset { get; set; }
	}

	/// <summary>Reads its address in the background: file:// paths (relative ones against Application.dataPath)
	/// or http(s):// through HttpClient. A coroutine's "yield return www" waits until isDone.</summary>
	public class WWW
	{
		static readonly HttpClient http = new HttpClient();
		volatile bool done;
		byte[] data = new byte[0];
		string failure;
		Texture2D tex;
		AudioClip clip;

		public string url { get; }

		public WWW(string url)
		{
			this.url = url;
			bool web = url.StartsWith("http://") || url.StartsWith("https://");
			string path = web ? null : Uri.UnescapeDataString(url.StartsWith("file://") ? url.Substring(7) : url);
			if (!web && !Path.IsPathRooted(path)) path = Path.Combine(Application.dataPath, path);
			Task.Run(async () =>
			{
				try { data = web ? await http.GetByteArrayAsync(url) : File.ReadAllBytes(path); }
				catch (Exception e) { failure = e.Message; }
				done = true;
			});
		}

		public bool isDone => done;
		public string error => done ? failure : null;
		public byte[] bytes => done ? data : new byte[0];
		public string text => done ? Encoding.UTF8.GetString(data) : "";
		string FileName => Path.GetFileNameWithoutExtension(url.Split('?')[0]);
		bool Ok => done && failure == null;

		/// <summary>A Texture2D named after the file (no extension); null until done, or on error.</summary>
		public Texture2D texture => !Ok ? null : tex ?? (tex = new Texture2D { name = FileName });
		/// <summary>An AudioClip named after the file, its length read from the WAV header; null until done, or on error.</summary>
		public AudioClip GetAudioClip(bool threeD) => GetAudioClip(threeD, false);
		public AudioClip GetAudioClip(bool threeD, bool stream) => !Ok ? null : clip ?? (clip = new AudioClip { name = FileName, length = AudioClip.WavLength(data) });
		public AudioClip audioClip => GetAudioClip(true);
	}

	/// <summary>Looks in DataPath/Resources for the name with an extension: .png/.jpg/.jpeg a Texture2D, .wav an
	/// AudioClip, .prefab a GameObject template (no live object; Instantiate gives one), .txt a TextAsset.
	/// The same file gives the same asset until Host.Reset; null when missing.</summary>
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		static readonly (string ext, Type type)[] kinds =
		{
			(".png", typeof(Texture2D)), (".jpg", typeof(Texture2D)), (".jpeg", typeof(Texture2D)),
			(".wav", typeof(AudioClip)), (".prefab", typeof(GameObject)), (".txt", typeof(TextAsset))
		};

		public static Object Load(string path) => Load(path, typeof(Object));
		public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

		public static Object Load(string path, Type systemTypeInstance)
		{
			foreach (var (ext, type) in kinds)
			{
				if (!systemTypeInstance.IsAssignableFrom(type)) continue;
				var file = Path.Combine(Host.DataPath, "Resources", path + ext);
				if (cache.TryGetValue(file, out var o)) return o;
				if (!File.Exists(file)) continue;
				var name = Path.GetFileName(path);
				o = ext == ".wav" ? new AudioClip { name = name, length = AudioClip.WavLength(File.ReadAllBytes(file)) }
					: ext == ".prefab" ? new GameObject(name, true)
					: ext == ".txt" ? new TextAsset(name, File.ReadAllText(file))
					: (Object)new Texture2D { name = name };
				return cache[file] = o;
			}
			return null;
		}
	}
}
