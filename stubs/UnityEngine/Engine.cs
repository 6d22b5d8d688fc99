// Stand-in for the Unity engine's player loop: the loaded scene's objects, scene loading by the
// builders that the example registers, and one frame step (physics, triggers, Start, Update,
// coroutines, then a requested scene load).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string pendingScene;
		static List<GameObject> live = new List<GameObject>();
		static bool building;
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		internal static void Add(GameObject go)
		{
			live.Add(go);
		}

		internal static GameObject[] Live()
		{
			return live.ToArray();
		}

		// Takes an object out of the scene, as a prefab the scene does not run.
		public static GameObject Prefab(GameObject go)
		{
			foreach (Transform child in go.transform.children)
				Prefab(child.gameObject);
			live.Remove(go);
			return go;
		}

		internal static void Remove(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray())
				Remove(child.gameObject);
			StopCoroutines(go);
			foreach (Component component in go.components)
				component.destroyed = true;
			go.destroyed = true;
			live.Remove(go);
		}

		internal static void StopCoroutines(GameObject go)
		{
			foreach (Component component in go.components)
			{
				if (component is MonoBehaviour)
					((MonoBehaviour)component).coroutines.Clear();
			}
			foreach (Transform child in go.transform.children)
				StopCoroutines(child.gameObject);
		}

		// Awake for what has become active, once the scene being built is complete.
		internal static void Wake(GameObject go)
		{
			if (building || !live.Contains(go) || !go.activeInHierarchy)
				return;
			foreach (Component component in go.components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null && !behaviour.awoken)
				{
					behaviour.awoken = true;
					behaviour.Call("Awake");
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
				Wake(child.gameObject);
		}

		// Replaces the loaded scene, keeping what DontDestroyOnLoad marked.
		public static void Load(Action builder)
		{
			foreach (GameObject go in Live())
			{
				if ((object)go.transform.parent == null && !go.keepOnLoad)
					Remove(go);
			}
			touching.Clear();
			pendingScene = null;
			building = true;
			builder();
			building = false;
			foreach (GameObject go in Live())
			{
				if ((object)go.transform.parent == null)
					Wake(go);
			}
		}

		public static void Step(float seconds = 1f / 60f)
		{
			Time.frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			// Physics advances once per Step by the whole frame's delta, unlike Unity, which steps
			// 2D physics at a fixed interval that need not match frames.
			foreach (GameObject go in Live())
			{
				Rigidbody2D body = go.GetComponent<Rigidbody2D>();
				if (go.activeInHierarchy && body != null)
					body.Simulate(Time.deltaTime);
			}
			Triggers();
			Each(b =>
			{
				if (!b.started)
				{
					b.started = true;
					b.Call("Start");
				}
			});
			Each(b => b.Call("Update"));
			Each(b =>
			{
				foreach (Coroutine coroutine in b.coroutines.ToArray())
				{
					// Any yielded value other than WaitForSeconds resumes next frame, whereas
					// Unity, when given a nested coroutine, waits for it to finish.
					if (b.coroutines.Contains(coroutine) && coroutine.Ready && !coroutine.Advance())
						b.coroutines.Remove(coroutine);
				}
			});
			if (pendingScene != null)
			{
				Action builder = scenes[pendingScene];
				pendingScene = null;
				Load(builder);
			}
		}

		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds - 0.0001f; t += 1f / 60f)
				Step();
		}

		static void Each(Action<MonoBehaviour> message)
		{
			foreach (GameObject go in Live())
			{
				foreach (Component component in go.components.ToArray())
				{
					MonoBehaviour behaviour = component as MonoBehaviour;
					if (behaviour != null && behaviour.enabled && go.activeInHierarchy && !behaviour.destroyed)
						message(behaviour);
				}
			}
		}

		// OnTriggerEnter2D and OnTriggerExit2D to both objects when two colliders begin or stop
		// overlapping.
		static void Triggers()
		{
			List<Collider2D> colliders = new List<Collider2D>();
			foreach (GameObject go in Live())
			{
				foreach (Component component in go.components)
				{
					if (component is Collider2D && ((Collider2D)component).enabled && go.activeInHierarchy)
						colliders.Add((Collider2D)component);
				}
			}
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider2D a = colliders[i], b = colliders[j];
					// Here any two overlapping enabled colliders on different objects, other than
					// a parent and its direct child, raise triggers, whereas Unity sends
					// OnTriggerEnter2D only when one collider is a trigger and a Rigidbody2D is
					// involved.
					if (a.gameObject != b.gameObject && a.transform.parent != b.transform && b.transform.parent != a.transform && a.Overlaps(b))
						now.Add((a, b));
				}
			}
			foreach ((Collider2D a, Collider2D b) in now)
			{
				if (!touching.Contains((a, b)))
					Touch("OnTriggerEnter2D", a, b);
			}
			foreach ((Collider2D a, Collider2D b) in touching)
			{
				if (!now.Contains((a, b)))
					Touch("OnTriggerExit2D", a, b);
			}
			touching = now;
		}

		static void Touch(string message, Collider2D a, Collider2D b)
		{
			if (!a.gameObject.destroyed)
				a.gameObject.SendMessage(message, b);
			if (!b.gameObject.destroyed)
				b.gameObject.SendMessage(message, a);
		}
	}
}
