using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty scene with every static of the game at its default, as a fresh start of the
// game, builds the few objects its job needs as a scene would wire them, and runs frames of 1/30 s.
public abstract class Play
{
	public const float Step = 1f / 30f;

	protected Play()
	{
		Host.Clear();
		// This resets every static of the game's assembly. Readonly and const fields are skipped.
		// Value types get their default, and references get null.
		foreach (FieldInfo field in typeof(An).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
		{
			if (!field.IsInitOnly && !field.IsLiteral)
			{
				field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
			}
		}
	}

	// A script on an object of its own; each of its unset object, component, clip, skin and texture fields
	// gets a blank one named after the field (a touch pad: 100x100 at the corner).
	protected static T Make<T>(string name, string tag = "Untagged") where T : MonoBehaviour, new()
	{
		T script = new GameObject(name) { tag = tag }.AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type type = field.FieldType;
			// Only null fields of Unity object types are filled, so values a test set first are
			// kept.
			if (field.GetValue(script) == null && typeof(UnityEngine.Object).IsAssignableFrom(type))
			{
				// A component gets its own GameObject named after the field.
				object blank = type == typeof(GameObject) ? new GameObject(field.Name)
					: typeof(Component).IsAssignableFrom(type) ? typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(new GameObject(field.Name), null)
					: Activator.CreateInstance(type);
				((UnityEngine.Object)blank).name = field.Name;
				if (blank is GUITexture pad)
				{
					pad.pixelInset = new Rect(0f, 0f, 100f, 100f);
				}
				field.SetValue(script, blank);
			}
		}
		return script;
	}

	// The man, W, L and K hidden as the scene has them.
	protected static An Man()
	{
		An an = Make<An>("Man", "Player");
		an.RunAnimSpeed = 2f;
		an.W.active = an.L.active = an.K.active = false;
		return an;
	}

	protected static GameMenu Menu()
	{
		GameMenu menu = Make<GameMenu>("GameMenu");
		menu.Button1Pos = new Vector2(100f, 100f);
		menu.Button2Pos = new Vector2(200f, 100f);
		menu.Button3Pos = new Vector2(300f, 100f);
		menu.Button4Pos = new Vector2(400f, 100f);
		menu.Button1Size = menu.Button2Size = new Vector2(50f, 50f);
		return menu;
	}

	protected static GameObject Car() => new GameObject("Car") { tag = "MyCar" };

	protected static int Ads() => AdmobAdAndroid.Instance().Requests;

	protected static int Told(string line) => Host.Said.Count(l => l == line);

	protected static void Seconds(float seconds)
	{
		// Frames equal round(seconds / Step): 0.5 s gives 15 and 2.1 s gives 63. Under half a
		// step, no frame runs.
		for (int i = (int)Math.Round(seconds / Step); i > 0; i--)
		{
			Host.Frame(Step);
		}
	}

	// Clicks the middle of the first button drawn last frame with that label, on the next frame.
	protected static void Click(string label)
	{
		// First throws when no button with that label was drawn.
		Rect place = Host.Buttons.First(b => b.Label == label).Place;
		// The click lands at the middle of the button: (100, 100, 50, 50) gives (125, 125).
		Host.Click = new Vector2(place.x + place.width / 2f, place.y + place.height / 2f);
		Host.Frame(Step);
	}

	protected static string[] Labels() => Host.Buttons.Select(b => b.Label).ToArray();

	// A finger put on (or moved on) a touch pad, DX pixels right of its middle, or lifted, for one frame.
	protected static void Press(GUITexture pad, float dx = 0f)
	{
		Host.Touch(pad, true, dx);
		Host.Frame(Step);
	}

	protected static void Lift(GUITexture pad, float dx = 0f)
	{
		Host.Touch(pad, false, dx);
		Host.Frame(Step);
	}
}
