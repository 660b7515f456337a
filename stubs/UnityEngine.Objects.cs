// Stand-in for Unity's object model (UnityEngine): Object, GameObject, Component, Transform,
// Behaviour and MonoBehaviour. Objects compare equal to null once destroyed and convert to bool, as
// in Unity. Lifecycle calls (Awake, OnEnable, Start, ...) and coroutines are driven by Headless
// (UnityEngine.Runtime.cs). Placeholders stand for scene content and art: on a placeholder, a
// missing child or component is made when it is asked for.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		private string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool an = (object)a == null || a.destroyed;
			bool bn = (object)b == null || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return o != null; }

		public override bool Equals(object o) { return ReferenceEquals(this, o) || (o == null && destroyed); }

		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object o) { Headless.DestroyLater(o); }

		public static void DestroyObject(Object o) { Headless.DestroyLater(o); }

		public static void DestroyImmediate(Object o) { Headless.DestroyNow(o); }

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o is Component ? ((Component)o).gameObject : o as GameObject;
			if (go != null) go.transform.root.gameObject.dontDestroy = true;
		}

		public static Object Instantiate(Object original) { return Headless.Instantiate(original); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object o = Headless.Instantiate(original);
			GameObject go = o as GameObject;
			// Only a game object clone is moved; cloning a component leaves its object where the
			// source's was, whereas Unity places the clone at the given position and rotation.
			if (go != null)
			{
				go.transform.position = position;
				go.transform.rotation = rotation;
			}
			return o;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal Transform transformComponent;
		internal bool activeSelfFlag = true;
		internal bool isPlaceholder;
		internal bool isAsset;
		internal bool dontDestroy;
		internal long order;
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, false, false) { }

		internal GameObject(string name, bool placeholder, bool asset)
		{
			this.name = name;
			isPlaceholder = placeholder;
			isAsset = asset;
			transformComponent = new Transform();
			transformComponent.owner = this;
			components.Add(transformComponent);
			Headless.Register(this);
		}

		public Transform transform { get { return transformComponent; } }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return activeSelfFlag; } }

		public bool activeInHierarchy
		{
			get
			{
				if (destroyed || isAsset) return false;
				for (Transform t = transformComponent; t != null; t = t.parentTransform)
					if (!t.owner.activeSelfFlag) return false;
				return true;
			}
		}

		/// <summary>Unity 4: reading gives activeInHierarchy, setting is SetActive.</summary>
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value) { Headless.SetActive(this, value); }

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			// On a placeholder, a missing component of any concrete Component type is added, woken
			// if the object is active, and returned, so renderer, camera and audio never give null
			// there, whereas Unity's GetComponent returns null.
			if (isPlaceholder && !destroyed && !type.IsAbstract && typeof(Component).IsAssignableFrom(type))
				return Headless.AddComponent(this, type, true);
			return null;
		}

		public Component GetComponent(string type)
		{
			Type t = Headless.FindType(type);
			return t == null ? null : GetComponent(t);
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> list = new List<T>();
			foreach (Component c in components)
				if (!c.destroyed && c is T) list.Add((T)c);
			return list.ToArray();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type) { return Headless.AddComponent(this, type, false); }

		public Component AddComponent(string type)
		{
			Type t = Headless.FindType(type);
			if (t == null)
			{
				Debug.LogError("AddComponent: no component named " + type);
				return null;
			}
			return AddComponent(t);
		}

		public void SendMessage(string methodName) { Headless.SendMessage(this, methodName, null, false); }

		public void SendMessage(string methodName, object value) { Headless.SendMessage(this, methodName, value, true); }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public Camera camera { get { return GetComponent<Camera>(); } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		/// <summary>
		/// When no live object matches the name or path, placeholder objects are made along it and
		/// the last is returned, whereas Unity's Find returns null; a match that is only inactive
		/// still gives null.
		/// </summary>
		public static GameObject Find(string name) { return Headless.Find(name); }

		public static GameObject FindWithTag(string tag) { return Headless.FindWithTag(tag); }

		/// <summary>The path from the root, as "UI/Camera/Top".</summary>
		public string path
		{
			get { return transformComponent.parentTransform == null ? name : transformComponent.parentTransform.gameObject.path + "/" + name; }
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		internal bool awoken, started, enabledCalled;

		public GameObject gameObject { get { return owner; } }

		public Transform transform { get { return owner.transformComponent; } }

		public override string name { get { return owner.name; } set { owner.name = value; } }

		public string tag { get { return owner.tag; } set { owner.tag = value; } }

		/// <summary>Unity 4: the active state of the component's game object.</summary>
		public bool active { get { return owner.active; } set { owner.active = value; } }

		public Renderer renderer { get { return owner.renderer; } }

		public Camera camera { get { return owner.camera; } }

		public AudioSource audio { get { return owner.audio; } }

		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }

		public Component GetComponent(Type type) { return owner.GetComponent(type); }

		public Component GetComponent(string type) { return owner.GetComponent(type); }

		public void SendMessage(string methodName) { owner.SendMessage(methodName); }

		public void SendMessage(string methodName, object value) { owner.SendMessage(methodName, value); }
	}

	public class Behaviour : Component
	{
		internal bool enabledFlag = true;

		public bool enabled
		{
			get { return enabledFlag; }
			set
			{
				if (enabledFlag == value) return;
				enabledFlag = value;
				Headless.EnabledChanged(this);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) { return Headless.StartCoroutine(this, routine); }

		/// <summary>Starts the named method; one that does not return an IEnumerator is just called.</summary>
		public Coroutine StartCoroutine(string methodName) { return Headless.StartCoroutine(this, methodName); }

		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				// World position and rotation are kept across the change, but local scale is not
				// adjusted, so the lossy scale follows the new parent's; Unity's parent setter
				// keeps world scale as well, as far as it can.
				Headless.SetParent(this, value);
				position = p;
				rotation = r;
			}
		}

		public Transform root { get { Transform t = this; while (t.parentTransform != null) t = t.parentTransform; return t; } }

		public Vector3 lossyScale
		{
			get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, localPosition); }
			set
			{
				if (parentTransform == null) { localPosition = value; return; }
				Vector3 d = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
				Vector3 s = parentTransform.lossyScale;
				localPosition = new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
			}
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }

		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

		public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }

		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 d = worldPosition - position;
			if (d.magnitude > 1e-5f) rotation = Quaternion.LookRotation(d, worldUp);
		}

		public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }

		/// <summary>
		/// Under a placeholder, a child missing from the path is made, along with any missing
		/// parents, as placeholders, whereas Unity's Transform.Find returns null.
		/// </summary>
		public Transform Find(string path) { return Headless.FindChild(this, path); }

		public Transform FindChild(string path) { return Headless.FindChild(this, path); }

		public IEnumerator GetEnumerator() { return new List<Transform>(children).GetEnumerator(); }
	}

	public class Coroutine : YieldInstruction
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal bool done;
		internal Coroutine waitingFor;
		internal float resumeTime;
		internal long startFrame;
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class ContextMenu : Attribute { public ContextMenu(string name) { } }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }
}
