using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty scene with every static of the game at its default, as a fresh start of the game.
public abstract class Play
{
	public const float Step = 1f / 30f;

	protected Play()
	{
		Host.Clear();
		foreach (FieldInfo field in typeof(An).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
		{
			if (!field.IsInitOnly && !field.IsLiteral)
			{
				field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
			}
		}
	}

	protected static void Seconds(float seconds)
	{
		for (int i = (int)Math.Round(seconds / Step); i > 0; i--)
		{
			Host.Frame(Step);
		}
	}

	// Clicks the middle of the button drawn last frame with that label, on the next frame.
	protected static void Click(string label)
	{
		Rect place = Host.Buttons.Single(b => b.Label == label).Place;
		Host.Click = new Vector2(place.x + place.width / 2f, place.y + place.height / 2f);
		Host.Frame(Step);
	}

	protected static string[] Labels() => Host.Buttons.Select(b => b.Label).ToArray();

	protected static T Skin<T>(string name) where T : UnityEngine.Object, new() => new T { name = name };
}
