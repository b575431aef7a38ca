/*
 * xUnit tests for level flow through the stubbed frame loop: the start countdown, the time bar,
 * parking in all four corners to win, crashing to lose, and the pause, win and lose menus. Statics
 * such as GameStart.StartCanGo2 and An.GetCar are set directly to skip earlier steps, and menu
 * buttons are found by the label the stub records.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	[Fact]
	public void The_countdown_shows_three_then_two_then_lets_the_game_go()
	{
		Make<GameStart>("Countdown");
		Seconds(1.1f);
		Assert.Equal(new[] { "countdown3" }, Host.Drawn.Select(d => d.Label));
		// CollectSound must be heard exactly once during the first second.
		Assert.Equal(1, Told("Countdown: sound CollectSound"));
		Seconds(1f);
		Assert.Equal(new[] { "countdown2" }, Host.Drawn.Select(d => d.Label));
		// The game may not start until roughly three seconds have passed.
		Assert.False(GameStart.StartCanGo2);
		Seconds(1f);
		Assert.True(GameStart.StartCanGo2);
		Assert.Empty(Host.Drawn);
	}

	[Fact]
	public void When_the_time_bar_is_full_the_man_loses_once_and_the_menu_offers_menu_and_retry()
	{
		// Skips the start countdown.
		GameStart.StartCanGo2 = true;
		Hbar bar = Make<Hbar>("TimeBar");
		// With TimeOk at 1 the bar fills in about a second, so after 1.2 s the time is over.
		bar.TimeOk = 1f;
		An an = Man();
		Menu();
		int ads = Ads();
		Seconds(Step);
		An.GetCar = true;
		Seconds(1.2f);
		Assert.True(Hbar.TimeOver);
		Assert.Equal("Lose", an.animation.Playing);
		Assert.True(an.K.active);
		// The lose menu offers only Menu and Retry: no Next and no Resume.
		Assert.Equal(new[] { "MenuGui", "RetryGui" }, Labels());
		Seconds(3f);
		// Within three seconds of the loss, one more interstitial is requested.
		Assert.Equal(ads + 1, Ads());
	}

	[Fact]
	public void The_time_bar_stands_still_before_the_start_while_paused_and_after_a_win_or_a_crash()
	{
		Hbar bar = Make<Hbar>("TimeBar");
		bar.TimeOk = 10f;
		Seconds(0.5f);
		// Before StartCanGo2 the bar stays at 0.
		Assert.Equal(0f, bar.progress);
		GameStart.StartCanGo2 = true;
		// Each stop flag is tried in turn: progress must hold for half a second, then grow once
		// the flags are cleared.
		foreach (Action stop in new Action[] { () => GameButton.PauseOk = true, () => An.Win = true, () => Crack.CrackOver = true })
		{
			stop();
			float before = bar.progress;
			Seconds(0.5f);
			Assert.Equal(before, bar.progress);
			// All three flags are cleared together so the next case starts with the bar running.
			GameButton.PauseOk = An.Win = Crack.CrackOver = false;
			Seconds(0.5f);
			Assert.True(bar.progress > before);
		}
	}

	[Fact]
	public void Parked_in_all_four_corners_for_four_seconds_the_level_is_won_and_Next_plays_the_next()
	{
		// Starts at level 1, so Next is expected to move to 2.
		Menu1.levelgo = 1;
		Make<Level1>("Level");
		GameStart.StartCanGo2 = true;
		An an = Man();
		GameObject[] corners = Corners(out GameObject countdown);
		Menu();
		GameObject car = Car();
		int ads = Ads();
		Seconds(Step);
		foreach (GameObject corner in corners)
		{
			// The car enters all four corner triggers in the same frame.
			Host.Trigger(corner, car, true);
		}
		Seconds(Step);
		Assert.True(countdown.active);
		Seconds(3.9f);
		// The parking countdown runs about four seconds: not won after 3.9 s, won by 4.2 s.
		Assert.False(An.Win);
		Seconds(0.3f);
		Assert.True(An.Win);
		Assert.Equal(1, LoadStage.level2go);
		Assert.True(an.W.active);
		Assert.Equal(1, Told("Man: sound WoSound"));
		// The Win clip is expected about two seconds after the win.
		Seconds(2.1f);
		Assert.Equal("Win", an.animation.Playing);
		Assert.Equal(ads + 1, Ads());

		Click("NextGui");
		Assert.Equal(2, Menu1.levelgo);
		// Next reloads "preload", the one scene every level uses, with levelgo now at 2.
		Assert.Equal("preload", Host.LevelAsked);
	}

	[Fact]
	public void A_corner_out_hides_the_countdown_and_starts_it_again_and_only_the_car_counts()
	{
		GameObject[] corners = Corners(out GameObject countdown);
		GameObject car = Car();
		Seconds(Step);
		foreach (GameObject corner in corners)
		{
			// A Player-tagged object in all four corners must not start the countdown; only the
			// car counts.
			Host.Trigger(corner, new GameObject("Man") { tag = "Player" }, true);
		}
		Seconds(1.5f);
		Assert.False(countdown.active);
		foreach (GameObject corner in corners)
		{
			Host.Trigger(corner, car, true);
		}
		Seconds(2.6f);
		// After 2.6 s in all corners the counter is expected at 2.
		Assert.Equal(2, ParkCoundown.CoundownOk);
		// One corner left is enough to reset the counter to 0 and hide the countdown.
		Host.Trigger(corners[2], car, false);
		Seconds(Step);
		Assert.Equal(0, ParkCoundown.CoundownOk);
		Assert.False(countdown.active);
		Host.Trigger(corners[2], car, true);
		Seconds(1.6f);
		// Re-entering restarts the count from zero, so 1.6 s gives 1.
		Assert.Equal(1, ParkCoundown.CoundownOk);
	}

	[Fact]
	public void Crashing_into_an_obstacle_loses_the_level_and_stops_the_time_bar()
	{
		GameStart.StartCanGo2 = true;
		Hbar bar = Make<Hbar>("TimeBar");
		bar.TimeOk = 20f;
		An an = Man();
		Crack obstacle = Make<Crack>("Obstacle");
		int ads = Ads();
		Seconds(Step);
		An.GetCar = true;
		// A Player touching the obstacle is no crash; only the car's contact on the next trigger
		// counts.
		Host.Trigger(obstacle.gameObject, an.gameObject, true);
		Seconds(Step);
		Assert.False(Crack.CrackOver);
		Host.Trigger(obstacle.gameObject, Car(), true);
		Seconds(Step);
		Assert.True(Crack.CrackOver);
		Assert.Equal("Lose", an.animation.Playing);
		float stopped = bar.progress;
		Seconds(2.9f);
		// The L object appears about three seconds after the crash.
		Assert.False(an.L.active);
		Seconds(0.2f);
		Assert.True(an.L.active);
		Seconds(2f);
		Assert.Equal(ads + 1, Ads());
		// After the crash the bar stays where it stopped.
		Assert.Equal(stopped, bar.progress);
	}

	[Fact]
	public void The_pause_button_stops_the_time_and_the_man_until_Resume_and_the_menu_leaves_or_retries()
	{
		Hbar bar = Make<Hbar>("TimeBar");
		bar.TimeOk = 20f;
		An an = Man();
		Menu();
		GameButton pause = Make<GameButton>("Pause");
		pause.Button1Pos = new Vector2(500f, 100f);
		pause.Button1Size = new Vector2(50f, 50f);
		Seconds(Step);
		// No buttons are drawn before the game has started.
		Assert.Empty(Labels());
		GameStart.StartCanGo2 = true;
		Seconds(Step);
		// The pause button has no text, so the stub labels it by its skin's name.
		Click("StartSkin");
		Assert.True(GameButton.PauseOk && GameButton.PauseS);
		// The stick is pushed forward during the pause, yet IDLE is expected until Resume and RUN
		// after it.
		An.ManStick = new Vector2(0f, 1f);
		float paused = bar.progress;
		Seconds(0.5f);
		Assert.Equal(paused, bar.progress);
		Assert.Equal("IDLE", an.animation.Playing);
		Assert.Equal(new[] { "MenuGui", "RetryGui", "ResumeGui" }, Labels());

		Click("ResumeGui");
		Assert.False(GameButton.PauseOk || GameButton.PauseS);
		Seconds(Step);
		Assert.Equal("RUN", an.animation.Playing);
		Assert.True(bar.progress > paused);

		Click("StartSkin");
		Seconds(Step);
		// Retry reloads "preload"; Menu then asks for the "Menu" scene.
		Click("RetryGui");
		Assert.Equal("preload", Host.LevelAsked);
		Click("MenuGui");
		Assert.Equal("Menu", Host.LevelAsked);
	}

	// The four corners of the parking spot and the countdown object that GoCoundown shows.
	private static GameObject[] Corners(out GameObject countdown)
	{
		countdown = Make<ParkCoundown>("ParkCountdown").gameObject;
		// Starts hidden; GoCoundown shows it only while the car holds all four corners.
		countdown.active = false;
		Make<GoCoundown>("Park").Coun = countdown;
		return new GameObject[] { Make<ParkLd>("Ld").gameObject, Make<ParkRd>("Rd").gameObject, Make<ParkLup>("LUp").gameObject, Make<ParkRup>("RUp").gameObject };
	}
}
