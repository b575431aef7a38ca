// The start of the game here: plays Unity's part with the stand-in of stubs/. It builds the scenes in code,
// runs frames, and turns the lines typed on standard input into clicks, touches, trigger contacts and messages.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Length of one frame in seconds. wait turns seconds into frames with it: wait 1 runs
	/// Math.Round(1 / (1/30)) = 30 frames, and wait 0.01 rounds to none.
	/// </summary>
	const float Step = 1f / 30f;

	/// <summary>
	/// Page's switch sends any name that is not CMenu1 to CMenu3 to CMenu4, so this list must match
	/// that switch.
	/// </summary>
	static readonly string[] Pages = { "CMenu1", "CMenu2", "CMenu3", "CMenu4" };

	static void Main()
	{
		Console.WriteLine("Parking: type help for the commands.");
		Load("Menu");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Text after # is dropped and runs of spaces merge, so "click 10  20 # x" gives three
			// words; a blank line gives none.
			string[] w = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0)
			{
				continue;
			}
			// A bad number, a missing word (w[1] out of range) or an unknown object or scene is
			// printed, and the loop goes on. Any other exception ends the program.
			try
			{
				Do(w);
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
			{
				Console.WriteLine("? " + line.Trim() + ": " + e.Message);
			}
		}
	}

	static void Do(string[] w)
	{
		switch (w[0])
		{
			case "help":
				Console.WriteLine("load NAME | wait SECONDS | buttons | click X Y | touch brake|gear|wheel|camera [DX] | release NAME");
				Console.WriteLine("stick X Y | run on|off | enter OBJECT OTHER | leave OBJECT OTHER | send OBJECT MESSAGE true|false");
				break;
			case "load":
				Load(w[1]);
				break;
			case "wait":
				for (int i = (int)Math.Round(Number(w[1]) / Step); i > 0; i--)
				{
					Frame();
				}
				break;
			case "buttons":
				foreach (Host.Mark b in Host.Buttons)
				{
					// Prints the centre of each button, which is the point to give click: a button
					// at x 100 with width 80 gets 140.
					Console.WriteLine($"  {b.Label} at {b.Place}: click {b.Place.x + b.Place.width / 2f} {b.Place.y + b.Place.height / 2f}");
				}
				break;
			case "click":
				// The point lasts one frame. Host.Button gives it to the first button drawn around
				// it, and Frame clears it if no button took it.
				Host.Click = new Vector2(Number(w[1]), Number(w[2]));
				Frame();
				break;
			case "touch":
			case "release":
				GameObject button = Find(w[1]);
				// DX moves the finger right of the pad's middle and is 0 when left out. release on
				// an untouched pad throws ArgumentException.
				Host.Touch(button.GetComponent<GUITexture>() ?? throw new ArgumentException(button.name + " is not a button"), w[0] == "touch", w.Length > 2 ? Number(w[2]) : 0f);
				Frame();
				break;
			case "stick":
				// No frame runs here, so the stick acts only on the next wait, click or touch.
				An.ManStick = new Vector2(Number(w[1]), Number(w[2]));
				break;
			case "run":
				// Run stays held until run off or the next scene load, which clears Held.
				if (w[1] == "on") Host.Held.Add("Run"); else if (w[1] == "off") Host.Held.Remove("Run"); else throw new FormatException("on or off");
				break;
			case "enter":
			case "leave":
				// Like send, this runs no frame.
				Host.Trigger(Find(w[1]), Find(w[2]), w[0] == "enter");
				break;
			case "send":
				Find(w[1]).SendMessageUpwards(w[2], bool.Parse(w[3]));
				break;
			default:
				throw new FormatException("unknown command (help lists them)");
		}
	}

	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	/// <summary>
	/// The name is matched without case, and among objects with the same name the first in
	/// Host.Objects wins.
	/// </summary>
	static GameObject Find(string name) => Host.Objects.FirstOrDefault(o => string.Equals(o.name, name, StringComparison.OrdinalIgnoreCase)) ?? throw new ArgumentException("no object " + name + " in this scene");

	static void Frame()
	{
		Host.Frame(Step);
		// A level asked for during the frame is loaded afterwards. Load runs one frame itself, and
		// if that frame asks for another level, the calls recurse.
		if (Host.LevelAsked != null)
		{
			Load(Host.LevelAsked);
		}
	}

	static void Load(string name)
	{
		Host.Clear();
		Console.WriteLine("== scene " + name);
		if (Pages.Contains(name))
		{
			Page(name);
		}
		else if (name == "preload")
		{
			Scenes.Level();
		}
		else if (name == "Menu" || name == "ChooseMenu")
		{
			Console.WriteLine("   (" + name + " holds no script of this project: type load CMenu1 ... CMenu4)");
			// Returns before Frame, so these scenes leave the host empty.
			return;
		}
		else
		{
			throw new ArgumentException("no scene " + name);
		}
		Frame();
	}

	// A level-select page, its buttons placed as the inspector would: five a row, back at the bottom right.
	static void Page(string name)
	{
		GameObject page = new GameObject(name);
		MonoBehaviour menu = name switch { "CMenu1" => page.AddComponent<CMenu1>(), "CMenu2" => page.AddComponent<CMenu2>(), "CMenu3" => page.AddComponent<CMenu3>(), _ => page.AddComponent<CMenu4>() };
		Set(menu, "StartSkin", Scenes.Blank<GUISkin>("StartSkin"));
		Set(menu, "StartSkin2", Scenes.Blank<GUISkin>("Back"));
		Set(menu, "Button1Size", new Vector2(80f, 80f));
		Set(menu, "ButtonBaSize", new Vector2(100f, 60f));
		Set(menu, "Button10Pos", new Vector2(700f, 420f));
		for (int i = 1; i <= 9; i++)
		{
			// Five buttons fill a row. For i = 7: x = 100 * ((6 % 5) + 1) = 200, y = 270, while i
			// = 1 to 5 give x 100 to 500 at y 150.
			Set(menu, "Button" + i + "Pos", new Vector2(100f * ((i - 1) % 5 + 1), i > 5 ? 270f : 150f));
		}
	}

	/// <summary>
	/// Only public instance fields are set. A name with no such field makes GetField return null,
	/// and SetValue then throws NullReferenceException, which Main does not catch.
	/// </summary>
	static void Set(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);
}
