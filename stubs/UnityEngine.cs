// Stand-in for the Unity engine (namespace UnityEngine), not the engine: a plain object model with
// the members that the game calls, the life cycle by reflection and one frame call
// (MonoBehaviour.RunFrame). Screen x,y is world x,y; rotations are kept as Euler angles.
// Prefabs here are inactive objects; a clone of one starts active.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Destroys at once: a GameObject with its children, or one component.
		/// </summary>
		public static void Destroy(Object _obj)
		{
			// Unity waits until the end of the frame before destroying. Here the object leaves
			// GameObject.all and every lookup at once.
			GameObject go = _obj as GameObject;
			if (go == null)
			{
				// A destroyed component can get OnDisable but gets no OnDestroy call here, while
				// Unity calls OnDestroy on it.
				Component c = (Component)_obj;
				c.destroyed = true;
				(c as Behaviour)?.Refresh();
				c.gameObject.components.Remove(c);
				return;
			}
			foreach (Transform t in go.GetComponentsInChildren<Transform>(true))
			{
				t.gameObject.destroyed = true;
				GameObject.all.Remove(t.gameObject);
				foreach (Behaviour b in t.GetComponents<Behaviour>())
				{
					b.destroyed = true;
					b.Refresh();
					b.Call("OnDestroy");
				}
			}
			go.transform.SetParent(null);
		}

		public static void DontDestroyOnLoad(Object _obj)
		{
			((_obj as Component)?.gameObject ?? (GameObject)_obj).kept = true;
		}

		/// <summary>
		/// Clones the object with its components and children.
		/// </summary>
		public static T Instantiate<T>(T _original, Vector3 _position, Quaternion _rotation) where T : Object
		{
			GameObject go = (_original as Component)?.gameObject ?? (GameObject)(Object)_original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = Clone(go, map);
			clone.name = go.name + "(Clone)";
			clone.transform.position = _position;
			clone.transform.rotation = _rotation;
			// Unity keeps the clone of an inactive original inactive.
			clone.SetActive(true);
			return (T)map[_original];
		}

		private static GameObject Clone(GameObject _go, Dictionary<Object, Object> _map)
		{
			GameObject clone = new GameObject(_go.name);
			clone.activeSelf = _go.activeSelf && _map.Count > 0;
			_map[_go] = clone;
			clone.transform.localPosition = _go.transform.localPosition;
			clone.transform.rotation = _go.transform.rotation;
			_map[_go.transform] = clone.transform;
			foreach (Component c in _go.components.Skip(1))
			{
				Component copy = (Component)c.MemberwiseClone();
				copy.gameObject = clone;
				if (copy is Behaviour b)
					b.awoken = b.running = b.started = false;
				clone.components.Add(copy);
				_map[c] = copy;
			}
			foreach (Transform child in _go.transform.children)
				Clone(child.gameObject, _map).transform.SetParent(clone.transform, false);
			return clone;
		}

		public static T FindObjectOfType<T>()
		{
			return FindObjectsOfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// The components of type T on live, active objects.
		/// </summary>
		public static T[] FindObjectsOfType<T>()
		{
			return GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).ToArray();
		}
	}

	public class GameObject : Object
	{
		/// <summary>
		/// Stand-in only: every live object, in the order of creation.
		/// </summary>
		public static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public readonly Transform transform;
		public bool activeSelf { get; internal set; } = true;

		public GameObject(string _name = "GameObject")
		{
			name = _name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		/// <summary>
		/// The first live, active object of that name.
		/// </summary>
		public static GameObject Find(string _name)
		{
			return all.FirstOrDefault(g => g.name == _name && g.activeInHierarchy);
		}

		public bool activeInHierarchy { get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public void SetActive(bool _value)
		{
			activeSelf = _value;
			foreach (Behaviour b in GetComponentsInChildren<Behaviour>(true))
				b.Refresh();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			(c as Behaviour)?.Refresh();
			return c;
		}

		public T GetComponent<T>() { return GetComponents<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		public T[] GetComponentsInChildren<T>(bool _includeInactive = false)
		{
			if (!_includeInactive && !activeInHierarchy)
				return new T[0];
			return GetComponents<T>().Concat(transform.children.ToArray().SelectMany(c => c.gameObject.GetComponentsInChildren<T>(_includeInactive))).ToArray();
		}

		/// <summary>
		/// Calls the method on every behaviour of the object that has it.
		/// </summary>
		public void SendMessage(string _methodName, object _value = null, SendMessageOptions _options = SendMessageOptions.RequireReceiver)
		{
			// The options are ignored. With RequireReceiver, Unity logs an error when no component
			// has the method; here nothing is reported.
			foreach (MonoBehaviour m in GetComponents<MonoBehaviour>())
				m.Call(_methodName, _value == null ? new object[0] : new[] { _value });
		}

		public void SendMessage(string _methodName, SendMessageOptions _options) { SendMessage(_methodName, null, _options); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
		public T[] GetComponentsInChildren<T>(bool _includeInactive = false) { return gameObject.GetComponentsInChildren<T>(_includeInactive); }
		public void SendMessage(string _methodName, object _value = null) { gameObject.SendMessage(_methodName, _value); }
	}

	public class Behaviour : Component
	{
		internal bool awoken, running, started;
		private bool isEnabled = true;
		public bool enabled { get { return isEnabled; } set { isEnabled = value; Refresh(); } }

		/// <summary>
		/// Awake once the object is active, then OnEnable or OnDisable as the state changes.
		/// </summary>
		internal void Refresh()
		{
			bool active = !destroyed && gameObject.activeInHierarchy;
			if (active && !awoken)
			{
				awoken = true;
				Call("Awake");
			}
			bool run = active && isEnabled;
			if (run == running)
				return;
			running = run;
			Call(run ? "OnEnable" : "OnDisable");
		}

		/// <summary>
		/// Calls the most derived method of that name, private ones of base classes included.
		/// </summary>
		internal void Call(string _method, params object[] _args)
		{
			for (Type t = GetType(); t != typeof(Behaviour); t = t.BaseType)
			{
				MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(i => i.Name == _method && i.GetParameters().Length == _args.Length);
				if (m != null)
				{
					m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, _args, null);
					return;
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Stand-in only: runs one frame, Start once, then Update and LateUpdate on running behaviours.
		/// </summary>
		public static void RunFrame(float _deltaTime)
		{
			Time.deltaTime = _deltaTime;
			Time.time += _deltaTime;
			foreach (string step in new[] { "Update", "LateUpdate" })
				foreach (MonoBehaviour m in GameObject.all.ToArray().SelectMany(g => g.GetComponents<MonoBehaviour>()).ToArray())
				{
					if (m.running && !m.started)
					{
						m.started = true;
						m.Call("Start");
					}
					if (m.running)
						m.Call(step);
				}
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		/// <summary>
		/// In Unity, rotation is the world rotation including the parents'. Here it is the object's
		/// own, and parent rotations never combine.
		/// </summary>
		public Quaternion rotation = Quaternion.identity;
		public Transform parent { get; private set; }

		public Vector3 position
		{
			// Adds parent positions only; parent rotation and scale, which Unity applies, play no
			// part.
			get { return (parent == null ? Vector3.zero : parent.position) + localPosition; }
			set { localPosition = value - (parent == null ? Vector3.zero : parent.position); }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int _index) { return children[_index]; }
		/// <summary>
		/// Adds axis times angle to the Euler angles, whereas Unity composes a rotation about the
		/// axis in local space.
		/// </summary>
		public void Rotate(Vector3 _axis, float _angle) { eulerAngles += _axis * _angle; }

		public void SetParent(Transform _parent, bool _worldPositionStays = true)
		{
			Vector3 world = position;
			parent?.children.Remove(this);
			parent = _parent;
			_parent?.children.Add(this);
			if (_worldPositionStays)
				position = world;
			gameObject.SetActive(gameObject.activeSelf);
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float _x, float _y) { x = _x; y = _y; }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public override string ToString() { return string.Format("({0:0.0}, {1:0.0})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float _x, float _y, float _z = 0) { x = _x; y = _y; z = _z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
		public override string ToString() { return string.Format("({0:0.0}, {1:0.0}, {2:0.0})", x, y, z); }
	}

	/// <summary>
	/// Kept as Euler angles in 0..360.
	/// </summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion identity { get { return new Quaternion(); } }
		public static Quaternion Euler(float _x, float _y, float _z) { return new Quaternion { eulerAngles = new Vector3(Wrap(_x), Wrap(_y), Wrap(_z)) }; }
		private static float Wrap(float _a) { return (_a % 360 + 360) % 360; }
	}

	public struct Color
	{
		public float r, g, b, a;
	}

	public struct Rect { }

	public static class Mathf
	{
		public static float Clamp01(float _v) { return Math.Max(0, Math.Min(1, _v)); }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
	}

	public static class Random
	{
		private static System.Random random = new System.Random();
		public static void InitState(int _seed) { random = new System.Random(_seed); }
		public static int Range(int _min, int _max) { return random.Next(_min, _max); }
	}

	/// <summary>
	/// A key-value store in memory.
	/// </summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string _key, int _default = 0) { return values.TryGetValue(_key, out object v) ? (int)v : _default; }
		public static void SetInt(string _key, int _value) { values[_key] = _value; }
		public static string GetString(string _key, string _default = "") { return values.TryGetValue(_key, out object v) ? (string)v : _default; }
		public static void SetString(string _key, string _value) { values[_key] = _value; }
		public static void DeleteAll() { values.Clear(); }
	}

	/// <summary>
	/// The host sets the mouse: its position, whether the button is held, and whether it went down this frame.
	/// </summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool buttonHeld, buttonDown;
		/// <summary>
		/// The button index is ignored, so every button reads as the single one the host sets.
		/// </summary>
		public static bool GetMouseButton(int _button) { return buttonHeld; }
		public static bool GetMouseButtonDown(int _button) { return buttonDown; }
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// Unity picks the enabled camera tagged MainCamera; here it is the first enabled camera on
		/// an active object.
		/// </summary>
		public static Camera main { get { return FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled); } }
		public Ray ScreenPointToRay(Vector3 _point) { return new Ray { origin = new Vector3(_point.x, _point.y, transform.position.z) }; }
		public Vector3 WorldToScreenPoint(Vector3 _point) { return _point; }
		public Vector3 ScreenToWorldPoint(Vector3 _point) { return _point; }
	}

	public struct Ray { public Vector3 origin; }
	public struct RaycastHit { public Collider collider; }
	public class Collider : Behaviour { }

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size;
	}

	public static class Physics
	{
		/// <summary>
		/// The first enabled box on an active object that holds the ray's x,y.
		/// </summary>
		public static bool Raycast(Ray _ray, out RaycastHit _hit)
		{
			// Ray direction, z and box rotation are all ignored.
			_hit = new RaycastHit { collider = Object.FindObjectsOfType<BoxCollider>().FirstOrDefault(b => b.enabled
				&& Math.Abs(_ray.origin.x - b.transform.position.x - b.center.x) <= b.size.x / 2
				&& Math.Abs(_ray.origin.y - b.transform.position.y - b.center.y) <= b.size.y / 2) };
			return _hit.collider != null;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true until Stop, whereas Unity clears it when a non-looping clip ends.
		/// Nothing is heard, only logged.
		/// </summary>
		public void Play() { isPlaying = true; Debug.Log("play " + clip?.name); }
		public void Stop() { isPlaying = false; }
		public static void PlayClipAtPoint(AudioClip _clip, Vector3 _position) { Debug.Log("play " + _clip?.name); }
	}

	public class Animation : Behaviour
	{
		/// <summary>
		/// Always returns true, while Unity returns false when no clip of that name exists.
		/// </summary>
		public bool Play(string _name) { Debug.Log("animation " + _name); return true; }
	}

	public class AnimationState { }
	public class AnimationClip : Object { }
	public class GUISkin : Object { }

	public class Material : Object
	{
		public Color color = new Color { r = 1, g = 1, b = 1, a = 1 };
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);
	}

	public class Renderer : Behaviour
	{
		public Material material = new Material();
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		/// <summary>
		/// Stand-in only: the host builds the scene of that name; Quit only raises quitRequested.
		/// </summary>
		public static Action<string> sceneBuilder;
		public static bool quitRequested;

		public static void LoadLevel(string _name)
		{
			// Unity finishes loading in a later frame. Here the old roots are destroyed and the
			// new scene is built before LoadLevel returns.
			foreach (GameObject go in GameObject.all.Where(g => !g.kept && g.transform.parent == null).ToArray())
				Object.Destroy(go);
			loadedLevelName = _name;
			sceneBuilder?.Invoke(_name);
		}

		public static void Quit() { quitRequested = true; Debug.Log("Application.Quit"); }
	}

	public static class Debug
	{
		public static void Log(object _message) { Console.WriteLine(_message); }
	}

	public class SerializeField : Attribute { }
	public class HideInInspector : Attribute { }

	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored: Unity adds the required component on AddComponent, but this stub
		/// never does.
		/// </summary>
		public RequireComponent(Type _type) { }
	}
}

namespace Boo.Lang { }
namespace UnityScript.Lang { }
