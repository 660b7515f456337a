// Stand-in for the Unity player's runtime (UnityEngine): the frame loop, lifecycle calls,
// coroutines, SendMessage, scene loading from Scenes/<name>.scene, Resources from Resources/,
// placeholders, and the command reader that plays the device's part (touches, keys, tilt, NGUI
// clicks) and prints the screen. Headless: no renderer, physics or audio output.
//
// Scene and prefab files hold one object a line:
//     [-]path[ @x,y,z][ #tag][: Component, Component(field=path, field=, number=1.5, clip=Sound/x)]
// "-" makes the object start inactive, "@" sets its local position, "#" its tag. In a prefab,
// paths are relative to the prefab and "." is its root. An asset field takes a Resources path.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public static class Headless
	{
		private static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly List<Coroutine> coroutines = new List<Coroutine>();
		private static readonly List<Object> destroyQueue = new List<Object>();
		private static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		private static readonly Dictionary<Type, Dictionary<string, MethodInfo>> messages = new Dictionary<Type, Dictionary<string, MethodInfo>>();
		private static Dictionary<string, Type> types;
		private static long sequence;
		private static double clock;
		internal static string pendingLevel;

		/// <summary>What "show" prints as the current child scene; the start sets it.</summary>
		public static Func<object> childScene = () => "";

		private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		// ---------------------------------------------------------------- objects

		internal static void Register(GameObject go)
		{
			go.order = ++sequence;
			if (!go.isAsset) objects.Add(go);
		}

		private static IEnumerable<GameObject> Live()
		{
			return objects.Where(o => !o.destroyed).ToArray();
		}

		private static List<GameObject> Subtree(GameObject go, bool activeOnly)
		{
			List<GameObject> list = new List<GameObject>();
			Collect(go, activeOnly, list);
			return list;
		}

		private static void Collect(GameObject go, bool activeOnly, List<GameObject> list)
		{
			list.Add(go);
			foreach (Transform c in go.transform.children.ToArray())
				if (!activeOnly || c.owner.activeSelfFlag) Collect(c.owner, activeOnly, list);
		}

		internal static void SetParent(Transform t, Transform parent)
		{
			bool was = t.owner.activeInHierarchy;
			if (t.parentTransform != null) t.parentTransform.children.Remove(t);
			t.parentTransform = parent;
			if (parent != null) parent.children.Add(t);
			bool now = t.owner.activeInHierarchy;
			if (was != now) Propagate(t.owner, now);
		}

		internal static void SetActive(GameObject go, bool value)
		{
			if (go.activeSelfFlag == value) return;
			bool was = go.activeInHierarchy;
			go.activeSelfFlag = value;
			bool now = go.activeInHierarchy;
			if (was != now) Propagate(go, now);
		}

		private static void Propagate(GameObject go, bool now)
		{
			foreach (GameObject o in Subtree(go, true))
			{
				foreach (Component c in o.components.ToArray())
				{
					if (c.destroyed) continue;
					if (now)
					{
						if (!o.activeInHierarchy) break;
						Awake(c);
						Enable(c);
					}
					else
					{
						Disable(c);
						StopCoroutines(c as MonoBehaviour);
					}
				}
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (b.destroyed || !b.awoken || !b.owner.activeInHierarchy) return;
			if (b.enabledFlag) Enable(b); else Disable(b);
		}

		internal static Component AddComponent(GameObject go, Type type, bool asPlaceholder)
		{
			List<Component> made = new List<Component>();
			Component c = Attach(go, type, asPlaceholder, 0, made, null);
			if (go.activeInHierarchy)
			{
				foreach (Component m in made)
				{
					if (m.destroyed || !m.owner.activeInHierarchy) continue;
					Awake(m);
					Enable(m);
				}
			}
			return c;
		}

		/// <summary>Makes the component; a placeholder's gets its fields filled as a prefab holds them.</summary>
		private static Component Attach(GameObject go, Type type, bool fill, int depth, List<Component> made, List<Component> scene)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.owner = go;
			go.components.Add(c);
			made.Add(c);
			if (fill) Fill(c, null, scene, depth, made, null);
			return c;
		}

		internal static void DestroyLater(Object o)
		{
			if ((object)o != null && !destroyQueue.Contains(o)) destroyQueue.Add(o);
		}

		internal static void DestroyNow(Object o)
		{
			if ((object)o == null || o.destroyed) return;
			// Destroying a Transform destroys its whole game object here, whereas Unity refuses to
			// destroy a Transform and logs an error instead.
			if (o is GameObject) DestroyGameObject((GameObject)o);
			else if (o is Transform) DestroyGameObject(((Transform)o).owner);
			else if (o is Component) DestroyComponent((Component)o);
			else o.destroyed = true;
		}

		private static void DestroyGameObject(GameObject go)
		{
			if (go.destroyed) return;
			List<GameObject> tree = Subtree(go, false);
			foreach (GameObject o in tree)
				foreach (Component c in o.components.ToArray())
				{
					Disable(c);
					if (c.awoken && !c.destroyed) Call(c, "OnDestroy");
				}
			if (go.transform.parentTransform != null) go.transform.parentTransform.children.Remove(go.transform);
			go.transform.parentTransform = null;
			foreach (GameObject o in tree)
			{
				o.destroyed = true;
				foreach (Component c in o.components)
				{
					c.destroyed = true;
					StopCoroutines(c as MonoBehaviour);
				}
			}
			objects.RemoveAll(x => x.destroyed);
		}

		private static void DestroyComponent(Component c)
		{
			Disable(c);
			if (c.awoken) Call(c, "OnDestroy");
			c.destroyed = true;
			c.owner.components.Remove(c);
			StopCoroutines(c as MonoBehaviour);
		}

		private static void FlushDestroyed()
		{
			while (destroyQueue.Count > 0)
			{
				Object o = destroyQueue[0];
				destroyQueue.RemoveAt(0);
				DestroyNow(o);
			}
		}

		// ---------------------------------------------------------------- lifecycle

		private static MethodInfo Message(Type type, string name)
		{
			Dictionary<string, MethodInfo> cache;
			if (!messages.TryGetValue(type, out cache)) messages[type] = cache = new Dictionary<string, MethodInfo>();
			MethodInfo m;
			if (cache.TryGetValue(name, out m)) return m;
			m = null;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
				m = t.GetMethods(Members).FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
			cache[name] = m;
			return m;
		}

		private static object Call(Component c, string name, params object[] args)
		{
			if (!(c is MonoBehaviour)) return null;
			MethodInfo m = Message(c.GetType(), name);
			if (m == null) return null;
			object[] a = m.GetParameters().Length == 0 ? null : (args.Length > 0 ? args : new object[] { null });
			try
			{
				return m.Invoke(c, a);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
		}

		private static void Awake(Component c)
		{
			if (c.awoken) return;
			c.awoken = true;
			Call(c, "Awake");
		}

		private static bool Enabled(Component c) { return !(c is Behaviour) || ((Behaviour)c).enabledFlag; }

		private static void Enable(Component c)
		{
			if (c.enabledCalled || c.destroyed || !Enabled(c) || !c.owner.activeInHierarchy) return;
			c.enabledCalled = true;
			Call(c, "OnEnable");
		}

		private static void Disable(Component c)
		{
			if (!c.enabledCalled) return;
			c.enabledCalled = false;
			Call(c, "OnDisable");
		}

		private static bool Runs(Component c)
		{
			return c is MonoBehaviour && !c.destroyed && c.awoken && c.enabledCalled && c.owner.activeInHierarchy;
		}

		private static void Phase(string name)
		{
			foreach (GameObject go in Live())
				foreach (Component c in go.components.ToArray())
				{
					if (!Runs(c)) continue;
					if (name == "Start")
					{
						if (c.started) continue;
						c.started = true;
						IEnumerator r = Call(c, "Start") as IEnumerator;
						if (r != null) StartCoroutine((MonoBehaviour)c, r);
					}
					else if (c.started)
					{
						Call(c, name);
					}
				}
		}

		/// <summary>One frame: 0.02 s of real time, Time.deltaTime of it scaled by Time.timeScale.</summary>
		public static void Frame()
		{
			Time.frameCount++;
			clock += Time.deltaTime;
			Time.time = (float)clock;
			Phase("Start");
			// FixedUpdate runs exactly once each frame here, even when Time.timeScale is 0; Unity
			// runs it zero or more times a frame at Time.fixedDeltaTime steps, and not at all
			// while time is stopped.
			Phase("FixedUpdate");
			Phase("Update");
			RunCoroutines();
			Phase("LateUpdate");
			foreach (GameObject go in Live())
				foreach (Component c in go.components.ToArray())
					if (c is AudioSource) ((AudioSource)c).Advance(Time.deltaTime);
			FlushDestroyed();
			if (pendingLevel != null) LoadLevelNow();
			if (Input.touching)
			{
				if (Input.touch.phase == TouchPhase.Ended) Input.touching = false;
				else Input.touch.phase = TouchPhase.Stationary;
			}
			Input.keyUp = KeyCode.None;
		}

		// ---------------------------------------------------------------- coroutines

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine();
			co.routine = routine;
			co.owner = owner;
			if (routine == null || owner.destroyed || !owner.owner.activeInHierarchy)
			{
				if (routine != null) Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				co.done = true;
				return co;
			}
			coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, string method)
		{
			MethodInfo m = null;
			for (Type t = owner.GetType(); t != null && m == null; t = t.BaseType)
				m = t.GetMethods(Members).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == 0);
			Coroutine co = new Coroutine();
			co.done = true;
			if (m == null)
			{
				Debug.LogError("Coroutine '" + method + "' couldn't be started!");
				return co;
			}
			object r;
			try { r = m.Invoke(owner, null); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return co; }
			return r is IEnumerator ? StartCoroutine(owner, (IEnumerator)r) : co;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			if ((object)owner == null) return;
			foreach (Coroutine co in coroutines.Where(x => x.owner == (object)owner).ToArray()) Finish(co);
		}

		private static void Step(Coroutine co)
		{
			co.startFrame = Time.frameCount;
			co.waitingFor = null;
			co.resumeTime = -1;
			try
			{
				if (!co.routine.MoveNext()) { Finish(co); return; }
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				Finish(co);
				return;
			}
			object y = co.routine.Current;
			// Only WaitForSeconds and an unfinished Coroutine are waited on; null or any other
			// yielded value resumes the routine on the next frame, after Update, whereas Unity
			// gives its other yield instructions their own timing.
			if (y is WaitForSeconds) co.resumeTime = Time.time + ((WaitForSeconds)y).seconds;
			else if (y is Coroutine && !((Coroutine)y).done) co.waitingFor = (Coroutine)y;
		}

		private static void Finish(Coroutine co)
		{
			if (co.done) return;
			co.done = true;
			coroutines.Remove(co);
			foreach (Coroutine w in coroutines.Where(x => x.waitingFor == co).ToArray())
				if (!w.done && !w.owner.destroyed) Step(w);
		}

		private static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done || co.startFrame == Time.frameCount) continue;
				if (co.owner.destroyed || !co.owner.owner.activeInHierarchy) { Finish(co); continue; }
				if (co.waitingFor != null && !co.waitingFor.done) continue;
				if (co.resumeTime >= 0 && Time.time < co.resumeTime - 1e-4f) continue;
				Step(co);
			}
		}

		// ---------------------------------------------------------------- messages and lookups

		internal static void SendMessage(GameObject go, string method, object value, bool hasValue)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
			{
				if (!(c is MonoBehaviour) || c.destroyed) continue;
				MethodInfo m = null;
				for (Type t = c.GetType(); t != null && m == null; t = t.BaseType)
				{
					MethodInfo[] all = t.GetMethods(Members).Where(x => x.Name == method).ToArray();
					m = all.FirstOrDefault(x => x.GetParameters().Length == 1 && hasValue && (value == null ? !x.GetParameters()[0].ParameterType.IsValueType : x.GetParameters()[0].ParameterType.IsInstanceOfType(value)))
						?? all.FirstOrDefault(x => x.GetParameters().Length == 0)
						?? all.FirstOrDefault(x => x.GetParameters().Length == 1 && !hasValue);
				}
				// A component with no method of that name is skipped silently, and so is an object
				// with no receiver at all; Unity's SendMessage, with its default RequireReceiver
				// option, logs an error when no component receives the message.
				if (m == null) continue;
				object r = null;
				try { r = m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { hasValue ? value : null }); }
				catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
				if (r is IEnumerator) StartCoroutine((MonoBehaviour)c, (IEnumerator)r);
			}
		}

		internal static Type FindType(string name)
		{
			if (types == null || !types.ContainsKey(name))
			{
				HashSet<string> seen = new HashSet<string>();
				Queue<Assembly> todo = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
				while (todo.Count > 0)
				{
					Assembly a = todo.Dequeue();
					if (!seen.Add(a.FullName) || a.FullName.StartsWith("System") || a.FullName.StartsWith("Microsoft")) continue;
					foreach (AssemblyName r in a.GetReferencedAssemblies())
					{
						try { todo.Enqueue(Assembly.Load(r)); } catch (Exception) { }
					}
				}
				types = new Dictionary<string, Type>();
				foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				{
					Type[] all;
					try { all = a.GetTypes(); } catch (ReflectionTypeLoadException e) { all = e.Types.Where(t => t != null).ToArray(); }
					foreach (Type t in all)
					{
						if (!typeof(Component).IsAssignableFrom(t)) continue;
						types[t.FullName] = t;
						if (!types.ContainsKey(t.Name)) types[t.Name] = t;
					}
				}
			}
			Type found;
			return types.TryGetValue(name, out found) ? found : null;
		}

		private static bool PathMatches(GameObject go, string path)
		{
			if (path.IndexOf('/') < 0) return go.name == path;
			string p = go.path;
			path = path.TrimStart('/');
			return p == path || p.EndsWith("/" + path);
		}

		internal static GameObject Find(string path)
		{
			GameObject[] all = Live().Where(o => PathMatches(o, path)).ToArray();
			GameObject found = all.FirstOrDefault(o => o.activeInHierarchy);
			if (found != null || all.Length > 0) return found;
			return MakePath(null, path.TrimStart('/'), false);
		}

		internal static GameObject FindWithTag(string tag)
		{
			GameObject[] all = Live().Where(o => o.tag == tag).ToArray();
			GameObject found = all.FirstOrDefault(o => o.activeInHierarchy);
			if (found != null || all.Length > 0) return found;
			// No list of defined tags is kept, so any tag is accepted; when no live object carries
			// it, a new placeholder root named after the tag is made and returned, whereas Unity
			// returns null, or throws for a tag that is not defined.
			GameObject go = new GameObject(tag, true, false);
			go.tag = tag;
			return go;
		}

		internal static Transform FindChild(Transform t, string path)
		{
			Transform at = t;
			foreach (string part in path.Split('/'))
			{
				Transform next = at.children.FirstOrDefault(c => c.owner.name == part && !c.destroyed);
				if (next == null)
				{
					if (!t.owner.isPlaceholder) return null;
					return MakePath(t.owner, path, t.owner.isAsset).transform;
				}
				at = next;
			}
			return at;
		}

		/// <summary>
		/// Finds or makes (as placeholders) the objects along path, under root or among the roots
		/// (among those in scene, when it is given: the objects that a scene being loaded has made).
		/// </summary>
		private static GameObject MakePath(GameObject root, string path, bool asset, HashSet<GameObject> scene = null)
		{
			GameObject at = root;
			foreach (string part in path.Split('/'))
			{
				if (part == "." || part.Length == 0) continue;
				GameObject next = at == null
					? Live().FirstOrDefault(o => o.transform.parentTransform == null && o.name == part && (scene == null || scene.Contains(o)))
					: at.transform.children.Select(c => c.owner).FirstOrDefault(o => o.name == part && !o.destroyed);
				if (next == null)
				{
					next = new GameObject(part, true, asset);
					if (at != null) SetParent(next.transform, at.transform);
					else if (scene != null) scene.Add(next);
				}
				at = next;
			}
			return at;
		}

		// ---------------------------------------------------------------- field filling

		private static bool IsReference(Type t)
		{
			return t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract);
		}

		private static bool Serialized(FieldInfo f, bool stub)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType)) return false;
			// Only the public fields of the game's own types count as serialized here; Unity also
			// serializes private fields marked SerializeField, so those are neither filled from a
			// line nor copied by Instantiate, and a clone keeps their constructor values.
			return stub || f.IsPublic;
		}

		/// <summary>The fields a prefab holds: the game's public ones, and a stand-in's state.</summary>
		private static IEnumerable<FieldInfo> Fields(Type type)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(Members))
					if (Serialized(f, t.Assembly == typeof(Headless).Assembly)) yield return f;
		}

		private static object ValueFor(GameObject go, Type type, int depth, List<Component> made, List<Component> scene)
		{
			if (type == typeof(GameObject)) return go;
			if (type == typeof(Transform)) return go.transform;
			Component c = go.components.FirstOrDefault(x => !x.destroyed && type.IsInstanceOfType(x));
			return c ?? Attach(go, type, go.isPlaceholder && depth < 4, depth + 1, made, scene);
		}

		/// <summary>The object of that name below go, nearest first, or a new placeholder child.</summary>
		private static GameObject Child(GameObject go, string name)
		{
			GameObject found = Subtree(go, false).Skip(1).Where(o => o.name == name && !o.destroyed)
				.OrderBy(o => o.path.Count(ch => ch == '/')).FirstOrDefault();
			return found ?? MakePath(go, name, go.isAsset);
		}

		/// <summary>
		/// Fills the serialized fields: "(field=path)" gives that object, "(field=)" leaves the field
		/// empty, a field whose component type a line adds gets that component, and any other
		/// reference gets the object named after the field below the component's object, made as a
		/// placeholder child if there is none. Arrays get one element.
		/// </summary>
		private static void Fill(Component c, Dictionary<string, string> given, List<Component> scene, int depth, List<Component> made, Func<string, GameObject> resolve)
		{
			Assembly stubs = typeof(Headless).Assembly;
			foreach (FieldInfo f in Fields(c.GetType()))
			{
				Type ft = f.FieldType;
				Type et = ft.IsArray ? ft.GetElementType() : ft;
				string text;
				if (given != null && given.TryGetValue(f.Name, out text))
				{
					if (text.Length == 0) f.SetValue(c, null);
					else if (IsReference(et))
					{
						object v = ValueFor(resolve(text), et, depth, made, scene);
						if (ft.IsArray) { System.Array a = System.Array.CreateInstance(et, 1); a.SetValue(v, 0); v = a; }
						f.SetValue(c, v);
					}
					else if (typeof(Object).IsAssignableFrom(ft)) f.SetValue(c, Resources.Load(text));
					else f.SetValue(c, ft.IsEnum ? Enum.Parse(ft, text) : Convert.ChangeType(text, ft, CultureInfo.InvariantCulture));
					continue;
				}
				object cur = f.GetValue(c);
				if (f.DeclaringType.Assembly == stubs || (cur != null && !(cur is Object && (Object)cur == null))) continue;
				if (IsReference(et))
				{
					Component line = scene == null || et == typeof(GameObject) || et == typeof(Transform) ? null
						: scene.FirstOrDefault(x => !x.destroyed && et.IsInstanceOfType(x));
					object v = line ?? ValueFor(Child(c.gameObject, f.Name), et, depth, made, scene);
					if (ft.IsArray) { System.Array a = System.Array.CreateInstance(et, 1); a.SetValue(v, 0); v = a; }
					f.SetValue(c, v);
				}
				else if (ft.IsArray && et.IsPrimitive) f.SetValue(c, System.Array.CreateInstance(et, 1));
				else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(ft));
				else if (ft == typeof(string)) f.SetValue(c, "");
			}
		}

		// ---------------------------------------------------------------- scenes, prefabs, resources

		private static string DataPath(string folder) { return Path.Combine(AppContext.BaseDirectory, folder); }

		private static List<string> SplitTop(string s)
		{
			List<string> parts = new List<string>();
			int depth = 0, from = 0;
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '(') depth++;
				else if (s[i] == ')') depth--;
				else if (s[i] == ',' && depth == 0) { parts.Add(s.Substring(from, i - from).Trim()); from = i + 1; }
			}
			parts.Add(s.Substring(from).Trim());
			return parts.Where(p => p.Length > 0).ToList();
		}

		/// <summary>Builds the lines' objects and components; returns the components made, in order.</summary>
		private static List<Component> Build(string[] lines, GameObject root, string source)
		{
			List<Component> made = new List<Component>();
			List<Component> lineComponents = new List<Component>();
			List<KeyValuePair<Component, Dictionary<string, string>>> given = new List<KeyValuePair<Component, Dictionary<string, string>>>();
			HashSet<GameObject> scene = new HashSet<GameObject>();
			Func<string, GameObject> resolve = p => p == "." ? root : MakePath(root, p, root != null && root.isAsset, scene);
			foreach (string raw in lines)
			{
				string line = raw.Trim();
				if (line.Length == 0 || line.StartsWith("#")) continue;
				bool inactive = line.StartsWith("-");
				if (inactive) line = line.Substring(1).Trim();
				int colon = line.IndexOf(':');
				string head = (colon < 0 ? line : line.Substring(0, colon)).Trim();
				string rest = colon < 0 ? "" : line.Substring(colon + 1);
				string[] words = head.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				GameObject go = resolve(words[0]);
				foreach (string word in words.Skip(1))
				{
					if (word.StartsWith("#")) go.tag = word.Substring(1);
					if (!word.StartsWith("@")) continue;
					float[] p = word.Substring(1).Split(',').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray();
					go.transform.localPosition = new Vector3(p[0], p[1], p.Length > 2 ? p[2] : 0);
				}
				if (inactive) go.activeSelfFlag = false;
				foreach (string comp in SplitTop(rest))
				{
					int paren = comp.IndexOf('(');
					string typeName = (paren < 0 ? comp : comp.Substring(0, paren)).Trim();
					Type type = FindType(typeName);
					if (type == null) { Debug.LogError(source + ": no component named " + typeName); continue; }
					Component c = Attach(go, type, false, 0, made, null);
					lineComponents.Add(c);
					Dictionary<string, string> args = new Dictionary<string, string>();
					if (paren >= 0)
						foreach (string a in SplitTop(comp.Substring(paren + 1, comp.LastIndexOf(')') - paren - 1)))
						{
							int eq = a.IndexOf('=');
							args[a.Substring(0, eq).Trim()] = a.Substring(eq + 1).Trim();
						}
					given.Add(new KeyValuePair<Component, Dictionary<string, string>>(c, args));
				}
			}
			foreach (KeyValuePair<Component, Dictionary<string, string>> g in given)
				Fill(g.Key, g.Value, lineComponents, 0, made, resolve);
			return made;
		}

		/// <summary>Loads the first scene and runs its first frame, before any input comes.</summary>
		public static void Start(string scene)
		{
			pendingLevel = scene;
			LoadLevelNow();
			Frame();
		}

		private static void LoadLevelNow()
		{
			string name = pendingLevel;
			pendingLevel = null;
			string file = Path.Combine(DataPath("Scenes"), name + ".scene");
			if (!File.Exists(file)) { Debug.LogError("Level '" + name + "' couldn't be loaded: no " + file); return; }
			foreach (GameObject go in Live().Where(o => o.transform.parentTransform == null && !o.dontDestroy)) DestroyGameObject(go);
			Application.levelName = name;
			List<Component> made = Build(File.ReadAllLines(file), null, name);
			foreach (Component c in made)
			{
				if (c.destroyed || !c.owner.activeInHierarchy) continue;
				Awake(c);
				Enable(c);
			}
			foreach (GameObject go in Live())
				foreach (Component c in go.components.ToArray())
					if (c.enabledCalled && !c.destroyed) Call(c, "OnLevelWasLoaded", 0);
			FlushDestroyed();
		}

		internal static Object LoadResource(string path)
		{
			Object found;
			if (resources.TryGetValue(path, out found) && !found.destroyed) return found;
			string dir = Path.GetDirectoryName(Path.Combine(DataPath("Resources"), path));
			string stem = Path.GetFileName(path);
			string file = Directory.Exists(dir) ? Directory.GetFiles(dir, stem + ".*").FirstOrDefault() : null;
			string ext = file == null ? "" : Path.GetExtension(file).ToLowerInvariant();
			if (ext == ".txt" || ext == ".xml")
			{
				TextAsset t = new TextAsset();
				t.content = File.ReadAllText(file);
				found = t;
			}
			else if (ext == ".wav")
			{
				byte[] b = File.ReadAllBytes(file);
				AudioClip a = new AudioClip();
				int bytesPerSecond = BitConverter.ToInt32(b, 28);
				a.clipLength = bytesPerSecond > 0 ? (b.Length - 44) / (float)bytesPerSecond : 0;
				found = a;
			}
			else if (ext == ".png")
			{
				byte[] b = File.ReadAllBytes(file);
				found = new Texture2D((b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19], (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23]);
			}
			else
			{
				// Any path that is not a .txt, .xml, .wav or .png file, a missing one included,
				// gives a placeholder game object asset, built from the file's lines when it is a
				// .prefab, so LoadResource never gives null, whereas Unity's Resources.Load
				// returns null for a missing path.
				GameObject go = new GameObject(stem, true, true);
				if (ext == ".prefab") Build(File.ReadAllLines(file), go, path);
				found = go;
			}
			found.name = stem;
			resources[path] = found;
			return found;
		}

		// ---------------------------------------------------------------- instantiate

		internal static Object Instantiate(Object original)
		{
			Component comp = original as Component;
			GameObject src = comp != null ? comp.owner : original as GameObject;
			// Anything other than a game object or component, such as a texture or a clip, comes
			// back as the same object rather than a copy, whereas Unity's Instantiate clones any
			// Object.
			if (src == null) return original;
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject clone = Clone(src, null, map);
			clone.name = src.name + "(Clone)";
			foreach (KeyValuePair<object, object> kv in map.ToArray())
				if (kv.Key is Component && !(kv.Key is Transform)) CopyFields((Component)kv.Key, (Component)kv.Value, map);
			if (clone.activeInHierarchy) Propagate(clone, true);
			return comp != null ? (Object)map[comp] : clone;
		}

		private static GameObject Clone(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			GameObject go = new GameObject(src.name, src.isPlaceholder, false);
			go.tag = src.tag;
			go.layer = src.layer;
			go.activeSelfFlag = src.activeSelfFlag;
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			if (parent != null) SetParent(go.transform, parent);
			map[src] = go;
			map[src.transform] = go.transform;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.owner = go;
				if (c is Behaviour) ((Behaviour)n).enabledFlag = ((Behaviour)c).enabledFlag;
				go.components.Add(n);
				map[c] = n;
			}
			foreach (Transform t in src.transform.children.ToArray()) Clone(t.owner, go.transform, map);
			return go;
		}

		private static object Remap(object v, Dictionary<object, object> map)
		{
			object m;
			if (v is Object) return map.TryGetValue(v, out m) ? m : v;
			if (v is System.Array && typeof(Object).IsAssignableFrom(v.GetType().GetElementType()))
			{
				System.Array a = (System.Array)((System.Array)v).Clone();
				for (int i = 0; i < a.Length; i++) a.SetValue(Remap(a.GetValue(i), map), i);
				return a;
			}
			if (v is IList && v.GetType().IsGenericType && typeof(Object).IsAssignableFrom(v.GetType().GetGenericArguments()[0]))
			{
				IList l = (IList)Activator.CreateInstance(v.GetType());
				foreach (object x in (IList)v) l.Add(Remap(x, map));
				return l;
			}
			// Values other than Objects and arrays or generic lists of them are passed on by
			// reference, so a clone shares its lists of numbers, other arrays and instances of
			// serializable classes with its source, whereas Unity's Instantiate copies them
			// deeply.
			return v;
		}

		private static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			foreach (FieldInfo f in Fields(from.GetType())) f.SetValue(to, Remap(f.GetValue(from), map));
		}

		// ---------------------------------------------------------------- the device and the screen

		/// <summary>Destroys everything and starts the clock again (for tests).</summary>
		public static void Reset()
		{
			foreach (GameObject go in Live().Where(o => o.transform.parentTransform == null)) DestroyGameObject(go);
			objects.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			resources.Clear();
			pendingLevel = null;
			clock = 0;
			Time.time = 0;
			Time.timeScale = 1;
			Time.fixedDeltaTime = 0.02f;
			Input.touching = false;
			Input.keyUp = KeyCode.None;
			Input.acceleration = new Vector3(0, 0, 0);
			Application.quitting = false;
			Application.levelName = "";
			PlayerPrefs.Forget();
		}

		/// <summary>Reads commands a line each until "quit", the game quits or the input ends.</summary>
		public static void Run(TextReader input, TextWriter output)
		{
			string line;
			while ((line = input.ReadLine()) != null)
				if (!Execute(line, output)) break;
			PlayerPrefs.Save();
		}

		private static void Frames(float seconds)
		{
			int n = (int)Math.Round(seconds / Time.frameTime);
			for (int i = 0; i < n && !Application.quitting; i++) Frame();
		}

		private static bool Receives(GameObject go, string message)
		{
			foreach (Component c in go.components)
			{
				if (c.destroyed || !(c is MonoBehaviour)) continue;
				UIEventListener l = c as UIEventListener;
				if (l != null ? l.Handles(message) : Message(c.GetType(), message) != null) return true;
			}
			return false;
		}

		private static GameObject Target(string name, string message)
		{
			return Live().Where(o => o.activeInHierarchy && PathMatches(o, name) && (message == null || Receives(o, message))).LastOrDefault();
		}

		private static object Argument(string text)
		{
			int i;
			float f;
			bool b;
			if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return i;
			if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) return f;
			if (bool.TryParse(text, out b)) return b;
			return text;
		}

		/// <summary>Carries out one command; false once the game is to end.</summary>
		public static bool Execute(string line, TextWriter output)
		{
			string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#")) return true;
			string cmd = w[0];
			CultureInfo ci = CultureInfo.InvariantCulture;
			try
			{
				switch (cmd)
				{
					case "click":
					case "press":
					case "release":
					case "drag":
						{
							string message = cmd == "click" ? "OnClick" : (cmd == "drag" ? "OnDrag" : "OnPress");
							GameObject go = Target(w[1], message);
							if (go == null) { output.WriteLine("nothing to " + cmd + " named " + w[1]); return true; }
							if (cmd == "click") go.SendMessage("OnClick");
							else if (cmd == "drag") go.SendMessage("OnDrag", new Vector2(float.Parse(w[2], ci), float.Parse(w[3], ci)));
							else go.SendMessage("OnPress", cmd == "press");
							Frame();
							break;
						}
					case "send":
						{
							GameObject go = Target(w[1], null);
							if (go == null) { output.WriteLine("no active object named " + w[1]); return true; }
							if (w.Length > 3) go.SendMessage(w[2], Argument(w[3])); else go.SendMessage(w[2]);
							Frame();
							break;
						}
					case "tap":
						Input.touching = true;
						Input.touch = new Touch { position = new Vector2(float.Parse(w[1], ci), float.Parse(w[2], ci)), phase = TouchPhase.Began };
						Frame();
						Input.touch.phase = TouchPhase.Ended;
						Frame();
						break;
					case "touch":
						{
							Vector2 p = new Vector2(float.Parse(w[1], ci), float.Parse(w[2], ci));
							if (Input.touching) Input.touch = new Touch { position = p, phase = TouchPhase.Moved };
							else Input.touch = new Touch { position = p, phase = TouchPhase.Began };
							Input.touching = true;
							Frame();
							break;
						}
					case "untouch":
						if (Input.touching) Input.touch.phase = TouchPhase.Ended;
						Frame();
						break;
					case "key":
						Input.keyUp = (KeyCode)Enum.Parse(typeof(KeyCode), w[1], true);
						Frame();
						break;
					case "tilt":
						Input.acceleration = new Vector3(float.Parse(w[1], ci), 0, 0);
						Frame();
						break;
					case "load":
						Application.LoadLevel(w[1]);
						Frame();
						break;
					case "wait":
						Frames(float.Parse(w[1], ci));
						break;
					case "show":
						output.Write(Screenshot());
						break;
					case "prefs":
						output.Write(PlayerPrefs.Dump());
						break;
					case "quit":
						return false;
					default:
						output.WriteLine("unknown command: " + cmd);
						break;
				}
			}
			catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
			{
				output.WriteLine("bad command: " + line.Trim());
			}
			output.Flush();
			return !Application.quitting;
		}

		/// <summary>A bar moved off the 480 pixels high screen, as hidden bars are.</summary>
		private static bool OffScreen(GameObject go)
		{
			float y = 0;
			for (Transform t = go.transform; t != null; t = t.parentTransform) y += t.localPosition.y;
			return Math.Abs(y) > 300;
		}

		/// <summary>The screen: the scene, the child scene, then each active label, sprite (and how much of
		/// it is filled, when not all) and slider.</summary>
		public static string Screenshot()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("scene: ").Append(Application.loadedLevelName).Append('\n');
			object child = childScene();
			if (child is Enum) child = child.GetType().GetFields(BindingFlags.Public | BindingFlags.Static).First(f => f.GetValue(null).Equals(child)).Name;
			sb.Append("child: ").Append(child).Append('\n');
			foreach (GameObject root in Live().Where(o => o.transform.parentTransform == null && o.activeInHierarchy))
				foreach (GameObject go in Subtree(root, true))
					foreach (Component c in go.components)
					{
						if (OffScreen(go)) break;
						if (c.destroyed || (c is Behaviour && !((Behaviour)c).enabledFlag)) continue;
						if (c is UILabel) sb.Append("label  ").Append(go.path).Append(": ").Append(((UILabel)c).text).Append('\n');
						else if (c is UISprite)
						{
							UISprite sprite = (UISprite)c;
							sb.Append("sprite ").Append(go.path).Append(": ").Append(sprite.spriteName);
							if (sprite.fillAmount < 1) sb.Append(" (filled ").Append(sprite.fillAmount.ToString("0.##", CultureInfo.InvariantCulture)).Append(')');
							sb.Append('\n');
						}
						else if (c is UISlider) sb.Append("slider ").Append(go.path).Append(": ").Append(((UISlider)c).sliderValue.ToString("0.###", CultureInfo.InvariantCulture)).Append('\n');
					}
			return sb.ToString();
		}
	}
}
