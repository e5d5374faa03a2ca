// Stand-in for the Unity engine's modules: saved settings, time, input, application, log, screen,
// audio (nothing is heard), animation (clip states and lengths only), colliders, rigid bodies (not
// simulated) and particles. Only the members that the game, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	/// <summary>Kept in a text file, one "key, type, value" line each, read back by later runs.</summary>
	public static class PlayerPrefs
	{
		static string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "unity-standin", "PlayerPrefs.txt");
		static Dictionary<string, object> values;

		/// <summary>The file; setting it reads the values anew from there.</summary>
		public static string path { get { return file; } set { file = value; values = null; } }

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (!File.Exists(file)) return values;
				foreach (string line in File.ReadAllLines(file))
				{
					string[] f = line.Split('\t');
					if (f.Length != 3) continue;
					values[f[0]] = f[1] == "int" ? int.Parse(f[2], CultureInfo.InvariantCulture)
						: f[1] == "float" ? float.Parse(f[2], CultureInfo.InvariantCulture) : (object)f[2];
				}
				return values;
			}
		}

		static void Set(string key, object value)
		{
			Values[key] = value;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> kv in values)
				lines.Add(kv.Key + "\t" + (kv.Value is int ? "int" : kv.Value is float ? "float" : "string") + "\t" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture));
			File.WriteAllLines(file, lines);
		}

		static T Get<T>(string key, T defaultValue) { return Values.TryGetValue(key, out object v) && v is T t ? t : defaultValue; }

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue = 0) { return Get(key, defaultValue); }
		public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>The host sets the touches, the acceleration and the keys pressed this frame.</summary>
	public static class Input
	{
		public static Vector3 acceleration;
		public static readonly List<Touch> touches = new List<Touch>();
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
	}

	public static class Application
	{
		/// <summary>Ends the run: the host runs no more frames.</summary>
		public static void Quit() { Engine.quit = true; }

		/// <summary>Loads the scene at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingScene = name; }

		public static void OpenURL(string url) { Engine.Print("OpenURL " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print(Convert.ToString(message, CultureInfo.InvariantCulture)); }
		public static void LogError(object message) { Engine.Print("Error: " + message); }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	/// <summary>Nothing is heard; it keeps what it was told to play. A disabled source plays nothing.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		bool playing;
		public readonly List<AudioClip> oneShots = new List<AudioClip>();

		bool CanPlay { get { return enabled && gameObject.activeInHierarchy; } }
		public bool isPlaying { get { return playing && CanPlay; } }
		public void Play() { playing = CanPlay; }
		public void Stop() { playing = false; }
		public void PlayOneShot(AudioClip shot) { if (CanPlay) oneShots.Add(shot); }
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2 }

	public class AnimationState
	{
		public string name;
		public float speed = 1;
		public float length;
		public WrapMode wrapMode;
	}

	/// <summary>Plays one clip at a time; a clip that does not loop ends after its length divided by its speed.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		readonly Queue<AnimationState> queue = new Queue<AnimationState>();
		AnimationState current;
		float time;

		public void AddClip(string clipName, float length) { states[clipName] = new AnimationState { name = clipName, length = length }; }

		public AnimationState this[string clipName] { get { return states.TryGetValue(clipName, out AnimationState s) ? s : null; } }

		public bool Play(string clipName)
		{
			AnimationState s = this[clipName];
			if (s == null)
			{
				Engine.Print("Warning: The animation state " + clipName + " could not be played because it couldn't be found!");
				return false;
			}
			queue.Clear();
			current = s;
			time = 0;
			return true;
		}

		public void CrossFade(string clipName) { Play(clipName); }

		public AnimationState PlayQueued(string clipName)
		{
			AnimationState s = this[clipName];
			if (s != null && current == null) Play(clipName);
			else if (s != null) queue.Enqueue(s);
			return s;
		}

		public bool IsPlaying(string clipName) { return current != null && current.name == clipName; }

		internal void Advance(float dt)
		{
			if (current == null || current.wrapMode == WrapMode.Loop) return;
			time += dt * current.speed;
			if (time < current.length) return;
			time = 0;
			current = queue.Count > 0 ? queue.Dequeue() : null;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic, useGravity;
	}

	public class ParticleSystem : Component
	{
		public float emissionRate;
		public bool enableEmission;
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}
}
