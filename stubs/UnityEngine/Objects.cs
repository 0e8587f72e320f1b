// Stand-in for Unity's engine (UnityEngine), which can't be had here: it is not Unity, only what lets
// the game's scripts run. This file holds the objects, components and sounds the scripts use.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		// A missing or destroyed object is false in a condition and equals null, as in Unity.
		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null) && !o.destroyed; }
		public static bool operator == (Object a, Object b) { return a ? ReferenceEquals (a, b) : !b; }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return ReferenceEquals (this, o); }
		public override int GetHashCode () { return base.GetHashCode (); }

		internal Object Clone () { return (Object)MemberwiseClone (); }

		// Copies a GameObject with its components and children, named "<name>(Clone)", at the position.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// This stub casts to GameObject, so passing a component throws InvalidCastException,
			// whereas Unity's Instantiate also copies a single component.
			GameObject source = (GameObject)original;
			var map = new Dictionary<Object, Object> ();
			Vector3 shift = new Vector3 (position.x - source.transform.position.x, position.y - source.transform.position.y, position.z - source.transform.position.z);
			GameObject copy = Copy (source, null, shift, map);
			copy.name = source.name + "(Clone)";
			copy.transform.rotation = rotation;
			// References inside the copied hierarchy point at the copies, as Unity does.
			foreach (Object made in map.Values)
			{
				if (!(made is Component))
				{
					continue;
				}
				for (System.Type t = made.GetType (); t != typeof (Component); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (f.GetValue (made) is Object o && map.TryGetValue (o, out Object to))
						{
							f.SetValue (made, to);
						}
					}
				}
			}
			return copy;
		}

		static GameObject Copy (GameObject source, Transform parent, Vector3 shift, Dictionary<Object, Object> map)
		{
			var copy = new GameObject (source.name) { tag = source.tag, active = source.active };
			Vector3 p = source.transform.position;
			copy.transform.position = new Vector3 (p.x + shift.x, p.y + shift.y, p.z + shift.z);
			copy.transform.rotation = source.transform.rotation;
			copy.transform.parent = parent;
			foreach (Component c in source.components)
			{
				if (c is Transform)
				{
					continue;
				}
				var k = (Component)c.Clone ();
				k.go = copy;
				if (k is MonoBehaviour m)
				{
					m.started = false;
				}
				copy.components.Add (k);
				map [c] = k;
			}
			map [source] = copy;
			foreach (Transform child in source.transform.children.ToArray ())
			{
				Copy (child.gameObject, copy.transform, shift, map);
			}
			return copy;
		}

		// Takes effect at the end of the frame.
		public static void Destroy (Object o)
		{
			// Anything other than a GameObject is ignored here, unlike Unity, where Destroy on a
			// component removes that component.
			if (o is GameObject g)
			{
				EngineHost.destroyQueue.Add (g);
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { go = this };
			components.Add (transform);
			EngineHost.objects.Add (this);
		}

		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) { active = value; }

		public T[] GetComponents<T> () { return components.FindAll (c => c is T).ConvertAll (c => (T)(object)c).ToArray (); }

		public T GetComponent<T> ()
		{
			foreach (Component c in components)
			{
				if (c is T t)
				{
					return t;
				}
			}
			return default;
		}

		// As Unity's loading does, public string fields start as "" and public arrays as empty.
		public T AddComponent<T> () where T : Component, new()
		{
			var c = new T { go = this };
			foreach (FieldInfo f in typeof (T).GetFields (BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.GetValue (c) == null && f.FieldType == typeof (string))
				{
					f.SetValue (c, "");
				}
				else if (f.GetValue (c) == null && f.FieldType.IsArray)
				{
					f.SetValue (c, System.Array.CreateInstance (f.FieldType.GetElementType (), 0));
				}
			}
			components.Add (c);
			return c;
		}

		// Sees only objects active in the hierarchy.
		public static GameObject Find (string name)
		{
			return EngineHost.objects.Find (g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return EngineHost.objects.Find (g => g.tag == tag && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }

		public T GetComponent<T> () { return go.GetComponent<T> (); }

		public T GetComponentInParent<T> ()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T found = t.gameObject.GetComponent<T> ();
				if (found != null)
				{
					return found;
				}
			}
			return default;
		}
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		/// <summary>
		/// A plain field: moving a parent does not move its children here, unlike Unity, where
		/// child world positions follow the parent.
		/// </summary>
		public Vector3 position;
		Vector3 euler;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		public Transform root { get { return parent == null ? this : parent.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children [index]; }
		public Quaternion rotation { get { return new Quaternion (euler); } set { euler = value.eulerAngles; } }

		public Vector3 forward
		{
			get
			{
				double x = euler.x * System.Math.PI / 180, y = euler.y * System.Math.PI / 180;
				return new Vector3 ((float)(System.Math.Sin (y) * System.Math.Cos (x)), (float)-System.Math.Sin (x), (float)(System.Math.Cos (y) * System.Math.Cos (x)));
			}
		}

		public void Rotate (Vector3 eulers) { Rotate (eulers.x, eulers.y, eulers.z, Space.Self); }

		// Angles add up and wrap into 0 to 360.
		public void Rotate (float x, float y, float z, Space relativeTo)
		{
			// relativeTo is ignored and the Euler angles are simply added, whereas Unity composes
			// the rotation in world or local axes.
			euler = new Vector3 (Wrap (euler.x + x), Wrap (euler.y + y), Wrap (euler.z + z));
		}

		static float Wrap (float a) { return ((a % 360) + 360) % 360; }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Runs the routine at once up to its first yield.
		public void StartCoroutine (System.Collections.IEnumerator routine) { EngineHost.StartCoroutine (this, routine); }
		public void Invoke (string methodName, float time) { EngineHost.AddTimer (this, methodName, time, 0); }
		public void InvokeRepeating (string methodName, float time, float repeatRate) { EngineHost.AddTimer (this, methodName, time, repeatRate); }
	}

	public class Collider : Component
	{
	}

	public class AudioClip : Object
	{
		public AudioClip (string name) { this.name = name; }
	}

	// Each sound played is reported as "sound <clip>"; a disabled or hidden source plays nothing.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			if (isActiveAndEnabled)
			{
				isPlaying = true;
				EngineHost.Report ("sound " + clip.name);
			}
		}

		public void Stop () { isPlaying = false; }
		public void Pause () { isPlaying = false; }

		public void PlayOneShot (AudioClip clip)
		{
			if (isActiveAndEnabled)
			{
				EngineHost.Report ("sound " + clip.name);
			}
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			EngineHost.Report ("sound " + clip.name);
		}
	}
}
