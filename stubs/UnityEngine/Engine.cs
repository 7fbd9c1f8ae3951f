// Stand-in for the Unity 4 player loop: what the engine does between the scripts' calls. The host
// (example/) registers the scene table, builds scenes, runs frames at a fixed step and hands in the
// player's input and the contacts between objects; this class sends the scripts their messages
// (Awake, OnEnable, Start, Update, LateUpdate, OnGUI, OnLevelWasLoaded, collisions), runs coroutines,
// copies and destroys objects and loads levels. Not a Unity type: it is the part of the engine that
// the host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Game time a frame takes, in seconds.</summary>
		public static float step = 0.02f;
		public static int frame;
		/// <summary>Where PlayerPrefs and ES2 keep their files (GAME_DATA_PATH, else data/ beside the program).</summary>
		public static string dataPath = Environment.GetEnvironmentVariable("GAME_DATA_PATH") ?? Path.Combine(AppContext.BaseDirectory, "data");
		/// <summary>The scene table: name and builder, by build index.</summary>
		public static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		/// <summary>Every line the scripts printed, and every error the engine reported.</summary>
		public static readonly List<string> log = new List<string>(), errors = new List<string>();
		public static bool quit;
		internal static bool building;
		internal static double time;
		internal static int level = -1, pendingLevel = -1;

		static readonly List<GameObject> all = new List<GameObject>();
		static readonly List<Coroutine> running = new List<Coroutine>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly List<Component[]> touching = new List<Component[]>();
		static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();

		/// <summary>Drops every object and all state, as a fresh start of the program.</summary>
		public static void Reset()
		{
			foreach (GameObject g in all) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
			all.Clear(); running.Clear(); doomed.Clear(); touching.Clear(); log.Clear(); errors.Clear();
			time = 0; frame = 0; level = -1; pendingLevel = -1; quit = false; building = false;
			Input.held.Clear(); Input.down.Clear(); Input.axes.Clear(); Input.mouseDown = false; GUI.click = null;
		}

		internal static void Print(string line)
		{
			log.Add(line);
			Console.WriteLine(line);
		}

		internal static void Error(string line)
		{
			errors.Add(line);
			log.Add("Error: " + line);
			Console.Error.WriteLine("Error: " + line);
		}

		internal static void Register(GameObject g) { all.Add(g); }

		internal static List<GameObject> Live() { return all.Where(g => g.live).ToList(); }

		/// <summary>Every object in the scene, active or not, in creation order.</summary>
		public static IEnumerable<GameObject> Objects() { return Live(); }

		/// <summary>An active object by name, or by a "a/b/c" path of names ending in it.</summary>
		public static GameObject Find(string path)
		{
			string[] parts = path.TrimStart('/').Split('/');
			foreach (GameObject g in all)
			{
				if (!g.live || g.name != parts[parts.Length - 1] || !g.activeInHierarchy) continue;
				Transform t = g.transform.parent;
				int i = parts.Length - 2;
				for (; i >= 0 && t != null && t.name == parts[i]; i--) t = t.parent;
				if (i < 0 && (!path.StartsWith("/") || t == null)) return g;
			}
			return null;
		}

		/// <summary>Builds objects as a scene file would: the builder sets every field first, then the active objects wake in creation order.</summary>
		public static void Build(Action build)
		{
			bool was = building;
			int from = all.Count;
			building = true;
			try { build(); }
			finally { building = was; }
			if (!was) foreach (GameObject g in all.Skip(from).ToList()) if (g.live && g.activeInHierarchy) WakeObject(g);
		}

		// As Unity's serializer leaves them: a script's public strings, lists and arrays are never null.
		internal static void Serialized(Component c)
		{
			if (c.GetType().Assembly == typeof(Engine).Assembly) return;
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.GetValue(c) != null || f.IsNotSerialized) continue;
				if (f.FieldType == typeof(string)) f.SetValue(c, "");
				else if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
				else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(f.FieldType));
			}
		}

		/// <summary>Makes an object (and its children) a prefab: kept aside, never found, never run, only copied.</summary>
		public static GameObject Prefab(GameObject g)
		{
			foreach (GameObject x in g.transform.Below()) x.prefab = true;
			return g;
		}

		static void WakeObject(GameObject g)
		{
			foreach (Component c in g.components.ToList()) if (!c.awoken && !c.destroyed && g.activeInHierarchy) Wake(c);
		}

		internal static void Wake(Component c)
		{
			c.awoken = true;
			if (!(c is MonoBehaviour)) return;
			Call(c, "Awake");
			if (((Behaviour)c).enabled && !c.destroyed && c.gameObject.activeInHierarchy) Call(c, "OnEnable");
		}

		internal static void Activate(GameObject g)
		{
			if (building) return;
			foreach (GameObject x in g.transform.Below().ToList())
				foreach (Component c in x.components.ToList())
				{
					if (c.destroyed || !x.activeInHierarchy) continue;
					if (!c.awoken) Wake(c);
					else if (c is MonoBehaviour && ((Behaviour)c).enabled) Call(c, "OnEnable");
				}
		}

		internal static void Deactivate(GameObject g)
		{
			if (building) return;
			foreach (GameObject x in g.transform.Below().ToList())
				foreach (Component c in x.components.ToList())
				{
					MonoBehaviour m = c as MonoBehaviour;
					if (m == null || !m.awoken || m.destroyed) continue;
					StopAll(m);
					if (m.enabled) Call(m, "OnDisable");
				}
		}

		// ---- messages ----

		static MethodInfo Method(Type type, string name)
		{
			Tuple<Type, string> key = Tuple.Create(type, name);
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
			return methods[key] = m;
		}

		static void Invoke(Component c, MethodInfo m, object[] args)
		{
			try
			{
				IEnumerator routine = m.Invoke(c, args) as IEnumerator;
				if (routine != null && c is MonoBehaviour) Start((MonoBehaviour)c, routine);
			}
			catch (TargetInvocationException ex) { Fault(ex.InnerException, c); }
		}

		static void Fault(Exception ex, Component c)
		{
			string at = (ex.StackTrace ?? "").Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.Length > 0 && !l.StartsWith("at System.")) ?? "";
			Error(ex.GetType().Name + ": " + ex.Message + " (" + c.GetType().Name + " on " + c.gameObject.name + ") " + at);
		}

		/// <summary>Calls an engine message (Awake, Update, …) on one script, if it has it.</summary>
		internal static void Call(Component c, string name, params object[] args)
		{
			MethodInfo m = Method(c.GetType(), name);
			if (m == null) return;
			if (m.GetParameters().Length != args.Length) args = m.GetParameters().Select(p => p.ParameterType == typeof(int) && args.Length == 0 ? (object)level : null).ToArray();
			Invoke(c, m, args);
		}

		/// <summary>SendMessage: the method on every script of the active objects, the value passed only to a parameter of its own type.</summary>
		internal static void Send(IEnumerable<GameObject> targets, string method, object value, bool hasValue, SendMessageOptions options)
		{
			bool any = false;
			foreach (GameObject g in targets.ToList())
			{
				if (!g.live || !g.activeInHierarchy) continue;
				foreach (Component c in g.components.ToList())
				{
					MethodInfo m = c is MonoBehaviour && !c.destroyed ? Method(c.GetType(), method) : null;
					if (m == null) continue;
					any = true;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 0) Invoke(c, m, new object[0]);
					else if (ps.Length == 1 && hasValue && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))) Invoke(c, m, new[] { value });
					else Error("Failed to call function " + method + " of class " + c.GetType().Name + ": it takes " + string.Join(", ", ps.Select(p => p.ParameterType.Name))
						+ ", sent " + (hasValue ? (value == null ? "null" : value.GetType().Name) : "no value"));
				}
			}
			if (!any && options == SendMessageOptions.RequireReceiver) Error("SendMessage " + method + " has no receiver!");
		}

		// ---- coroutines ----

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner };
			if (owner.destroyed || !owner.gameObject.activeInHierarchy || !owner.gameObject.live)
			{
				Error("Coroutine couldn't be started because the game object '" + owner.gameObject.name + "' is inactive!");
				co.done = true;
				return co;
			}
			co.stack.Push(routine);
			owner.coroutines.Add(co);
			running.Add(co);
			Advance(co);
			return co;
		}

		static void Advance(Coroutine co)
		{
			while (!co.done)
			{
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception ex) { Fault(ex, co.owner); Finish(co); return; }
				if (co.done) return;
				if (!more)
				{
					co.stack.Pop();
					if (co.stack.Count == 0) { Finish(co); return; }
					continue;
				}
				object y = top.Current;
				co.resumeFrame = frame + 1;
				co.resumeTime = y is WaitForSeconds ? time + ((WaitForSeconds)y).seconds : 0;
				co.waitFor = y as Coroutine;
				if (y is IEnumerator) { co.stack.Push((IEnumerator)y); continue; }
				return;
			}
		}

		static void Finish(Coroutine co)
		{
			co.done = true;
			running.Remove(co);
			co.owner.coroutines.Remove(co);
		}

		internal static void StopAll(MonoBehaviour m)
		{
			foreach (Coroutine co in m.coroutines.ToList()) Finish(co);
		}

		static void RunCoroutines()
		{
			foreach (Coroutine co in running.ToList())
				if (!co.done && frame >= co.resumeFrame && time + 1e-6 >= co.resumeTime && (co.waitFor == null || co.waitFor.done))
					Advance(co);
		}

		// ---- copies and removal ----

		internal static Object Clone(Object original, Tuple<Vector3, Quaternion> at)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			bool was = building;
			building = true;
			GameObject copy;
			try
			{
				copy = CopyTree(src, null, map);
				copy.name = src.name + "(Clone)";
				copy.transform.position = at == null ? src.transform.position : at.Item1;
				copy.transform.rotation = at == null ? src.transform.rotation : at.Item2;
				foreach (KeyValuePair<Object, Object> kv in map)
					if (kv.Key is Component && !(kv.Key is Transform)) CopyFields((Component)kv.Key, (Component)kv.Value, map);
			}
			finally { building = was; }
			if (!was) foreach (GameObject g in copy.transform.Below().ToList()) if (g.activeInHierarchy) WakeObject(g);
			return original is GameObject ? copy : map[original];
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(src.name);
			g.tag = src.tag;
			g.activeSelf = src.activeSelf;
			map[src] = g;
			map[src.transform] = g.transform;
			g.transform.parent = parent;
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType());
				g.Attach(n);
				map[c] = n;
			}
			foreach (Transform child in src.transform.children.ToList()) CopyTree(child.gameObject, g.transform, map);
			return g;
		}

		// Unity copies what it serializes: a script's public fields (a stand-in's whole state), with
		// references into the copied hierarchy pointing at the copies and lists copied.
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Behaviour) ((Behaviour)to).enabled = ((Behaviour)from).enabled;
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (t.Assembly == typeof(Engine).Assembly || (f.IsPublic && !f.IsNotSerialized))
						f.SetValue(to, Remap(f.GetValue(from), map));
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			Object o;
			if (v is Object && map.TryGetValue((Object)v, out o)) return o;
			if (v is Material) return ((Material)v).Copy();
			if (v is Array)
			{
				Array a = (Array)((Array)v).Clone();
				for (int i = 0; i < a.Length; i++) a.SetValue(Remap(a.GetValue(i), map), i);
				return a;
			}
			if (v is IList && v.GetType().IsGenericType)
			{
				IList l = (IList)Activator.CreateInstance(v.GetType());
				foreach (object x in (IList)v) l.Add(Remap(x, map));
				return l;
			}
			return v;
		}

		internal static void Destroy(Object o)
		{
			if (o != null && !doomed.Contains(o)) doomed.Add(o);
		}

		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			GameObject g = o as GameObject;
			if (g == null)
			{
				Component c = (Component)o;
				if (c.gameObject.activeInHierarchy && c is MonoBehaviour && c.awoken) { StopAll((MonoBehaviour)c); if (((Behaviour)c).enabled) Call(c, "OnDisable"); Call(c, "OnDestroy"); }
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			if (g.live && g.activeInHierarchy) Deactivate(g);
			foreach (GameObject x in g.transform.Below().ToList())
			{
				foreach (Component c in x.components)
				{
					if (c is MonoBehaviour && c.awoken && !c.destroyed && x.live) { StopAll((MonoBehaviour)c); Call(c, "OnDestroy"); }
					c.destroyed = true;
				}
				x.destroyed = true;
				all.Remove(x);
			}
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
		}

		// ---- the frame ----

		/// <summary>Runs one frame: Start, Update, coroutines, movement and contacts, LateUpdate, OnGUI, then removals and a level load.</summary>
		public static void Frame()
		{
			frame++;
			time += step;
			StartPending();
			Each("Update");
			RunCoroutines();
			foreach (GameObject g in Live()) if (g.activeInHierarchy && g.rigidbody != null) g.rigidbody.Move(step);
			foreach (Component[] pair in touching.ToList()) Contact(pair[0], pair[1], "Stay");
			Each("LateUpdate");
			GUILayout.y = 0;
			Each("OnGUI");
			GUI.click = null;
			Input.down.Clear();
			Input.mouseDown = false;
			foreach (string k in Input.held.Keys.ToList()) if (--Input.held[k] <= 0) Input.held.Remove(k);
			while (doomed.Count > 0)
			{
				List<Object> now = doomed.ToList();
				doomed.Clear();
				foreach (Object o in now) DestroyNow(o);
			}
			touching.RemoveAll(p => p[0].destroyed || p[1].destroyed);
			// The new level then runs its first frame before the player can act on it.
			// Objects made this frame have had their Start before the level changes.
			if (pendingLevel >= 0) { StartPending(); int l = pendingLevel; pendingLevel = -1; Load(l); Frame(); }
		}

		// Start, once, for every enabled script on an active object that has not had it.
		static void StartPending()
		{
			foreach (GameObject g in Live())
				foreach (Component c in g.components.ToList())
				{
					MonoBehaviour m = c as MonoBehaviour;
					if (m != null && m.awoken && !m.started && m.enabled && !m.destroyed && g.activeInHierarchy) { m.started = true; Call(m, "Start"); }
				}
		}

		static void Each(string message)
		{
			foreach (GameObject g in Live())
				foreach (Component c in g.components.ToList())
				{
					MonoBehaviour m = c as MonoBehaviour;
					// A script already passed to Destroy gets no more Update, LateUpdate or OnGUI, though it goes only at the frame's end.
					if (m != null && m.started && m.enabled && !m.destroyed && g.activeInHierarchy && !doomed.Contains(m))
					{
						if (message == "OnGUI") GUILayout.y = 0;
						Call(m, message);
					}
				}
		}

		/// <summary>Runs frames until that much game time has passed, or the program quits.</summary>
		public static void Run(float seconds)
		{
			for (int n = Math.Max(1, (int)Math.Round(seconds / step)); n > 0 && !quit; n--) Frame();
		}

		/// <summary>Loads a level now: every object not kept goes, the level is built, OnLevelWasLoaded is sent.</summary>
		public static void Load(int index)
		{
			foreach (GameObject g in all.ToList()) if (g.live && g.transform.parent == null && !g.kept) DestroyNow(g);
			touching.RemoveAll(p => p[0].destroyed || p[1].destroyed);
			level = index;
			Build(scenes[index].Value);
			foreach (GameObject g in Live())
				foreach (Component c in g.components.ToList())
					if (c is MonoBehaviour && c.awoken && !c.destroyed && g.activeInHierarchy) Call(c, "OnLevelWasLoaded");
		}

		// ---- the player's input ----

		/// <summary>A click on the object, as NGUI's camera and the engine deliver it: OnClick and OnMouseDown, only while its collider is enabled.</summary>
		public static bool Click(GameObject g)
		{
			Collider c = g.GetComponent<Collider>();
			Collider2D c2 = g.GetComponent<Collider2D>();
			if (!g.activeInHierarchy || !((c != null && c.enabled) || (c2 != null && c2.enabled))) return false;
			// Input reaches scripts in a frame's Update, after that frame's Starts: a button shown last frame has had its Start.
			StartPending();
			g.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
			g.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
			return true;
		}

		/// <summary>A mouse click at a screen point (GUI coordinates, y down) for the next frame.</summary>
		public static void GuiClick(float x, float y)
		{
			GUI.click = new Vector3(x, y, 0);
			Input.mousePosition = new Vector3(x, Screen.height - y, 0);
			Input.mouseDown = true;
		}

		/// <summary>Holds a key for that many frames from the next one; GetKeyDown in the first.</summary>
		public static void HoldKey(string name, int frames)
		{
			Input.held[name] = Math.Max(1, frames);
			Input.down.Add(name);
		}

		public static void SetAxis(string name, float value) { Input.axes[name] = value; }

		// ---- contacts ----

		static Component ColliderOf(GameObject g) { return (Component)g.GetComponent<Collider>() ?? g.GetComponent<Collider2D>(); }

		/// <summary>The two objects start touching: Enter now, Stay each frame until they part. False if either has no collider.</summary>
		public static bool Touch(GameObject a, GameObject b)
		{
			Component ca = ColliderOf(a), cb = ColliderOf(b);
			if (ca == null || cb == null) return false;
			if (!touching.Any(p => p[0] == ca && p[1] == cb)) touching.Add(new[] { ca, cb });
			Contact(ca, cb, "Enter");
			return true;
		}

		public static bool Part(GameObject a, GameObject b)
		{
			Component ca = ColliderOf(a), cb = ColliderOf(b);
			if (touching.RemoveAll(p => p[0] == ca && p[1] == cb) == 0) return false;
			Contact(ca, cb, "Exit");
			return true;
		}

		static bool Enabled(Component c) { return c is Collider ? ((Collider)c).enabled : ((Collider2D)c).enabled; }

		// A pair gets no messages while either collider is disabled.
		static void Contact(Component a, Component b, string phase)
		{
			if (!Enabled(a) || !Enabled(b)) return;
			bool twoD = a is Collider2D || b is Collider2D;
			bool trigger = twoD ? ((a as Collider2D)?.isTrigger ?? false) || ((b as Collider2D)?.isTrigger ?? false)
				: ((a as Collider)?.isTrigger ?? false) || ((b as Collider)?.isTrigger ?? false);
			string name = (trigger ? "OnTrigger" : "OnCollision") + phase + (twoD ? "2D" : "");
			a.gameObject.SendMessage(name, Argument(b, trigger, twoD), SendMessageOptions.DontRequireReceiver);
			b.gameObject.SendMessage(name, Argument(a, trigger, twoD), SendMessageOptions.DontRequireReceiver);
		}

		static object Argument(Component other, bool trigger, bool twoD)
		{
			if (trigger) return other;
			return twoD ? (object)new Collision2D((Collider2D)other) : new Collision((Collider)other);
		}
	}
}
