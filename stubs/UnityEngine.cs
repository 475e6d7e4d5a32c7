// Stand-in for the Unity engine (4.x API): objects and components, scene loading, the frame loop
// that a host drives one frame at a time, input, time, settings, PlayerPrefs and Resources.
// Only what the game's scripts call is here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	/// <summary>
	/// Host.Frame advances one frame at sixty per second. It starts new scripts and runs
	/// FixedUpdate and body movement for each fixed step that falls due. It then runs Update,
	/// coroutines, LateUpdate and one OnGUI pass per script in depth order, and last it builds any
	/// level that Application.LoadLevel asked for. Script messages are found by reflection and
	/// cached per class and name. Objects and scripts stay in Host's lists until a destroyed one is
	/// swept out at the end of a frame or on a level load.
	/// </summary>
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>A destroyed object tests false, as a missing one does.</summary>
		public static implicit operator bool(Object o) { return (object)o != null && !o.destroyed; }

		public static Object Instantiate(Object original) { return Instantiate(original, null); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Instantiate(original, (GameObject g) => { g.transform.position = position; g.transform.rotation = rotation; });
		}

		/// <summary>
		/// Copies the object, its children and its components' fields; references inside the copied tree
		/// point to the copies. The copy's name ends in (Clone).
		/// </summary>
		static Object Instantiate(Object original, Action<GameObject> place)
		{
			var map = new Dictionary<Object, Object>();
			// Unity also accepts a component as the original and returns the copied component,
			// while here the cast throws for anything but a GameObject.
			var copy = Copy((GameObject)original, null, map);
			copy.name += "(Clone)";
			if (place != null) place(copy);
			foreach (var pair in map)
			{
				if (!(pair.Key is Component) || pair.Key is Transform) continue;
				// Every field is copied, private and unserialized ones too, where Unity copies
				// serialized fields only. A list or array field keeps the original's instance
				// rather than getting a copy.
				for (Type t = pair.Key.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = f.GetValue(pair.Key);
						Object mapped;
						if (value is Object && map.TryGetValue((Object)value, out mapped)) value = mapped;
						f.SetValue(pair.Value, value);
					}
				if (pair.Key is Behaviour) ((Behaviour)pair.Value).enabled = ((Behaviour)pair.Key).enabled;
			}
			foreach (var c in map.Values.OfType<Component>().ToList()) copy.Register(c);
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(original.name);
			map[original] = go;
			map[original.transform] = go.transform;
			go.transform.SetParent(parent);
			go.transform.localPosition = original.transform.localPosition;
			go.transform.localRotation = original.transform.localRotation;
			foreach (var c in original.components)
				if (!(c is Transform)) map[c] = go.Attach(c.GetType());
			foreach (var child in original.transform.children) Copy(child.gameObject, go.transform, map);
			return go;
		}

		public static void Destroy(Object o)
		{
			if (!o) return;
			// Unity defers destruction to the end of the current Update loop and sends OnDisable
			// and OnDestroy. Here the object tests false at once and no message is sent.
			o.destroyed = true;
			var go = o as GameObject;
			if (go != null)
			{
				go.transform.SetParent(null);
				foreach (var c in go.GetComponentsInChildren(typeof(Component))) { c.destroyed = true; c.gameObject.destroyed = true; }
			}
			else if (o is Component) ((Component)o).gameObject.components.Remove((Component)o);
		}

		public static void DontDestroyOnLoad(Object o)
		{
			var go = o is Component ? ((Component)o).gameObject : o as GameObject;
			if (go != null) go.transform.root.gameObject.kept = true;
		}

		/// <summary>An array of the given element type, so it can be cast to that type's array.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			var found = Host.objects.Where(g => g).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToList();
			var array = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) array.SetValue(found[i], i);
			return (Object[])array;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool asset, kept;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			asset = Host.buildingAsset;
			if (!asset) Host.objects.Add(this);
			transform = (Transform)Attach(typeof(Transform));
		}

		public static GameObject Find(string name)
		{
			return Host.objects.FirstOrDefault(g => g && g.name == name);
		}

		internal Component Attach(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		internal void Register(Component c)
		{
			var b = c as MonoBehaviour;
			if (b == null || asset) return;
			Host.behaviours.Add(b);
			Host.Send(b, "Awake");
		}

		public Component AddComponent(Type type) { var c = Attach(type); Register(c); return c; }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(string type) { return AddComponent(Host.TypeNamed(type)); }

		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

		public Component GetComponentInChildren(Type type) { return GetComponentsInChildren(type).FirstOrDefault(); }

		/// <summary>This object first, then its children depth first.</summary>
		public Component[] GetComponentsInChildren(Type type)
		{
			var list = components.Where(type.IsInstanceOfType).ToList();
			foreach (var child in transform.children.ToList()) list.AddRange(child.gameObject.GetComponentsInChildren(type));
			return list.ToArray();
		}

		/// <summary>Calls the named method on every script of this object, private ones of base classes too.</summary>
		public void SendMessage(string method, object value = null)
		{
			// A name that no script has is ignored here, while Unity's default logs a missing
			// receiver as an error.
			foreach (var c in components.OfType<MonoBehaviour>().ToList()) Host.Send(c, method, value);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public Component GetComponentInChildren(Type type) { return gameObject.GetComponentInChildren(type); }
		public Component[] GetComponentsInChildren(Type type) { return gameObject.GetComponentsInChildren(type); }
		public void SendMessage(string method, object value = null) { gameObject.SendMessage(method, value); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal int guiDepth;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine { owner = this, routine = routine };
			co.Step();
			return co;
		}
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>Runs up to its first yield when started, then resumes each frame after Update once its wait is over.</summary>
	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		float wakeAt;
		int frame;

		internal void Step()
		{
			if (!routine.MoveNext()) { Host.coroutines.Remove(this); return; }
			// Only WaitForSeconds delays here, and anything else, a started Coroutine included,
			// resumes on the next frame, whereas Unity waits for a yielded coroutine to finish.
			var wait = routine.Current as WaitForSeconds;
			wakeAt = Time.time + (wait == null ? 0 : wait.seconds);
			frame = Host.frameCount;
			if (!Host.coroutines.Contains(this)) Host.coroutines.Add(this);
		}

		internal void Resume()
		{
			if (!owner) Host.coroutines.Remove(this);
			else if (Host.frameCount > frame && Time.time >= wakeAt) Step();
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		/// <summary>
		/// Setting the parent keeps the local pose, so the world pose follows the new parent,
		/// whereas Unity's parent setter keeps the world pose.
		/// </summary>
		public Transform parent { get { return parentTransform; } set { SetParent(value); } }
		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		/// <summary>Keeps the local pose, so the object moves with its new parent.</summary>
		internal void SetParent(Transform p)
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = p;
			if (p != null) p.children.Add(this);
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Rotate(Vector3 axis, float angle) { localRotation = localRotation * Quaternion.AngleAxis(angle, axis); }
		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
	}

	/// <summary>
	/// The host's side of the engine: it registers the scene builder, feeds input and screen size,
	/// and runs frames one at a time; it reads what was drawn in the last frame.
	/// </summary>
	public static class Host
	{
		public class Drawing
		{
			public string texture;
			public Rect rect;
			public Rect? texCoords;
			public float angle;
			internal int depth;
		}

		/// <summary>Builds the objects of the scene with the given index.</summary>
		public static Action<int> sceneLoader;
		public static List<Drawing> drawn = new List<Drawing>();
		public static int frameCount;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static bool buildingAsset;
		internal static int pendingLevel = -1;
		static float fixedTime;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static Dictionary<string, Type> types = new Dictionary<string, Type>();

		/// <summary>Objects built here are assets, as a prefab is: kept out of the scene until instantiated.</summary>
		public static GameObject Asset(Func<GameObject> build)
		{
			buildingAsset = true;
			try { return build(); }
			finally { buildingAsset = false; }
		}

		/// <summary>Unloads the scene, keeping what DontDestroyOnLoad marked, and builds scene n.</summary>
		public static void LoadLevel(int n)
		{
			pendingLevel = -1;
			foreach (var go in objects.ToList())
				if (go.transform.parent == null && !go.kept) Object.Destroy(go);
			Clean();
			Application.loadedLevel = n;
			Console.WriteLine("[scene] " + n + " loaded");
			sceneLoader(n);
		}

		/// <summary>A finger's state for the next frame; position in pixels with y up.</summary>
		public static void Finger(int id, TouchPhase phase, float x, float y)
		{
			Input.touches.RemoveAll(t => t.fingerId == id);
			Input.touches.Add(new Touch { fingerId = id, phase = phase, position = new Vector2(x, y) });
		}

		/// <summary>Lifts a held finger where it is, for the next frame.</summary>
		public static void Lift(int id)
		{
			int i = Input.touches.FindIndex(t => t.fingerId == id);
			if (i >= 0) Finger(id, TouchPhase.Ended, Input.touches[i].position.x, Input.touches[i].position.y);
		}

		public static bool FingerHeld(int id) { return Input.touches.Any(t => t.fingerId == id); }

		public static void Frame()
		{
			float dt = Time.timeScale / 60f;
			Time.time += dt;
			for (var pending = Live(false); pending.Count > 0; pending = Live(false))
				foreach (var b in pending) { b.started = true; Send(b, "Start"); }

			fixedTime += dt;
			Time.deltaTime = Time.fixedDeltaTime;
			while (fixedTime >= Time.fixedDeltaTime - 1e-6f)
			{
				fixedTime -= Time.fixedDeltaTime;
				Each("FixedUpdate");
				// Bodies only drift by their velocity. Unlike Unity's physics step, there is no
				// gravity, angular velocity never turns them and nothing collides.
				foreach (Rigidbody body in Object.FindObjectsOfType(typeof(Rigidbody)))
					if (!body.isKinematic) body.transform.position = body.transform.position + body.velocity * Time.fixedDeltaTime;
			}
			Time.deltaTime = dt;

			Each("Update");
			foreach (var co in coroutines.ToList()) co.Resume();
			foreach (AudioSource source in Object.FindObjectsOfType(typeof(AudioSource))) source.Tick();
			Each("LateUpdate");

			drawn.Clear();
			GUI.lifts = Input.touches.Where(t => t.phase == TouchPhase.Ended).Select(t => new Vector2(t.position.x, Screen.height - t.position.y)).ToList();
			foreach (var b in Live(true).OrderBy(b => b.guiDepth))
			{
				GUI.depth = b.guiDepth;
				GUI.matrix = Matrix4x4.identity;
				int first = drawn.Count;
				// Each script's OnGUI runs once per frame here, while Unity calls it again for
				// every GUI event, such as layout and repaint.
				Send(b, "OnGUI");
				b.guiDepth = GUI.depth;
				for (int i = first; i < drawn.Count; i++) drawn[i].depth = b.guiDepth;
			}
			// Painted from the highest depth down, so what lies on top comes last.
			drawn = drawn.OrderByDescending(d => d.depth).ToList();

			Input.touches.RemoveAll(t => t.phase == TouchPhase.Ended);
			for (int i = 0; i < Input.touches.Count; i++)
			{
				var t = Input.touches[i];
				t.phase = TouchPhase.Stationary;
				Input.touches[i] = t;
			}
			Clean();
			frameCount++;
			if (pendingLevel >= 0) LoadLevel(pendingLevel);
		}

		static List<MonoBehaviour> Live(bool started)
		{
			return behaviours.Where(b => b && b.enabled && b.started == started).ToList();
		}

		static void Each(string method)
		{
			foreach (var b in Live(true)) if (b && b.enabled) Send(b, method);
		}

		static void Clean()
		{
			objects.RemoveAll(g => !g);
			behaviours.RemoveAll(b => !b);
		}

		internal static void Draw(Texture texture, Rect rect, Rect? texCoords = null)
		{
			drawn.Add(new Drawing { texture = texture ? texture.name ?? "(unnamed)" : "(none)", rect = rect, texCoords = texCoords, angle = GUI.matrix.angle });
		}

		internal static Type TypeNamed(string name)
		{
			Type type;
			if (!types.TryGetValue(name, out type))
				types[name] = type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
					.First(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
			return type;
		}

		/// <summary>Finds the method on the script's class or any base class, whatever its access, as Unity does.</summary>
		internal static void Send(MonoBehaviour target, string name, object value = null)
		{
			Type type = target.GetType();
			string key = type.FullName + "." + name;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == name && m.GetParameters().Length <= 1)
						.OrderByDescending(m => m.GetParameters().Length).FirstOrDefault();
				methods[key] = method;
			}
			if (method == null) return;
			object result;
			try { result = method.Invoke(target, method.GetParameters().Length == 1 ? new[] { value } : null); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
			if (result is IEnumerator) target.StartCoroutine((IEnumerator)result);
		}
	}

	public enum RuntimePlatform { WindowsPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
		public static bool isEditor = false;
		public static int loadedLevel;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index) { Host.pendingLevel = index; }
		public static void OpenURL(string url) { Console.WriteLine("[url] " + url); }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1;
		public static float time;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class QualitySettings
	{
		public static int vSyncCount;
	}

	public static class RenderSettings
	{
		public static Color ambientLight;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine("[log] " + message); }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>Touches as the host feeds them; the mouse follows the first finger.</summary>
	public static class Input
	{
		internal static List<Touch> touches = new List<Touch>();
		static Vector3 lastMouse;

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		public static Vector3 mousePosition
		{
			get
			{
				if (touches.Count > 0) lastMouse = new Vector3(touches[0].position.x, touches[0].position.y, 0);
				return lastMouse;
			}
		}

		public static bool GetMouseButton(int button) { return button == 0 && touches.Count > 0 && touches[0].phase != TouchPhase.Ended; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && touches.Count > 0 && touches[0].phase == TouchPhase.Began; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && touches.Count > 0 && touches[0].phase == TouchPhase.Ended; }
	}

	/// <summary>Values kept in memory and saved on every change to the file that the host names.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new Dictionary<string, string>();
		static string file;

		public static void Load(string path)
		{
			file = path;
			values.Clear();
			if (File.Exists(path))
				foreach (var line in File.ReadAllLines(path))
				{
					int i = line.IndexOf('=');
					if (i > 0) values[line.Substring(0, i)] = line.Substring(i + 1);
				}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return values.ContainsKey(key) ? int.Parse(values[key], CultureInfo.InvariantCulture) : defaultValue;
		}
		public static void SetInt(string key, int value) { SetString(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static string GetString(string key, string defaultValue = "") { return values.ContainsKey(key) ? values[key] : defaultValue; }

		public static void SetString(string key, string value)
		{
			values[key] = value;
			// Each change is written to the file at once, while Unity keeps changes in memory
			// until PlayerPrefs.Save or quitting.
			if (file != null) File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	/// <summary>
	/// Reads the project's Resources/ folder: a PNG gives a texture of its size, a WAV a clip of its
	/// length, a .prefab file an empty object of that name.
	/// </summary>
	public static class Resources
	{
		static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			Object asset;
			if (loaded.TryGetValue(path, out asset) && asset) return asset;
			string file = Path.Combine(Folder(new DirectoryInfo(AppContext.BaseDirectory)), path), name = Path.GetFileName(path);
			if (File.Exists(file + ".png"))
			{
				byte[] png = File.ReadAllBytes(file + ".png");
				asset = new Texture2D(BigEndian(png, 16), BigEndian(png, 20)) { name = name };
			}
			else if (File.Exists(file + ".wav"))
			{
				byte[] wav = File.ReadAllBytes(file + ".wav");
				int data = 12;
				while (System.Text.Encoding.ASCII.GetString(wav, data, 4) != "data") data += 8 + BitConverter.ToInt32(wav, data + 4);
				asset = new AudioClip { name = name, length = BitConverter.ToInt32(wav, data + 4) / (float)BitConverter.ToInt32(wav, 28) };
			}
			else if (File.Exists(file + ".prefab"))
				asset = Host.Asset(() => new GameObject(name));
			return loaded[path] = asset;
		}

		static string Folder(DirectoryInfo dir)
		{
			string folder = Path.Combine(dir.FullName, "Resources");
			return Directory.Exists(folder) ? folder : Folder(dir.Parent);
		}

		static int BigEndian(byte[] b, int i) { return b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3]; }
	}
}
