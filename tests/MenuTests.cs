using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void CMenu1_starts_an_unlocked_level_hides_a_locked_one_and_goes_back()
	{
		LoadStage.level2go = 1;
		CMenu1 menu = new GameObject("CMenu1").AddComponent<CMenu1>();
		menu.StartSkin2 = Skin<GUISkin>("Back");
		menu.Button1Size = new Vector2(80f, 80f);
		menu.ButtonBaSize = new Vector2(60f, 60f);
		menu.Button1Pos = new Vector2(100f, 100f);
		menu.Button2Pos = new Vector2(200f, 100f);
		menu.Button3Pos = new Vector2(300f, 100f);
		menu.Button10Pos = new Vector2(700f, 420f);
		Seconds(Step);
		Assert.Equal(new[] { "1", "2", "Back" }, Labels());

		Click("2");
		Assert.Equal(2, Menu1.levelgo);
		Assert.Equal("preload", Host.LevelAsked);

		Click("Back");
		Assert.Equal("ChooseMenu", Host.LevelAsked);
	}
}
