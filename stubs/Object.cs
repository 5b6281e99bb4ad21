// Stand-in for Unity: a plain replacement for the engine's object model, not Unity itself.
// It covers Object (with Unity's null test for destroyed objects), GameObject, Component,
// Behaviour, MonoBehaviour (Invoke, coroutines), Transform and RectTransform, the yield
// instructions and the attributes that the scripts use. StandIn.Host runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object equals null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !(o == null); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
		/// <summary>
		/// Gives the bare name, unlike Unity, which appends the type in brackets.
		/// </summary>
		public override string ToString() { return name; }

		public static Object Instantiate(Object original) { return Host.Copy(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Host.Copy(original, position, rotation); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Host.Copy(original, null, null); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Host.Copy(original, position, rotation); }
		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		// The scripts destroy whole GameObjects only.
		public static void Destroy(Object obj, float t) { Host.Destroy(obj as GameObject, t); }
		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			go.transform.root.gameObject.kept = true;
		}
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(Type type) { return Host.Live().SelectMany(go => go.components).FirstOrDefault(c => type.IsInstanceOfType(c) && c.gameObject.activeInHierarchy); }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true, kept, prefab;
		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = (Transform)Attach(components.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
			Host.Register(this);
			foreach (Type type in components)
				if (!typeof(Transform).IsAssignableFrom(type)) AddComponent(type);
		}

		internal Component Attach(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type, true);
			component.owner = this;
			components.Add(component);
			return component;
		}

		public Component AddComponent(Type type)
		{
			Component component = Attach(type);
			Host.Wake(component);
			return component;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public void SetActive(bool value)
		{
			if (active == value) return;
			// Deactivating only clears the flag: no OnDisable is sent, unlike Unity.
			active = value;
			if (value) foreach (GameObject go in Host.Tree(this)) foreach (Component c in go.components) Host.Wake(c);
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>() { return Host.Tree(this).SelectMany(go => go.components.OfType<T>()).ToArray(); }

		public static GameObject FindWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
		/// <summary>
		/// An undefined tag gives an empty array here (and null from FindWithTag), unlike Unity,
		/// which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Host.Live().Where(go => go.tag == tag && go.activeInHierarchy).ToArray(); }
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public T[] GetComponents<T>() { return owner.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field in this stub: setting it sends no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time) { Host.Later(this, methodName, time); }
		public bool IsInvoking(string methodName) { return Host.Waiting(this, methodName); }
		public void CancelInvoke(string methodName) { Host.Cancel(this, methodName); }
		public Coroutine StartCoroutine(IEnumerator routine) { return Host.Run(this, routine); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine((IEnumerator)Host.Send(this, methodName)); }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		// Positions add up along the parents; rotation and scale do not carry to children here.
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		public Transform parent { get { return parentTransform; } set { SetParent(value); } }
		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		// Keeps the world position, as Unity's SetParent(parent) does.
		public void SetParent(Transform value)
		{
			Vector3 world = position;
			parentTransform?.children.Remove(this);
			parentTransform = value;
			value?.children.Add(this);
			position = world;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
		/// <summary>
		/// Only the x and y of localPosition here, with no anchors or pivot, whereas in Unity it is
		/// measured from the anchor reference point.
		/// </summary>
		public Vector2 anchoredPosition
		{
			get { return localPosition; }
			set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
		}
	}

	public sealed class Coroutine { }
	public class YieldInstruction { }
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored and nothing is added, unlike Unity, where adding the script also
		/// adds the required component.
		/// </summary>
		public RequireComponent(Type type) { }
	}

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class ContextMenu : Attribute
	{
		public ContextMenu(string itemName) { }
	}
}
