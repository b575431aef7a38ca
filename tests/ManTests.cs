/*
 * Each test here drives the man and his helpers through the Play frame loop and checks the
 * outcome. A test sets the static flags its path needs, builds objects with Make or Man, runs
 * frames with Seconds or Click, and then reads what Host recorded: the playing animation, the
 * labels of drawn buttons, the counted Said lines and the live objects. Every static starts at its
 * default, so a test that expects the man to move sets GameStart.StartCanGo2 itself.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ManTests : Play
{
	[Fact]
	public void The_stick_walks_runs_and_backs_the_man_and_centred_he_stands()
	{
		GameStart.StartCanGo2 = true;
		An an = Man();
		// A full forward stick with nothing held plays RUN at WalkAnimSpeed.
		An.ManStick = new Vector2(0f, 1f);
		Seconds(Step);
		Assert.Equal("RUN", an.animation.Playing);
		Assert.Equal(an.WalkAnimSpeed, an.animation["RUN"].speed);
		// Holding Run switches the same clip to RunAnimSpeed, which Man sets to 2.
		Host.Held.Add("Run");
		Seconds(Step);
		Assert.Equal(an.RunAnimSpeed, an.animation["RUN"].speed);
		// A backward stick keeps RUN playing but negates its speed, so it reads -2 while Run is
		// still held.
		An.ManStick = new Vector2(0f, -1f);
		Seconds(Step);
		Assert.Equal(-an.RunAnimSpeed, an.animation["RUN"].speed);
		Host.Held.Clear();
		Seconds(Step);
		Assert.Equal(-an.WalkAnimSpeed, an.animation["RUN"].speed);
		// A stick of (0.2, 0.2) is expected to count as centred, so a small offset still gives
		// IDLE.
		An.ManStick = new Vector2(0.2f, 0.2f);
		Seconds(Step);
		Assert.Equal("IDLE", an.animation.Playing);
	}

	[Fact]
	public void Carrying_the_stretcher_the_man_walks_and_stands_with_it()
	{
		GameStart.StartCanGo2 = true;
		An an = Man();
		Seconds(Step);
		// Take is set directly, without picking up the stretcher, so sideways movement plays
		// ManAui and a zero stick plays AuiIdle.
		An.Take = true;
		An.ManStick = new Vector2(1f, 0f);
		Seconds(Step);
		Assert.Equal("ManAui", an.animation.Playing);
		An.ManStick = Vector2.zero;
		Seconds(Step);
		Assert.Equal("AuiIdle", an.animation.Playing);
	}

	[Fact]
	public void At_the_door_the_man_gets_in_and_two_seconds_later_can_get_out()
	{
		GameStart.StartCanGo2 = true;
		An an = Man();
		Open door = Make<Open>("Door");
		CamChange cameras = Make<CamChange>("Cameras");
		Seconds(Step);
		// The man entering the door trigger causes StartSkin to be drawn on the following frame,
		// and that frame must run before Click can find it.
		Host.Trigger(door.gameObject, an.gameObject, true);
		Seconds(Step);
		Click("StartSkin");
		Seconds(Step);
		Assert.True(An.GetCar);
		Assert.Equal("In", an.animation.Playing);
		Assert.True(an.FowardGui.active && an.Street.active && an.Gear.active && an.CamOff.active);
		Assert.False(an.SH.active || an.Mains.active);
		Assert.True(cameras.camera2.enabled);
		Assert.False(cameras.camera1.enabled);
		// Told counts exact Said lines, so the door plays Open and DoorSound once each.
		Assert.Equal(1, Told("Door: plays Open"));
		Assert.Equal(1, Told("Door: sound DoorSound"));
		// The get-out button is withheld straight after getting in.
		Assert.DoesNotContain("StartSkin2", Labels());

		// Sixty frames pass here, after which StartSkin2 must be drawn, because Click throws when
		// no button has the label.
		Seconds(2f);
		Click("StartSkin2");
		Seconds(Step);
		Assert.False(An.GetCar);
		Assert.Equal("Out", an.animation.Playing);
		Assert.Equal(2, Told("Door: plays Open"));
		// Both flags are raised on getting out and are expected to be cleared within 63 frames.
		Assert.True(An.OutAn && Open.OutS);
		Seconds(2.1f);
		Assert.False(An.OutAn || Open.OutS);
	}

	[Fact]
	public void Only_the_man_at_the_door_is_offered_to_get_in()
	{
		An an = Man();
		Open door = Make<Open>("Door");
		Seconds(Step);
		// A MyCar object entering the trigger offers nothing; only the Player-tagged man does, and
		// his leaving removes the offer.
		Host.Trigger(door.gameObject, Car(), true);
		Seconds(Step);
		Assert.Empty(Labels());
		Host.Trigger(door.gameObject, an.gameObject, true);
		Seconds(Step);
		Assert.Equal(new[] { "StartSkin" }, Labels());
		Host.Trigger(door.gameObject, an.gameObject, false);
		Seconds(Step);
		Assert.Empty(Labels());
	}

	[Fact]
	public void The_man_takes_the_stretcher_loads_the_injured_man_and_puts_him_in_the_ambulance()
	{
		GameStart.StartCanGo2 = true;
		AuI stretcher = Make<AuI>("Stretcher");
		An an = Man();
		OPENAU back = Make<OPENAU>("BackDoor");
		HurtMan hurt = Make<HurtMan>("Injured");
		// The injured man is pointed at the stretcher, and G is hidden so that showing it later
		// can be checked.
		hurt.closest = stretcher.gameObject;
		hurt.G.active = false;
		Seconds(Step);
		// A hit before the stretcher is taken leaves CanUp false.
		hurt.SendMessageUpwards("ApplyDamageB", true);
		Assert.False(HurtMan.CanUp);
		Host.Trigger(back.gameObject, an.gameObject, true);
		Seconds(Step);
		// StartSkinN at the back door takes the stretcher, sets the three flags and parents the
		// stretcher to its closest.
		Click("StartSkinN");
		Seconds(Step);
		Assert.True(An.Take && An.TakeOff && OPENAU.CanOpenSh);
		Assert.Same(stretcher.closest.transform, stretcher.transform.parent);
		Assert.Equal(1, Told("BackDoor: plays Open"));

		// The same message once the stretcher is taken loads the injured man onto it.
		hurt.SendMessageUpwards("ApplyDamageB", true);
		Assert.True(hurt.G.active);
		Assert.False(hurt.YE.active);
		Assert.Same(stretcher.transform, hurt.transform.parent);

		// After 2.5 s CanOpenSh is cleared, and a second StartSkinN puts the stretcher back.
		Seconds(2.5f);
		Assert.False(OPENAU.CanOpenSh);
		Click("StartSkinN");
		Seconds(Step);
		Assert.False(An.Take);
		Assert.Equal(2, Told("BackDoor: plays Open"));
		Assert.Same(stretcher.closest.transform, stretcher.transform.parent);
		// Within 2.1 s of putting it back, the stretcher moves under closest2.
		Seconds(2.1f);
		Assert.Same(stretcher.closest2.transform, stretcher.transform.parent);
	}

	[Fact]
	public void With_the_injured_man_aboard_the_siren_loops_while_driving_and_stops_on_a_win()
	{
		AuSound siren = Make<AuSound>("Siren");
		// Man is not built here; setting the statics alone starts the looping siren on GetCar and
		// stops it on Win.
		HurtMan.CanUp = true;
		Seconds(Step);
		Assert.False(siren.audio.isPlaying);
		An.GetCar = true;
		Seconds(Step);
		Assert.True(siren.audio.isPlaying && siren.audio.loop);
		An.Win = true;
		Seconds(Step);
		Assert.False(siren.audio.isPlaying);
	}

	[Fact]
	public void Level_one_shows_two_hints_each_gone_when_pressed()
	{
		// Level 1 draws two StartSkinMove buttons. Click runs its own frame, so each removal of
		// Fin, then Fin2, shows at once.
		Menu1.levelgo = 1;
		Make<Level1>("Level");
		An an = Man();
		Seconds(Step);
		Assert.Equal(new[] { "StartSkinMove", "StartSkinMove" }, Labels());
		Click("StartSkinMove");
		Assert.DoesNotContain(an.Fin, Host.Objects);
		Assert.Contains(an.Fin2, Host.Objects);
		Seconds(Step);
		Click("StartSkinMove");
		Assert.DoesNotContain(an.Fin2, Host.Objects);
		Seconds(Step);
		Assert.Empty(Labels());
	}

	[Fact]
	public void Other_levels_show_no_hints()
	{
		// Any level other than 1 draws no hint buttons.
		Menu1.levelgo = 2;
		Make<Level1>("Level");
		Man();
		Seconds(Step);
		Assert.Empty(Labels());
	}
}
