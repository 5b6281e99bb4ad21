// Drives the Unity stand-in; this class is not Unity API. The example and the tests use it to play
// the engine's part: it holds the scene's objects, builds a scene by name, makes prefabs that stay
// outside the scene, steps frames (physics, Start, Update, Invoke, coroutines, destruction, scene
// loads), sends mouse input to an object, and hands what a player would see or hear to Listener.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;

namespace StandIn
{
	public static class Host
	{
		public const float FrameStep = 1f / 60f;
		public static double Now { get; private set; }
		public static string SceneName { get; private set; }
		public static bool Quitting { get; internal set; }
		public static string PrefsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "counting-game", "prefs.txt");
		public static TextWriter DebugOut = Console.Error;
		public static Action<string> Listener;
		// Exceptions thrown by the scripts: logged and kept, and the frame goes on, as in Unity.
		public static readonly List<string> Errors = new List<string>();

		class Pending { public MonoBehaviour owner; public string method; public IEnumerator routine; public double due; public long frame; public bool endOfFrame; }

		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Component> toWake = new List<Component>();
		static readonly List<Pending> invokes = new List<Pending>(), routines = new List<Pending>();
		static readonly List<KeyValuePair<GameObject, double>> toDestroy = new List<KeyValuePair<GameObject, double>>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static string sceneToLoad;
		static int quiet;
		static long frame;
		static bool inFrame;

		// What the scene builder or a copy sets up is not reported, only what changes afterwards.
		public static void Report(string line) { if (quiet == 0) Listener?.Invoke(line); }

		public static void AddScene(string name, Action build) { scenes[name] = build; }

		// Keeps an object and its children out of the scene: only its copies run.
		public static GameObject Prefab(GameObject go) { go.prefab = true; return go; }

		// The objects of the scene, in the order they were made, prefabs left out.
		public static IEnumerable<GameObject> Live() { return objects.Where(go => !go.destroyed && !go.transform.root.gameObject.prefab).ToList(); }

		// NAME, Parent/Child, or either with #N for the N-th of that name.
		public static GameObject Find(string path)
		{
			string[] parts = path.Split('#');
			int n = parts.Length > 1 && int.TryParse(parts[1], out int i) ? i : 1;
			string[] names = parts[0].Split('/');
			return Live().Where(go =>
			{
				Transform t = go.transform;
				for (int k = names.Length - 1; k >= 0; k--, t = t.parent)
					if (t == null || t.name != names[k]) return false;
				return true;
			}).ElementAtOrDefault(n - 1);
		}

		public static void Reset()
		{
			foreach (GameObject go in objects.ToList()) Remove(go, false);
			objects.Clear(); toWake.Clear(); invokes.Clear(); routines.Clear(); toDestroy.Clear(); touching.Clear();
			Now = 0; frame = 0; sceneToLoad = SceneName = null; Quitting = false; Errors.Clear();
			Input.mousePosition = Vector3.zero;
		}

		internal static void LoadScene(string name)
		{
			sceneToLoad = name;
			// Outside a frame the scene is built at once. During a frame it is built after that
			// frame's destruction. Unity loads it in the next frame either way.
			if (!inFrame) LoadPending();
		}

		static void LoadPending()
		{
			string name = sceneToLoad;
			sceneToLoad = null;
			if (!scenes.TryGetValue(name, out Action build))
			{
				Fail("SceneManager.LoadScene", new ArgumentException("no scene named " + name));
				return;
			}
			foreach (GameObject go in objects.Where(go => go.transform.parent == null && !go.kept).ToList()) Remove(go, false);
			quiet++;
			try { build(); } finally { quiet--; }
			SceneName = name;
			Report("scene " + name);
			List<Component> woken = toWake.ToList();
			toWake.Clear();
			foreach (Component c in woken) WakeNow(c);
			// What a scene's Awake destroys goes before that scene's first frame: it never starts.
			RemoveDue();
		}

		internal static void Register(GameObject go)
		{
			objects.Add(go);
			Report("made " + go.name);
		}

		internal static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToList())
				foreach (GameObject inner in Tree(child.gameObject)) yield return inner;
		}

		internal static void Wake(Component c)
		{
			if (quiet > 0) toWake.Add(c);
			else WakeNow(c);
		}

		static void WakeNow(Component c)
		{
			if (!(c is MonoBehaviour mb) || mb.awoken || c.destroyed || c.gameObject.transform.root.gameObject.prefab || !c.gameObject.activeInHierarchy) return;
			mb.awoken = true;
			Send(mb, "Awake");
			if (mb.enabled) Send(mb, "OnEnable");
		}

		// Unity's Instantiate: copies the object with its children and components, and points
		// references that led inside the original at the copy's own parts.
		internal static UnityEngine.Object Copy(UnityEngine.Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<UnityEngine.Object, UnityEngine.Object>(ReferenceEqualityComparer.Instance);
			quiet++;
			GameObject copy;
			try { copy = CopyTree(source, null, map); } finally { quiet--; }
			copy.name = source.name + "(Clone)";
			copy.transform.position = position ?? source.transform.position;
			copy.transform.rotation = rotation ?? source.transform.rotation;
			foreach (var pair in map)
				if (pair.Key is Component c && !(c is Transform)) CopyFields(c, pair.Value, map);
			Report("made " + copy.name);
			foreach (GameObject go in Tree(copy)) foreach (Component c in go.components.ToList()) WakeNow(c);
			return map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<UnityEngine.Object, UnityEngine.Object> map)
		{
			Transform from = source.transform;
			GameObject go = new GameObject(source.name, from is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes);
			go.tag = source.tag;
			go.active = source.active;
			go.transform.SetParent(parent);
			go.transform.localPosition = from.localPosition;
			go.transform.localScale = from.localScale;
			if (from is RectTransform rect) ((RectTransform)go.transform).sizeDelta = rect.sizeDelta;
			map[source] = go;
			map[from] = go.transform;
			foreach (Component c in source.components)
				if (!(c is Transform)) map[c] = go.Attach(c.GetType());
			foreach (Transform child in from.children) CopyTree(child.gameObject, go.transform, map);
			return go;
		}

		// Stand-in components keep all their state; scripts keep their public fields, as Unity
		// serializes them.
		static void CopyFields(object from, object to, Dictionary<UnityEngine.Object, UnityEngine.Object> map)
		{
			for (Type t = from.GetType(); t != typeof(UnityEngine.Object); t = t.BaseType)
			{
				bool ours = t.Assembly == typeof(Host).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// A copy gets every public field of a script and no private one, whatever the
					// attributes. Unity also copies private fields marked SerializeField and skips
					// public ones marked NonSerialized.
					if ((!ours && !f.IsPublic) || f.Name == "owner" || f.Name == "awoken" || f.Name == "started") continue;
					object value = f.GetValue(from);
					if (value is UnityEngine.Object o && map.TryGetValue(o, out UnityEngine.Object inside)) value = inside;
					else if (value is UnityEngine.Object[] array)
					{
						Array copied = (Array)array.Clone();
						for (int i = 0; i < array.Length; i++)
							if (array[i] is object item && map.TryGetValue((UnityEngine.Object)item, out UnityEngine.Object mapped)) copied.SetValue(mapped, i);
						value = copied;
					}
					f.SetValue(to, value);
				}
			}
		}

		internal static void Destroy(GameObject go, float seconds)
		{
			if (go is object) toDestroy.Add(new KeyValuePair<GameObject, double>(go, Now + seconds));
		}

		static void Remove(GameObject go, bool report)
		{
			if (go.destroyed) return;
			foreach (GameObject inner in Tree(go).ToList())
			{
				inner.destroyed = true;
				// Nothing is sent to the removed scripts here. Unity, by contrast, calls OnDisable
				// and OnDestroy on scripts that were awake.
				foreach (Component c in inner.components) c.destroyed = true;
				objects.Remove(inner);
			}
			go.transform.parent?.children.Remove(go.transform);
			if (report) Report("destroyed " + go.name);
		}

		internal static void Later(MonoBehaviour owner, string method, float seconds)
		{
			invokes.Add(new Pending { owner = owner, method = method, due = Now + seconds });
		}

		internal static bool Waiting(MonoBehaviour owner, string method) { return invokes.Any(p => p.owner == owner && p.method == method); }

		internal static void Cancel(MonoBehaviour owner, string method) { invokes.RemoveAll(p => p.owner == owner && p.method == method); }

		internal static Coroutine Run(MonoBehaviour owner, IEnumerator routine)
		{
			Advance(new Pending { owner = owner, routine = routine });
			return new Coroutine();
		}

		// Runs a coroutine to its next yield and notes what it waits for.
		static void Advance(Pending p)
		{
			routines.Remove(p);
			bool more;
			try { more = p.routine.MoveNext(); }
			catch (Exception e) { Fail(p.owner.GetType().Name + " coroutine", e); return; }
			if (!more) return;
			object wait = p.routine.Current;
			p.frame = frame;
			p.endOfFrame = wait is WaitForEndOfFrame;
			p.due = wait is WaitForSeconds w ? Now + w.seconds : Now;
			routines.Add(p);
		}

		// Calls a message or method by name, whatever its access.
		internal static object Send(MonoBehaviour mb, string method, params object[] args)
		{
			var key = (mb.GetType(), method, args.Length);
			if (!methods.TryGetValue(key, out MethodInfo m))
			{
				for (Type t = mb.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
				methods[key] = m;
			}
			if (m == null) return null;
			try { return m.Invoke(mb, args); }
			catch (TargetInvocationException e) { Fail(mb.GetType().Name + "." + method, e.InnerException); return null; }
		}

		static void Fail(string where, Exception e)
		{
			Errors.Add(where + ": " + e.Message);
			DebugOut.WriteLine("exception in " + where + ": " + e);
		}

		static bool Runs(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.awoken && mb.gameObject.activeInHierarchy; }

		/// <summary>
		/// Every frame is exactly 1/60 s, unlike Unity's varying deltaTime. Wait(1) steps
		/// Ceiling(60 - 0.001) = 60 frames, and Wait(0.02) steps 2.
		/// </summary>
		public static void Wait(float seconds) { Step((int)Math.Ceiling(seconds / FrameStep - 0.001)); }

		public static void Step(int frames = 1)
		{
			for (int n = 0; n < frames; n++)
			{
				inFrame = true;
				frame++;
				Now += FrameStep;
				Physics();
				List<MonoBehaviour> scripts = Live().Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>()).Where(Runs).ToList();
				foreach (MonoBehaviour mb in scripts)
					if (!mb.started && Runs(mb)) { mb.started = true; Send(mb, "Start"); }
				foreach (MonoBehaviour mb in scripts)
					if (Runs(mb)) Send(mb, "Update");
				foreach (Pending p in invokes.Where(p => p.due <= Now + 1e-6).OrderBy(p => p.due).ToList())
				{
					invokes.Remove(p);
					if (!p.owner.destroyed) Send(p.owner, p.method);
				}
				Resume(false);
				Resume(true);
				inFrame = false;
				RemoveDue();
				if (sceneToLoad != null) LoadPending();
			}
		}

		static void RemoveDue()
		{
			foreach (var pair in toDestroy.Where(p => p.Value <= Now + 1e-6).ToList())
			{
				toDestroy.Remove(pair);
				Remove(pair.Key, true);
			}
		}

		static void Resume(bool endOfFrame)
		{
			foreach (Pending p in routines.Where(p => p.endOfFrame == endOfFrame).ToList())
			{
				if (p.owner.destroyed) routines.Remove(p);
				else if (p.owner.gameObject.activeInHierarchy && (endOfFrame || p.frame < frame) && p.due <= Now + 1e-6) Advance(p);
			}
		}

		// Two colliders that begin to overlap each get OnTriggerEnter2D with the other's collider.
		static void Physics()
		{
			List<Collider2D> colliders = Live().Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider2D a = colliders[i], b = colliders[j];
					if (a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null) continue;
					Vector3 d = a.transform.position - b.transform.position;
					// Overlap is a box test on object positions, and OnTriggerEnter2D is sent
					// without regard to isTrigger. No OnTriggerStay2D or OnTriggerExit2D is ever
					// sent, unlike Unity.
					if (Math.Abs(d.x) >= (a.size.x + b.size.x) / 2 || Math.Abs(d.y) >= (a.size.y + b.size.y) / 2) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					Tell(a.gameObject, "OnTriggerEnter2D", b);
					Tell(b.gameObject, "OnTriggerEnter2D", a);
				}
			touching = now;
		}

		static void Tell(GameObject go, string message, params object[] args)
		{
			foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
				if (Runs(mb)) Send(mb, message, args);
		}

		static void Point(GameObject go) { Input.mousePosition = Camera.main.WorldToScreenPoint(go.transform.position); }

		public static void Press(GameObject go) { Point(go); Tell(go, "OnMouseDown"); }
		public static void Release(GameObject go) { Tell(go, "OnMouseUp"); }
		public static void Hover(GameObject go) { Point(go); Tell(go, "OnMouseEnter"); }
		public static void Leave(GameObject go) { Tell(go, "OnMouseExit"); }

		public static void Click(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			Press(go);
			Release(go);
			// Clicks go straight to every IPointerClickHandler on the object, with no EventSystem,
			// raycast or blocking object in between, and OnMouseUpAsButton is never sent, unlike
			// Unity.
			foreach (IPointerClickHandler handler in go.GetComponents<IPointerClickHandler>())
			{
				try { handler.OnPointerClick(new PointerEventData()); }
				catch (Exception e) { Fail(handler.GetType().Name + ".OnPointerClick", e); }
			}
		}

		// Presses the object, moves the mouse onto the target over a few frames, and releases.
		public static void Drag(GameObject go, GameObject target, int frames = 5)
		{
			Press(go);
			Vector3 from = Input.mousePosition, to = Camera.main.WorldToScreenPoint(target.transform.position);
			for (int i = 1; i <= frames; i++)
			{
				Input.mousePosition = from + (to - from) * ((float)i / frames);
				Step();
				Tell(go, "OnMouseDrag");
			}
			Step();
			Release(go);
		}
	}
}
