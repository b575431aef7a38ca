/*
 * These tests check the level pages and the game menu by positioning their buttons, running a
 * frame, clicking by label, and reading Menu1.levelgo and Host.LevelAsked. Make fills only object
 * fields, so sizes and positions stay zero until a test sets them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void CMenu1_starts_an_unlocked_level_hides_a_locked_one_and_goes_back()
	{
		// Only level 2 is unlocked, so level 3 draws no button.
		LoadStage.level2go = 1;
		CMenu1 menu = Make<CMenu1>("CMenu1");
		menu.Button1Size = new Vector2(80f, 80f);
		menu.ButtonBaSize = new Vector2(60f, 60f);
		menu.Button1Pos = new Vector2(100f, 100f);
		menu.Button2Pos = new Vector2(200f, 100f);
		menu.Button3Pos = new Vector2(300f, 100f);
		menu.Button10Pos = new Vector2(700f, 420f);
		Seconds(Step);
		Assert.Equal(new[] { "1", "2", "StartSkin2" }, Labels());

		// An unlocked level sets levelgo and asks for preload, while StartSkin2 asks for
		// ChooseMenu.
		Click("2");
		Assert.Equal(2, Menu1.levelgo);
		Assert.Equal("preload", Host.LevelAsked);

		Click("StartSkin2");
		Assert.Equal("ChooseMenu", Host.LevelAsked);
	}

	// Pages 2-4 have their own Awake/OnGUI and place their buttons otherwise: 2 by Button2Pos on, 3 and 4 by fixed places.
	[Theory]
	[InlineData(typeof(CMenu2), 9, 200f, 100f)]
	[InlineData(typeof(CMenu3), 17, 15f, 105f)]
	[InlineData(typeof(CMenu4), 25, 15f, 105f)]
	public void Pages_two_to_four_start_their_first_level_once_unlocked_and_go_back(System.Type page, int level, float x, float y)
	{
		// Make is a protected static generic, so it is reached through reflection, and the tag is
		// passed explicitly because Invoke needs every argument.
		MonoBehaviour menu = (MonoBehaviour)typeof(Play).GetMethod("Make", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).MakeGenericMethod(page).Invoke(null, new object[] { page.Name, "Untagged" });
		page.GetField("Button1Size").SetValue(menu, new Vector2(80f, 80f));
		page.GetField("ButtonBaSize").SetValue(menu, new Vector2(60f, 60f));
		page.GetField("Button2Pos").SetValue(menu, new Vector2(240f, 140f));
		page.GetField("Button10Pos").SetValue(menu, new Vector2(700f, 420f));
		Seconds(Step);
		// Before unlocking, only the back button is drawn.
		Assert.Equal(new[] { "StartSkin2" }, Labels());

		// The unlock field is found by name, for example level9go for 9.
		typeof(LoadStage).GetField("level" + level + "go").SetValue(null, 1);
		Seconds(Step);
		// The button's place is expected at the row's x and y with the 80x80 Button1Size.
		Assert.Equal(new Rect(x, y, 80f, 80f), Host.Buttons.Single(b => b.Label == level.ToString()).Place);
		Click(level.ToString());
		Assert.Equal(level, Menu1.levelgo);
		Assert.Equal("preload", Host.LevelAsked);

		Click("StartSkin2");
		Assert.Equal("ChooseMenu", Host.LevelAsked);
	}

	[Fact]
	public void Next_after_the_last_level_goes_to_the_menu()
	{
		// From level 40 with a win, NextGui raises levelgo to 41 and asks for Menu instead of
		// preload.
		Menu1.levelgo = 40;
		An.Win = true;
		Menu();
		Seconds(Step);
		Click("NextGui");
		Assert.Equal(41, Menu1.levelgo);
		Assert.Equal("Menu", Host.LevelAsked);
	}
}
