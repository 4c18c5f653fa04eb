// Stand-in for the Unity player loop: the host (the example or a test) plays Unity's part with these calls.
// It builds objects, feeds mouse and key input, runs frames and reads what the scripts asked of the engine.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		internal class Coroutine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public float resumeAt;

			public bool Step()
			{
				if (!routine.MoveNext()) return false;
				// Anything yielded other than WaitForSeconds, including a nested coroutine,
				// resumes on the next frame here, whereas Unity waits for a yielded coroutine to
				// finish first.
				resumeAt = Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0);
				return true;
			}
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroying = new List<Object>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly HashSet<(int, int)> touching = new HashSet<(int, int)>();
		internal static int made;
		internal static int levelToLoad = -1;
		internal static bool mouseHeld, mouseDown, mouseUp;
		internal static Vector3 mousePosition;
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		/// <summary>What Application.Quit was asked, the labels GUI.Label drew in the last frame, and the calls the Android bridge received.</summary>
		public static bool quitAsked;
		public static readonly List<string> labels = new List<string>();
		public static readonly List<string> androidCalls = new List<string>();

		public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }

		public static void Press(float x, float y) { mousePosition = new Vector3(x, y, 0); mouseHeld = mouseDown = true; }
		public static void Move(float x, float y) { mousePosition = new Vector3(x, y, 0); }
		public static void Release(float x, float y) { mousePosition = new Vector3(x, y, 0); mouseHeld = false; mouseUp = true; }
		public static void PressKey(KeyCode key) { keysDown.Add(key); }

		public static void Frames(int count) { for (int i = 0; i < count; i++) Frame(); }

		public static void Frame()
		{
			List<MonoBehaviour> running = Running();
			foreach (MonoBehaviour b in running.Where(b => !b.started && Runs(b))) { b.started = true; b.Send("Start"); }
			foreach (MonoBehaviour b in running.Where(b => b.started)) if (Runs(b)) b.Send("Update");
			foreach (Coroutine c in coroutines.ToList())
				if (!c.owner) coroutines.Remove(c);
				else if (c.owner.gameObject.activeInHierarchy && Time.time >= c.resumeAt && !c.Step()) coroutines.Remove(c);
			// Trigger messages go out after Update and the coroutines in this stub, while Unity
			// runs its physics step, which sends them, before Update.
			Triggers();
			labels.Clear();
			foreach (MonoBehaviour b in Running()) if (Runs(b)) b.Send("OnGUI");
			foreach (Object o in destroying.ToList()) Remove(o);
			destroying.Clear();
			if (levelToLoad >= 0)
			{
				levelToLoad = -1;
				foreach (GameObject o in objects.Where(o => o.transform.parent == null && !o.keepOnLoad).ToList()) Remove(o);
			}
			mouseDown = mouseUp = false;
			keysDown.Clear();
			Time.time += Time.deltaTime;
		}

		/// <summary>Destroys every object and forgets all input, time, saved preferences and records.</summary>
		public static void Clear()
		{
			foreach (GameObject o in objects) MarkDestroyed(o);
			objects.Clear(); destroying.Clear(); coroutines.Clear(); touching.Clear(); keysDown.Clear();
			labels.Clear(); androidCalls.Clear(); PlayerPrefs.values.Clear();
			mouseHeld = mouseDown = mouseUp = quitAsked = false;
			levelToLoad = -1;
			Application.loadedLevel = 0;
			Time.time = 0;
			Social.Active = null;
		}

		internal static IEnumerable<GameObject> Tree(GameObject root)
		{
			return new[] { root }.Concat(root.transform.children.ToList().SelectMany(c => Tree(c.gameObject)));
		}

		internal static void Wake(GameObject root)
		{
			foreach (GameObject o in Tree(root).ToList())
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList()) Wake(b);
		}

		// Awake the first time, then OnEnable, once the object is active in the hierarchy.
		internal static void Wake(MonoBehaviour b)
		{
			if (!b.gameObject.activeInHierarchy) return;
			if (!b.awoken) { b.awoken = true; b.Send("Awake"); }
			if (b.enabled && !b.enabledSent) { b.enabledSent = true; b.Send("OnEnable"); }
		}

		internal static void Disable(GameObject o)
		{
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().Where(b => b.enabledSent).ToList()) { b.enabledSent = false; b.Send("OnDisable"); }
		}

		static bool Runs(MonoBehaviour b) { return b && b.enabled && b.gameObject.activeInHierarchy; }

		static List<MonoBehaviour> Running()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
		}

		static void Remove(Object target)
		{
			if (target is Component component)
			{
				component.gameObject.components.Remove(component);
				component.destroyed = true;
				return;
			}
			var root = (GameObject)target;
			if (root.destroyed) return;
			List<GameObject> tree = Tree(root).ToList();
			foreach (GameObject o in tree.Where(o => o.activeInHierarchy).ToList()) Disable(o);
			root.transform.parent = null;
			foreach (GameObject o in tree)
			{
				MarkDestroyed(o);
				objects.Remove(o);
			}
		}

		static void MarkDestroyed(GameObject o)
		{
			o.destroyed = true;
			foreach (Component c in o.components) c.destroyed = true;
		}

		// Sends OnTriggerExit2D / OnTriggerEnter2D where two active colliders stop or start overlapping.
		static void Triggers()
		{
			List<Collider2D> colliders = Physics2D.Active().ToList();
			var now = new HashSet<(int, int)>();
			var byOrder = colliders.ToDictionary(c => c.order);
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (colliders[i].gameObject != colliders[j].gameObject && colliders[i].bounds.Intersects(colliders[j].bounds))
						now.Add((colliders[i].order, colliders[j].order));
			foreach ((int a, int b) in touching.Except(now).ToList()) Touch("OnTriggerExit2D", byOrder, a, b);
			foreach ((int a, int b) in now.Except(touching).ToList()) Touch("OnTriggerEnter2D", byOrder, a, b);
			touching.Clear();
			touching.UnionWith(now);
		}

		static void Touch(string message, Dictionary<int, Collider2D> byOrder, int a, int b)
		{
			if (!byOrder.TryGetValue(a, out Collider2D first) || !byOrder.TryGetValue(b, out Collider2D second)) return;
			first.gameObject.SendMessage(message, second);
			second.gameObject.SendMessage(message, first);
		}
	}
}
