// Stand-in for Unity's engine (UnityEngine), which can't be had here: it is not Unity, only what lets
// the game's scripts run. This file is the engine's loop, driven by the host program (example/):
// scenes, frames of a fixed 1/60 s, coroutines, Invoke timers, keys, aim, destroy and level loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		public const float FrameTime = 1f / 60;

		// The scenes in build order, each with the code that builds its objects.
		public static readonly List<(string name, Action build)> scenes = new List<(string, Action)> ();
		// What the game does (scene, ad, url, sound, quit lines) goes to report; Debug.Log to log.
		public static Action<string> report = Console.WriteLine;
		public static TextWriter log = Console.Error;
		// The collider under the crosshair, for Physics.Raycast.
		public static Collider aim;
		public static bool quit;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<GameObject> destroyQueue = new List<GameObject> ();
		internal static int loadedLevel = -1, pendingLevel = -1;
		internal static double time, unscaledTime;
		static int frame;
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly List<Timer> timers = new List<Timer> ();

		class Routine { public MonoBehaviour owner; public IEnumerator body; public double wakeAt; public int frame; }
		class Timer { public MonoBehaviour owner; public MethodInfo method; public double due; public float repeat; }

		public static IReadOnlyList<GameObject> Objects { get { return objects; } }
		public static string SceneName { get { return scenes [loadedLevel].name; } }

		// A new launch: prefs from the file, the ad networks fresh, then the first scene.
		public static void Boot (string prefsFile)
		{
			quit = false;
			Time.timeScale = 1;
			time = unscaledTime = 0;
			PlayerPrefs.Load (prefsFile);
			Advertisements.Advertisement.Reset ();
			ChartboostSDK.Chartboost.Reset ();
			StartApp.StartAppWrapper.Reset ();
			Heyzap.HeyzapAds.Reset ();
			LoadScene (0);
		}

		public static void Report (string line) { report (line); }

		static void LoadScene (int index)
		{
			foreach (GameObject g in objects)
			{
				g.destroyed = true;
			}
			objects.Clear ();
			routines.Clear ();
			timers.Clear ();
			aim = null;
			loadedLevel = index;
			pendingLevel = -1;
			scenes [index].build ();
			Report ("scene " + scenes [index].name);
		}

		// A built object that is not in the scene, for Instantiate to copy.
		public static void MakePrefab (GameObject prefab)
		{
			objects.Remove (prefab);
			foreach (Transform child in prefab.transform.children)
			{
				MakePrefab (child.gameObject);
			}
		}

		// Each active, enabled behaviour gets Start once, then Update; then the coroutines and timers
		// that are due run; destroys and a level load take effect at the end.
		public static void Frame ()
		{
			if (quit)
			{
				return;
			}
			frame++;
			Time.deltaTime = FrameTime * Time.timeScale;
			time += Time.deltaTime;
			unscaledTime += FrameTime;
			List<MonoBehaviour> live = Behaviours ();
			foreach (MonoBehaviour b in live)
			{
				if (!b.started && b.isActiveAndEnabled)
				{
					b.started = true;
					Call (b, "Start");
				}
			}
			foreach (MonoBehaviour b in live)
			{
				if (b.started && b.isActiveAndEnabled)
				{
					Call (b, "Update");
				}
			}
			foreach (Routine r in routines.ToArray ())
			{
				if (!r.owner.gameObject.activeInHierarchy)
				{
					routines.Remove (r);
				}
				else if (r.wakeAt < 0 ? frame > r.frame : time + 1e-6 >= r.wakeAt)
				{
					if (!Step (r))
					{
						routines.Remove (r);
					}
				}
			}
			foreach (Timer t in timers.ToArray ())
			{
				if (!t.owner)
				{
					timers.Remove (t);
				}
				else if (time + 1e-6 >= t.due)
				{
					if (t.repeat > 0)
					{
						t.due += t.repeat;
					}
					else
					{
						timers.Remove (t);
					}
					Run (() => t.method.Invoke (t.owner, null));
				}
			}
			foreach (GameObject g in destroyQueue)
			{
				Remove (g);
			}
			destroyQueue.Clear ();
			Input.held.Clear ();
			if (pendingLevel >= 0)
			{
				LoadScene (pendingLevel);
			}
		}

		public static void Wait (float seconds)
		{
			for (int i = 0; i < Math.Round (seconds / FrameTime) && !quit; i++)
			{
				Frame ();
			}
		}

		// Holds the key down for one frame; the next frame sees it come up.
		public static void Key (KeyCode key)
		{
			Input.held.Add (key);
			Frame ();
			Input.released.Add (key);
			Frame ();
			Input.released.Clear ();
		}

		// The app closes: each behaviour gets OnApplicationQuit.
		public static void Close ()
		{
			foreach (MonoBehaviour b in Behaviours ())
			{
				Call (b, "OnApplicationQuit");
			}
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			if (Step (r))
			{
				routines.Add (r);
			}
		}

		internal static void AddTimer (MonoBehaviour owner, string methodName, float delay, float repeat)
		{
			MethodInfo m = owner.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			timers.Add (new Timer { owner = owner, method = m, due = time + delay, repeat = repeat });
		}

		static bool Step (Routine r)
		{
			bool more = false;
			Run (() => more = r.body.MoveNext ());
			if (more)
			{
				r.wakeAt = r.body.Current is WaitForSeconds w ? time + w.seconds : -1;
				r.frame = frame;
			}
			return more;
		}

		static List<MonoBehaviour> Behaviours ()
		{
			var list = new List<MonoBehaviour> ();
			foreach (GameObject g in objects)
			{
				foreach (Component c in g.components)
				{
					if (c is MonoBehaviour b)
					{
						list.Add (b);
					}
				}
			}
			return list;
		}

		static void Call (MonoBehaviour b, string name)
		{
			MethodInfo m = b.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (m != null)
			{
				Run (() => m.Invoke (b, null));
			}
		}

		// An exception from a script is logged and the frame goes on, as in Unity.
		public static void Run (Action action)
		{
			try
			{
				action ();
			}
			catch (Exception e)
			{
				log.WriteLine ((e is TargetInvocationException && e.InnerException != null ? e.InnerException : e).ToString ());
			}
		}

		static void Remove (GameObject g)
		{
			g.destroyed = true;
			objects.Remove (g);
			foreach (Component c in g.components)
			{
				c.destroyed = true;
			}
			foreach (Transform child in g.transform.children)
			{
				Remove (child.gameObject);
			}
		}
	}
}
