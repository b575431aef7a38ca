// Stand-in for Unity (UnityEngine): not the engine, only the members that the game's scripts call,
// written from those calls. Host.cs beside it plays the engine's part: the frame loop, the input and the log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Imitates only the UnityEngine members the game scripts call; where it departs from Unity,
	/// the comments below say how.
	/// </summary>
	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero => new Vector2(0f, 0f);
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float sqrMagnitude => x * x + y * y + z * z;

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public struct Quaternion
	{
		public float x;

		public float y;

		public float z;

		public float w;
	}

	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			// Accepts points on the far edges and rects with negative width or height, while
			// Unity's Contains(Vector2) counts xMax and yMax as outside and rejects inverted
			// rects.
			return point.x >= Math.Min(x, x + width) && point.x <= Math.Max(x, x + width) && point.y >= Math.Min(y, y + height) && point.y <= Math.Max(y, y + height);
		}

		public override string ToString() => $"({x}, {y}, {width}x{height})";
	}

	// Scale and translation only: all that the scripts' GUI matrices hold.
	public struct Matrix4x4
	{
		public float m00;

		public float m11;

		public float m03;

		public float m13;

		public static Matrix4x4 identity => new Matrix4x4 { m00 = 1f, m11 = 1f };

		public static Matrix4x4 Scale(Vector3 vector) => new Matrix4x4 { m00 = vector.x, m11 = vector.y };

		public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
		{
			return new Matrix4x4 { m00 = a.m00 * b.m00, m11 = a.m11 * b.m11, m03 = a.m00 * b.m03 + a.m03, m13 = a.m11 * b.m13 + a.m13 };
		}

		internal Rect Apply(Rect r) => new Rect(m00 * r.x + m03, m11 * r.y + m13, m00 * r.width, m11 * r.height);
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);

		/// <summary>
		/// Math.Clamp throws when min exceeds max, where Unity's Mathf.Clamp returns a value
		/// without throwing.
		/// </summary>
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);

		public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
	}

	public static class Screen
	{
		public static int width = 800;

		public static int height = 480;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			Host.LevelAsked = name;
			Host.Say("scene asked: " + name);
		}
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public int fingerId;

		public Vector2 position;

		public TouchPhase phase;
	}

	public static class Input
	{
		public static int touchCount => Host.Touches.Count;

		public static Touch GetTouch(int index) => Host.Touches[index];

		public static bool GetButton(string buttonName) => Host.Held.Contains(buttonName);
	}

	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		/// <summary>
		/// Only a GameObject is removed, at the end of the frame once the delay has run out;
		/// destroying a component or an asset here does nothing, unlike Unity.
		/// </summary>
		public static void Destroy(Object obj, float t)
		{
			if (obj is GameObject gameObject)
			{
				Host.DestroyAfter(gameObject, t);
			}
		}
	}

	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUISkin : Object
	{
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public readonly Transform transform;

		internal readonly List<Component> components = new List<Component>();

		private bool isActive = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.Objects.Add(this);
		}

		public bool active
		{
			get => isActive;
			set
			{
				if (isActive != value)
				{
					isActive = value;
					Host.Say(name + (value ? ": shown" : ": hidden"));
				}
			}
		}

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform.children.ToList())
			{
				child.gameObject.SetActiveRecursively(state);
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { name = name, gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		internal T Need<T>() where T : Component, new() => GetComponent<T>() ?? AddComponent<T>();

		public static GameObject[] FindGameObjectsWithTag(string tag) => Host.Objects.Where(o => o.active && o.tag == tag).ToArray();

		public void SendMessageUpwards(string methodName, object value)
		{
			bool heard = false;
			for (Transform t = transform; t != null; t = t.parent)
			{
				foreach (MonoBehaviour script in t.gameObject.components.OfType<MonoBehaviour>().ToList())
				{
					heard |= Host.Call(script, methodName, value);
				}
			}
			if (!heard)
			{
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		/// <summary>
		/// Adds the component when it is missing, where Unity's shortcut property gives null for an
		/// object without one.
		/// </summary>
		public Animation animation => gameObject.Need<Animation>();

		public AudioSource audio => gameObject.Need<AudioSource>();

		public GUITexture guiTexture => gameObject.Need<GUITexture>();

		public Collider collider => gameObject.Need<Collider>();

		public void SendMessageUpwards(string methodName, object value)
		{
			gameObject.SendMessageUpwards(methodName, value);
		}

		internal virtual void Report()
		{
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation;

		internal readonly List<Transform> children = new List<Transform>();

		private Transform up;

		public Transform parent
		{
			get => up;
			set
			{
				up?.children.Remove(this);
				up = value;
				up?.children.Add(this);
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Camera : Behaviour
	{
		private bool? told;

		// A camera switched on or off in a frame is told once, at its end.
		internal override void Report()
		{
			if (told.HasValue && told != enabled)
			{
				Host.Say(name + (enabled ? ": on" : ": off"));
			}
			told = enabled;
		}
	}

	public class Collider : Behaviour
	{
	}

	public enum WrapMode
	{
		Default = 0,
		Once = 1,
		Loop = 2
	}

	public class AnimationState
	{
		public float speed = 1f;

		public WrapMode wrapMode;

		public float normalizedTime;
	}

	public class Animation : Behaviour
	{
		public WrapMode wrapMode;

		// Host side: the clip that plays now.
		public string Playing;

		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		private int playedIn = -2;

		private bool restarted;

		private string told;

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState state))
				{
					states[name] = state = new AnimationState();
				}
				return state;
			}
		}

		public void Play(string animation)
		{
			// Played again frame after frame, a clip is still one start.
			restarted |= playedIn < Host.FrameCount - 1;
			Playing = animation;
			playedIn = Host.FrameCount;
		}

		public void CrossFade(string animation)
		{
			CrossFade(animation, 0.3f);
		}

		/// <summary>
		/// Ignores fadeLength and switches the clip at once, while Unity blends over that time.
		/// </summary>
		public void CrossFade(string animation, float fadeLength)
		{
			Playing = animation;
		}

		// The clip that plays at the end of a frame is told when it changed or was started again.
		internal override void Report()
		{
			if (Playing != told || restarted)
			{
				Host.Say(name + ": plays " + Playing);
			}
			told = Playing;
			restarted = false;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool loop;

		public bool isPlaying;

		public void PlayOneShot(AudioClip clip)
		{
			Host.Say(name + ": sound " + clip?.name);
		}

		/// <summary>
		/// isPlaying stays true until Stop, whereas in Unity it turns false when the clip ends.
		/// </summary>
		public void Play()
		{
			isPlaying = true;
			Host.Say(name + ": sound plays");
		}

		public void Stop()
		{
			if (isPlaying)
			{
				isPlaying = false;
				Host.Say(name + ": sound stops");
			}
		}
	}

	public class GUIElement : Behaviour
	{
		public Rect pixelInset;

		/// <summary>
		/// Tests pixelInset alone, while Unity also offsets a GUITexture by its transform's screen
		/// position.
		/// </summary>
		public bool HitTest(Vector2 screenPosition) => pixelInset.Contains(screenPosition);
	}

	public class GUITexture : GUIElement
	{
		private Texture shown;

		public Texture texture
		{
			get => shown;
			set
			{
				if (shown != value)
				{
					Host.Say(name + ": shows " + value?.name);
				}
				shown = value;
			}
		}
	}

	public static class GUI
	{
		public static GUISkin skin;

		public static Matrix4x4 matrix = Matrix4x4.identity;

		public static bool Button(Rect position, string text) => Host.Button(position, string.IsNullOrEmpty(text) ? skin?.name : text);

		public static bool Button(Rect position, Texture image) => Host.Button(position, image?.name);

		public static void DrawTexture(Rect position, Texture image)
		{
			Host.Drawn.Add(new Host.Mark(image?.name, matrix.Apply(position)));
		}
	}

	public static class GUIUtility
	{
		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
		{
			GUI.matrix = new Matrix4x4 { m00 = scale.x, m11 = scale.y, m03 = pivotPoint.x - scale.x * pivotPoint.x, m13 = pivotPoint.y - scale.y * pivotPoint.y } * GUI.matrix;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;

		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Host.Run(this, routine);
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}
}
