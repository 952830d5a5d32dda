// Stand-in for the Unity engine, the host that loads the scripts in src/; it is not Unity and does not
// rebuild it. It holds only the engine members that the scripts (and FadeInOut) call, and the engine's
// own part: Start on activation, coroutines on a game-time clock, messages and frames. Engine, at the
// end, is the stand-in's own: the scene call, the clock and the trace that the example and tests use.
// Each visible change prints one line: the real seconds since the start, the object and what changed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		public static void Destroy (Object obj) {
			if (obj is GameObject go) go.active = false;
			Engine.Show($"{obj.name} destroyed");
		}
	}

	public class GameObject : Object {
		internal bool active = true;
		readonly List<Component> components = new List<Component>();

		public GameObject (string name) { this.name = name; }

		public bool activeSelf { get { return active; } }

		public void SetActive (bool value) {
			active = value;
			Engine.Show($"{name} {(value ? "on" : "off")}");
		}

		public Component GetComponent (Type type) { return components.Find(type.IsInstanceOfType); }

		public T GetComponent<T> () { return (T)(object)GetComponent(typeof(T)); }

		public Component AddComponent (Type type) {
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b) Engine.scripts.Add(b);
			return c;
		}

		/// <summary>Calls the method on each script of this object; one that returns IEnumerator runs as a coroutine.</summary>
		public void SendMessage (string methodName) {
			var taken = false;
			foreach (var c in components.ToArray())
				if (c is MonoBehaviour b) taken |= Engine.Call(b, methodName);
			if (!taken) Engine.Show($"{name} SendMessage {methodName} has no receiver!");
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public T GetComponent<T> () { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {
		bool on = true;

		public bool enabled {
			get { return on; }
			set { on = value; Engine.Show($"{gameObject.name} {GetType().Name} {(value ? "enabled" : "disabled")}"); }
		}
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) { Engine.Begin(this, routine); }
	}

	public class Animator : Behaviour { }
	public class Camera : Behaviour { }
	public class Collider : Behaviour { }

	public class Animation : Behaviour {
		public AnimationClip clip;

		public void Play () { Engine.Show($"{gameObject.name} plays {clip.name}"); }
	}

	public class AnimationClip : Object {
		public float length = 1;
	}

	public class AudioClip : Object { }
	public class Texture2D : Object { }

	public class AudioSource : Behaviour {
		public AudioClip clip;
		float p = 1;

		public float pitch {
			get { return p; }
			set { p = value; Engine.Show($"{gameObject.name} pitch {value}"); }
		}

		public void PlayOneShot (AudioClip clip, float volumeScale = 1) {
			Engine.Show($"{gameObject.name} sounds {clip.name} at volume {volumeScale}");
		}
	}

	public sealed class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Time {
		internal static float scale = 1;

		/// <summary>The game seconds of the last frame.</summary>
		public static float deltaTime { get; internal set; }

		public static float timeScale {
			get { return scale; }
			set { if (value != scale) Engine.Show($"Time timeScale {value}"); scale = value; }
		}
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static void SetInt (string key, int value) {
			values[key] = value;
			Engine.Show($"PlayerPrefs {key} = {value}");
		}

		public static int GetInt (string key) { return values.TryGetValue(key, out var v) ? v : 0; }
	}

	public static class Application {
		public static string loadedLevelName { get; private set; }

		/// <summary>Loading a level ends the running scene: its scripts and coroutines stop.</summary>
		public static void LoadLevel (string name) {
			loadedLevelName = name;
			Engine.Show($"level {name} loads");
			Engine.Unload();
		}
	}

	public struct Color {
		public float a;

		public Color (float r, float g, float b, float a) { this.a = a; }
	}

	public struct Rect {
		public Rect (float x, float y, float width, float height) { }
	}

	public static class Screen {
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Mathf {
		public static float Clamp01 (float value) { return Math.Clamp(value, 0, 1); }
	}

	public static class GUI {
		public static Color color;

		/// <summary>A full-screen draw shows as the screen's darkness, the draw colour's alpha.</summary>
		public static void DrawTexture (Rect position, Texture2D image) { Engine.Draw(color.a); }
	}

	/// <summary>
	/// The stand-in's own part, the host's loop: builds a scene, runs frames of real time and keeps the trace.
	/// </summary>
	public static class Engine {
		public const double Frame = 0.01;
		internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Type[] carried = { typeof(Animation), typeof(AudioSource), typeof(Collider), typeof(Camera), typeof(Animator) };
		static float shownDarkness = -1;
		static int direction;

		/// <summary>Every line printed since the last Reset.</summary>
		public static readonly List<string> Lines = new List<string>();
		public static double Now;
		static double gameTime;
		/// <summary>The alpha of the last full-screen draw: 0 clear, 1 black.</summary>
		public static float Darkness;

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double wake;
		}

		public static bool Pending { get { return routines.Count > 0; } }

		/// <summary>Empties the scene and the clock.</summary>
		public static void Reset () {
			Unload();
			Lines.Clear();
			Now = gameTime = 0;
			Time.scale = 1;
			Darkness = 0;
			shownDarkness = -1;
			direction = 0;
		}

		internal static void Unload () {
			scripts.Clear();
			routines.Clear();
		}

		public static T Add<T> (GameObject on = null) where T : MonoBehaviour { return (T)Add(typeof(T), on); }

		/// <summary>
		/// Adds the script to the object (a new active one, carrying the components that scripts look up, unless
		/// one is given) and fills its public fields as a designer does: a GameObject gets a new inactive object,
		/// a component a new object of its own, a clip or texture a blank one, each named after the field.
		/// </summary>
		public static MonoBehaviour Add (Type script, GameObject on = null) {
			var b = (MonoBehaviour)(on ?? Carrying(script.Name)).AddComponent(script);
			foreach (var f in script.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
				var t = f.FieldType;
				if (t == typeof(GameObject)) {
					var go = Carrying(f.Name);
					go.active = false;
					f.SetValue(b, go);
				} else if (typeof(Component).IsAssignableFrom(t)) {
					f.SetValue(b, Carrying(f.Name).GetComponent(t));
				} else if (typeof(Object).IsAssignableFrom(t)) {
					var o = (Object)Activator.CreateInstance(t);
					o.name = f.Name;
					f.SetValue(b, o);
				}
			}
			return b;
		}

		static GameObject Carrying (string name) {
			var go = new GameObject(name);
			foreach (var t in carried) go.AddComponent(t);
			return go;
		}

		/// <summary>Runs frames for the given real seconds.</summary>
		public static void Run (double seconds) {
			for (var end = Now + seconds - 1e-6; Now < end; ) {
				Time.deltaTime = (float)Frame * Time.timeScale;
				foreach (var b in scripts.ToArray())
					if (Live(b) && !b.started) { b.started = true; Call(b, "Start"); }
				foreach (var b in scripts.ToArray()) if (Live(b)) Call(b, "Update");
				foreach (var r in routines.ToArray())
					if (routines.Contains(r) && r.wake <= gameTime + 1e-6) Resume(r);
				foreach (var b in scripts.ToArray()) if (Live(b)) Call(b, "OnGUI");
				Now += Frame;
				gameTime += Frame * Time.timeScale;
			}
		}

		static bool Live (MonoBehaviour b) { return scripts.Contains(b) && b.enabled && b.gameObject.activeSelf; }

		internal static bool Call (MonoBehaviour b, string method) {
			var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m == null) return false;
			if (m.Invoke(b, null) is IEnumerator routine) b.StartCoroutine(routine);
			return true;
		}

		internal static void Begin (MonoBehaviour owner, IEnumerator steps) {
			var r = new Routine { owner = owner, steps = steps };
			routines.Add(r);
			Resume(r);
		}

		/// <summary>Runs a coroutine to its next yield; a WaitForSeconds counts in game time.</summary>
		static void Resume (Routine r) {
			if (!Live(r.owner) || !r.steps.MoveNext()) routines.Remove(r);
			else r.wake = gameTime + ((r.steps.Current as WaitForSeconds)?.seconds ?? 0);
		}

		/// <summary>Shows the darkness when it has changed by a tenth, turns, or reaches black or clear.</summary>
		internal static void Draw (float alpha) {
			var step = shownDarkness < 0 ? 0 : Math.Sign(alpha - Darkness);
			var turned = step != 0 && step == -direction;
			if (step != 0) direction = step;
			Darkness = alpha;
			if (!turned && Math.Abs(alpha - shownDarkness) < 0.1f - 1e-4f && (alpha == shownDarkness || (alpha > 0 && alpha < 1))) return;
			shownDarkness = alpha;
			Show($"screen darkness {alpha:F2}");
		}

		internal static void Show (FormattableString what) {
			var line = FormattableString.Invariant($"{Now,6:F2}  ") + FormattableString.Invariant(what);
			Lines.Add(line);
			Console.WriteLine(line);
		}

		/// <summary>Whether a line with this change has been printed since the last Reset.</summary>
		public static bool Seen (string what) { return Lines.Exists(l => l.Substring(8) == what); }
	}

}
