// Stand-in for Unity's built-in components and services (UnityEngine): cameras that render
// nothing, renderers with a material, sounds that are logged, bodies that never collide, assets,
// Debug, Time, Screen, Input, Application, PlayerPrefs and Resources. The device's part of Input
// is fed by the command reader in UnityEngine.Runtime.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public Color backgroundColor;
		public RenderTexture targetTexture;
		public float fieldOfView = 60;

		/// <summary>
		/// Does nothing, unlike Unity, where Render draws the camera's view into its target, so a
		/// targetTexture keeps whatever it held.
		/// </summary>
		public void Render() { }

		/// <summary>The camera tagged "MainCamera".</summary>
		public static Camera main { get { GameObject go = GameObject.FindWithTag("MainCamera"); return go == null ? null : go.camera; } }
	}

	public class Material : Object
	{
		private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public void SetColor(string property, Color c) { colors[property] = c; }
		public Color GetColor(string property) { Color c; return colors.TryGetValue(property, out c) ? c : Color.white; }
	}

	public class Renderer : Component
	{
		private Material mat;
		public bool enabled = true;
		public Material material { get { if (mat == null) mat = new Material(); return mat; } set { mat = value; } }
		/// <summary>
		/// A zero-size box at the object's position, unlike Unity, whose bounds enclose the whole
		/// rendered mesh in world space.
		/// </summary>
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public bool useGravity = true, isKinematic;
	}

	public class Collider : Component { }

	public class BoxCollider : Collider { }

	public class Collision { }

	public class AudioClip : Object
	{
		internal float clipLength;
		public float length { get { return clipLength; } }
	}

	/// <summary>Plays nothing: a play, stop or one-shot is logged, and time runs while it "plays".</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, playOnAwake = true;
		public float volume = 1, pitch = 1, time;
		internal bool playing;

		public bool isPlaying { get { return playing; } }

		private string clipName(AudioClip c) { return c == null ? "(none)" : c.name; }

		public void Play() { playing = clip != null; time = 0; Debug.Log("sound: play " + clipName(clip)); }

		public void Stop() { if (playing) Debug.Log("sound: stop " + clipName(clip)); playing = false; time = 0; }

		public void Pause() { playing = false; }

		public void PlayOneShot(AudioClip c) { PlayOneShot(c, 1); }

		public void PlayOneShot(AudioClip c, float volumeScale) { Debug.Log("sound: one shot " + clipName(c)); }

		internal void Advance(float dt)
		{
			if (!playing || clip == null) return;
			time += dt;
			if (time < clip.length) return;
			if (loop && clip.length > 0) time = Mathf.Repeat(time, clip.length);
			else { playing = false; time = 0; }
		}
	}

	public class TextAsset : Object
	{
		internal string content;
		public string text { get { return content; } }
	}

	public class Texture : Object
	{
		public int width, height;
		public FilterMode filterMode;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
		/// <summary>
		/// Copies nothing, unlike Unity, which reads the active render target into this texture; so
		/// EncodeToPNG below gives a blank image.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }

		/// <summary>A blank (transparent) image of this size: nothing is rendered here.</summary>
		public byte[] EncodeToPNG()
		{
			MemoryStream ms = new MemoryStream();
			ms.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			byte[] header = new byte[13];
			WriteInt(header, 0, width);
			WriteInt(header, 4, height);
			header[8] = 8;
			header[9] = 6;
			WriteChunk(ms, "IHDR", header);
			MemoryStream raw = new MemoryStream();
			using (System.IO.Compression.ZLibStream z = new System.IO.Compression.ZLibStream(raw, System.IO.Compression.CompressionLevel.Optimal, true))
			{
				byte[] row = new byte[1 + width * 4];
				for (int y = 0; y < height; y++) z.Write(row, 0, row.Length);
			}
			WriteChunk(ms, "IDAT", raw.ToArray());
			WriteChunk(ms, "IEND", new byte[0]);
			return ms.ToArray();
		}

		private static void WriteInt(byte[] b, int at, int v)
		{
			b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
		}

		private static void WriteChunk(Stream s, string type, byte[] data)
		{
			byte[] len = new byte[4];
			WriteInt(len, 0, data.Length);
			s.Write(len, 0, 4);
			byte[] body = new byte[4 + data.Length];
			Encoding.ASCII.GetBytes(type, 0, 4, body, 0);
			Array.Copy(data, 0, body, 4, data.Length);
			s.Write(body, 0, body.Length);
			uint crc = 0xFFFFFFFF;
			foreach (byte x in body)
			{
				crc ^= x;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
			}
			WriteInt(len, 0, (int)~crc);
			s.Write(len, 0, 4);
		}
	}

	public class RenderTexture : Texture
	{
		public static RenderTexture active;
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { this.width = width; this.height = height; }
		public void Release() { }
	}

	public enum FilterMode { Point, Bilinear, Trilinear }

	public enum RenderTextureFormat { ARGB32, Depth, ARGBHalf }

	public enum TextureFormat { Alpha8, ARGB4444, RGB24, RGBA32, ARGB32 }

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None, Escape }

	public class AnimationCurve
	{
		private float t0, v0, t1, v1;
		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			AnimationCurve c = new AnimationCurve();
			c.t0 = timeStart; c.v0 = valueStart; c.t1 = timeEnd; c.v1 = valueEnd;
			return c;
		}
		public float Evaluate(float t) { return t1 == t0 ? v0 : Mathf.Lerp(v0, v1, (t - t0) / (t1 - t0)); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
		public static void LogException(Exception e) { Console.Error.WriteLine("Exception: " + e); }
	}

	public static class Time
	{
		/// <summary>One frame is this much real time.</summary>
		public const float frameTime = 0.02f;
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
		public static float time;
		public static int frameCount;
		/// <summary>
		/// A fixed 0.02 s per frame scaled by timeScale, unlike Unity, which measures how long the
		/// last frame really took.
		/// </summary>
		public static float deltaTime { get { return frameTime * timeScale; } }
		/// <summary>
		/// Frames times 0.02 s, so it is not wall-clock time, unlike Unity, where it counts real
		/// seconds since start-up and ignores the frame rate.
		/// </summary>
		public static float realtimeSinceStartup { get { return frameCount * frameTime; } }
	}

	public static class Screen
	{
		public static int width = 800, height = 480, sleepTimeout;
		public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>The device's input, as the command reader sets it for the current frame.</summary>
	public static class Input
	{
		internal static bool touching;
		internal static Touch touch;
		internal static KeyCode keyUp = KeyCode.None;
		public static Vector3 acceleration;
		public static int touchCount { get { return touching ? 1 : 0; } }
		/// <summary>
		/// Ignores i and gives the one touch there is, unlike Unity, which returns the touch at
		/// that index.
		/// </summary>
		public static Touch GetTouch(int i) { return touch; }
		/// <summary>
		/// True only on a frame where the command reader released a key, unlike Unity, where it is
		/// true while any key or mouse button is held down.
		/// </summary>
		public static bool anyKey { get { return keyUp != KeyCode.None; } }
		public static bool GetKeyUp(KeyCode key) { return keyUp == key; }
	}

	public static class Application
	{
		internal static string levelName = "";
		internal static bool quitting;
		/// <summary>The save folder; the environment variable RACING_SAVE_DIR points it elsewhere.</summary>
		public static string persistentDataPath
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable("RACING_SAVE_DIR");
				if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "racing");
				Directory.CreateDirectory(dir);
				return dir;
			}
		}
		public static string loadedLevelName { get { return levelName; } }
		public static void LoadLevel(string name) { Headless.pendingLevel = name; }
		public static void OpenURL(string url) { Debug.Log("open url: " + url); }
		public static void Quit() { quitting = true; }
	}

	/// <summary>Kept in the file "prefs" in Application.persistentDataPath.</summary>
	public static class PlayerPrefs
	{
		private static Dictionary<string, object> values;
		private static string loadedFrom;

		private static Dictionary<string, object> Values
		{
			get
			{
				string file = Path.Combine(Application.persistentDataPath, "prefs");
				if (values == null || loadedFrom != file) Load(file);
				return values;
			}
		}

		private static void Load(string file)
		{
			values = new Dictionary<string, object>();
			loadedFrom = file;
			if (!File.Exists(file)) return;
			foreach (string line in File.ReadAllLines(file))
			{
				string[] p = line.Split('\t');
				if (p.Length < 3) continue;
				string v = p[2].Replace("\\t", "\t").Replace("\\n", "\n").Replace("\\\\", "\\");
				if (p[1] == "i") values[p[0]] = int.Parse(v, CultureInfo.InvariantCulture);
				else if (p[1] == "f") values[p[0]] = float.Parse(v, CultureInfo.InvariantCulture);
				else values[p[0]] = v;
			}
		}

		public static void Save()
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in Values)
			{
				string type = kv.Value is int ? "i" : (kv.Value is float ? "f" : "s");
				string v = Convert.ToString(kv.Value, CultureInfo.InvariantCulture).Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n");
				sb.Append(kv.Key).Append('\t').Append(type).Append('\t').Append(v).Append('\n');
			}
			File.WriteAllText(loadedFrom, sb.ToString());
		}

		internal static void Forget() { values = null; }

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static int GetInt(string key, int d) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : d; }
		public static float GetFloat(string key, float d) { object v; return Values.TryGetValue(key, out v) && v is float ? (float)v : d; }
		public static string GetString(string key, string d) { object v; return Values.TryGetValue(key, out v) && v is string ? (string)v : d; }
		public static void SetInt(string key, int v) { Values[key] = v; }
		public static void SetFloat(string key, float v) { Values[key] = v; }
		public static void SetString(string key, string v) { Values[key] = v; }

		/// <summary>The saved values, a line each, as the "prefs" command prints them.</summary>
		public static string Dump()
		{
			List<string> keys = new List<string>(Values.Keys);
			keys.Sort(StringComparer.Ordinal);
			StringBuilder sb = new StringBuilder();
			foreach (string k in keys) sb.Append(k).Append(" = ").Append(Convert.ToString(Values[k], CultureInfo.InvariantCulture)).Append('\n');
			return sb.ToString();
		}
	}

	/// <summary>Loads from the folder Resources next to the program (see Headless.LoadResource).</summary>
	public static class Resources
	{
		public static Object Load(string path) { return Headless.LoadResource(path); }
	}

	public static class Shader
	{
		/// <summary>
		/// Does nothing, unlike Unity, which sets the value for every shader.
		/// </summary>
		public static void SetGlobalFloat(string name, float value) { }
	}

	/// <summary>Nothing is drawn, so a quality level changes nothing.</summary>
	public static class QualitySettings
	{
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { }
	}

	public static class Handheld
	{
		public static void Vibrate() { }
	}
}
