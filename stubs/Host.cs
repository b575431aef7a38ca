// Stand-in for Unity: the engine's part, which the host (the tests, example/) drives. One Frame call runs
// one frame as Unity runs it (a script shown in the middle of a frame starts on the next); clicks, touches,
// held buttons and trigger contacts come from the host; what a player would see or hear change is written
// to the console, one line each, and kept in Said.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		// A button or texture drawn by a script's OnGUI: its label (text, else texture, else skin name) and its place on screen.
		public record Mark(string Label, Rect Place);

		private const float Slack = 0.0001f;

		public static readonly List<GameObject> Objects = new List<GameObject>();

		public static readonly List<Touch> Touches = new List<Touch>();

		public static readonly HashSet<string> Held = new HashSet<string>();

		public static readonly List<Mark> Buttons = new List<Mark>();

		public static readonly List<Mark> Drawn = new List<Mark>();

		public static readonly List<string> Said = new List<string>();

		public static Vector2? Click;

		public static string LevelAsked;

		public static float Now;

		internal static int FrameCount;

		private static string drawnBefore = string.Empty;

		private static readonly List<(MonoBehaviour owner, IEnumerator routine, float wake, int frame)> routines = new List<(MonoBehaviour, IEnumerator, float, int)>();

		private static readonly List<(GameObject gameObject, float at)> doomed = new List<(GameObject, float)>();

		// Empties the scene, as loading another one does.
		public static void Clear()
		{
			Objects.Clear();
			routines.Clear();
			doomed.Clear();
			Touches.Clear();
			Held.Clear();
			Buttons.Clear();
			Drawn.Clear();
			Said.Clear();
			Click = null;
			LevelAsked = null;
			drawnBefore = string.Empty;
		}

		public static void Say(string line)
		{
			Said.Add(line);
			Console.WriteLine(line);
		}

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds;
			Now += seconds;
			FrameCount++;
			Buttons.Clear();
			Drawn.Clear();
			foreach (MonoBehaviour script in Scripts())
			{
				if (!script.awoken && script.gameObject.active)
				{
					script.awoken = true;
					Call(script, "Awake");
				}
			}
			foreach (MonoBehaviour script in Scripts())
			{
				if (!script.started && script.gameObject.active)
				{
					script.started = true;
					Call(script, "Start");
				}
			}
			foreach (MonoBehaviour script in Scripts())
			{
				if (script.started && script.gameObject.active)
				{
					Call(script, "Update");
				}
			}
			foreach (var r in routines.ToList())
			{
				if (r.frame < FrameCount && Now >= r.wake - Slack && r.owner.gameObject.active && Objects.Contains(r.owner.gameObject))
				{
					routines.Remove(r);
					Run(r.owner, r.routine);
				}
			}
			foreach (MonoBehaviour script in Scripts())
			{
				if (script.started && script.gameObject.active)
				{
					GUI.skin = null;
					GUI.matrix = Matrix4x4.identity;
					Call(script, "OnGUI");
				}
			}
			Click = null;
			Touches.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
			for (int i = 0; i < Touches.Count; i++)
			{
				Touches[i] = new Touch { fingerId = Touches[i].fingerId, position = Touches[i].position, phase = TouchPhase.Stationary };
			}
			foreach (Component component in Objects.SelectMany(o => o.components))
			{
				component.Report();
			}
			string drawn = string.Join(", ", Drawn.Select(d => d.Label));
			if (drawn != drawnBefore)
			{
				Say("drawn: " + drawn);
				drawnBefore = drawn;
			}
			foreach (var d in doomed.ToList())
			{
				if (Now >= d.at - Slack)
				{
					doomed.Remove(d);
					Remove(d.gameObject);
				}
			}
		}

		// OTHER's collider enters or leaves OBJECT's trigger: Unity's physics, for the host to call.
		public static void Trigger(GameObject trigger, GameObject other, bool enter)
		{
			if (trigger.active && other.active && trigger.GetComponent<Collider>()?.enabled != false && other.GetComponent<Collider>()?.enabled != false)
			{
				Collider collider = other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
				foreach (MonoBehaviour script in trigger.components.OfType<MonoBehaviour>().ToList())
				{
					Call(script, enter ? "OnTriggerEnter" : "OnTriggerExit", collider);
				}
			}
		}

		// A finger held on (or moved on, or lifted from) a touch pad, DX pixels right of its middle; one finger a pad.
		public static void Touch(GUITexture pad, bool hold, float dx)
		{
			int i = Touches.FindIndex(t => t.fingerId == pad.GetHashCode());
			if (i < 0 && !hold)
			{
				throw new ArgumentException(pad.name + " is not touched");
			}
			Rect r = pad.pixelInset;
			Touch touch = new Touch { fingerId = pad.GetHashCode(), position = new Vector2(r.x + r.width / 2f + dx, r.y + r.height / 2f), phase = hold ? (i < 0 ? TouchPhase.Began : TouchPhase.Moved) : TouchPhase.Ended };
			if (i < 0) Touches.Add(touch); else Touches[i] = touch;
		}

		internal static bool Button(Rect position, string label)
		{
			Rect place = GUI.matrix.Apply(position);
			Buttons.Add(new Mark(label, place));
			if (Click.HasValue && place.Contains(Click.Value))
			{
				Click = null;
				return true;
			}
			return false;
		}

		// Runs a coroutine up to its next yield: WaitForSeconds waits in game time, anything else a frame.
		internal static void Run(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				float wait = routine.Current is WaitForSeconds w ? w.seconds : 0f;
				routines.Add((owner, routine, Now + wait, FrameCount));
			}
		}

		internal static void DestroyAfter(GameObject gameObject, float t)
		{
			doomed.Add((gameObject, Now + t));
		}

		// Unity finds a message by name: the most derived declaration, public or not.
		internal static bool Call(MonoBehaviour script, string message, params object[] args)
		{
			for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo method = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
				if (method != null)
				{
					try
					{
						method.Invoke(script, args);
					}
					catch (TargetInvocationException e)
					{
						ExceptionDispatchInfo.Capture(e.InnerException).Throw();
					}
					return true;
				}
			}
			return false;
		}

		private static List<MonoBehaviour> Scripts() => Objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		private static void Remove(GameObject gameObject)
		{
			if (Objects.Remove(gameObject))
			{
				Say(gameObject.name + ": removed");
			}
			routines.RemoveAll(r => r.owner.gameObject == gameObject);
			gameObject.transform.parent = null;
			foreach (Transform child in gameObject.transform.children.ToList())
			{
				Remove(child.gameObject);
			}
		}
	}
}
