/*
 * xUnit tests drive the car controls (brake, gear, wheel, camera button and car model) through the
 * stubbed frame loop. They set statics such as An.GetCar directly and check the statics the
 * scripts publish, the clip recorded as playing and which objects or cameras are on.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CarTests : Play
{
	[Fact]
	public void The_brake_holds_while_touched_in_the_car_and_its_button_shows_it()
	{
		Brake brake = Make<Brake>("Brake");
		BrakeChange look = Make<BrakeChange>("BrakeLook");
		// Before An.GetCar is set, pressing the brake must leave BOk false.
		Press(brake.StopButton);
		Assert.False(Brake.BOk);
		Lift(brake.StopButton);
		An.GetCar = true;
		Press(brake.StopButton);
		Assert.True(Brake.BOk);
		Assert.Equal(1, Brake.brakeOk);
		Assert.Same(look.C2, look.guiTexture.texture);
		Lift(brake.StopButton);
		Assert.False(Brake.BOk);
		Assert.Equal(0, Brake.brakeOk);
		Assert.Same(look.C1, look.guiTexture.texture);
		Press(brake.StopButton);
		// The finger slides 150 pixels right of the pad's middle and lifts there, and that lift
		// must still release the brake and restore C1.
		Press(brake.StopButton, 150f);
		Lift(brake.StopButton, 150f);
		Assert.False(Brake.BOk);
		Assert.Same(look.C1, look.guiTexture.texture);
	}

	[Fact]
	public void The_gear_changes_once_a_touch_and_the_man_backs_the_car()
	{
		An an = Man();
		GearChange gear = Make<GearChange>("Gear");
		Seconds(Step);
		An.GetCar = true;
		an.ExitOk = true;
		// The gear turns on with the touch and stays on while the finger is held and after it is
		// lifted; the next touch turns it off and the clip returns to IdleCar.
		Press(gear.CButton);
		Seconds(0.5f);
		Assert.True(GearChange.ChangeOk);
		Assert.Equal("Back", an.animation.Playing);
		Lift(gear.CButton);
		Assert.True(GearChange.ChangeOk);
		Press(gear.CButton);
		Lift(gear.CButton);
		Assert.False(GearChange.ChangeOk);
		Assert.Equal("IdleCar", an.animation.Playing);
		// With another finger already down elsewhere, each touch of the gear pad must still toggle
		// it exactly once.
		Press(Elsewhere());
		Press(gear.CButton);
		Lift(gear.CButton);
		Assert.True(GearChange.ChangeOk);
		Press(gear.CButton);
		Lift(gear.CButton);
		Assert.False(GearChange.ChangeOk);
	}

	[Fact]
	public void The_wheel_steers_in_the_car_as_far_as_it_is_turned_up_to_150()
	{
		An an = Man();
		S3 wheel = Make<S3>("Wheel");
		// The pad is 400 wide from x 0, so its middle is at x 200 and the angle is 200 minus the
		// touch's x.
		wheel.Wheel.pixelInset = new Rect(0f, 0f, 400f, 100f);
		Seconds(Step);
		// Not in the car yet, so the touch is ignored.
		Press(wheel.Wheel, -75f);
		Assert.False(S3.S3Ok);
		Lift(wheel.Wheel);
		An.GetCar = true;
		an.ExitOk = true;
		Press(wheel.Wheel, -75f);
		Assert.True(S3.S3Ok);
		// The touch is 75 left of the middle, at x 125, so the angle is 200 - 125 = 75.
		Assert.Equal(75f, S3.wheelAngle);
		Seconds(Step);
		Assert.Equal("Left", an.animation.Playing);
		// 75 of the 150 maximum is expected as normalizedTime 0.5 on the Left clip.
		Assert.Equal(0.5f, an.animation["Left"].normalizedTime);
		Press(wheel.Wheel, 190f);
		// At x 390 the raw angle is -190, clamped to -150, which is the full turn expected as 1 on
		// Right.
		Assert.Equal(-150f, S3.wheelAngle);
		Seconds(Step);
		Assert.Equal("Right", an.animation.Playing);
		Assert.Equal(1f, an.animation["Right"].normalizedTime);
		Lift(wheel.Wheel);
		Assert.False(S3.S3Ok);
		Assert.Equal(0f, S3.wheelAngle);
		Press(wheel.Wheel, -75f);
		GUITexture other = Elsewhere();
		// Another finger touching and lifting must not release the wheel, since only the finger
		// recorded by S3 resets it.
		Press(other);
		Lift(other);
		Assert.True(S3.S3Ok);
		Assert.Equal("Left", an.animation.Playing);
		// At x 450 the touch is off the 400-wide pad, so the angle is not updated, but the same
		// finger's lift still clears S3Ok and the angle.
		Press(wheel.Wheel, 250f);
		Lift(wheel.Wheel, 250f);
		Assert.False(S3.S3Ok);
		Assert.Equal(0f, S3.wheelAngle);
		Seconds(Step);
		Assert.Equal("IdleCar", an.animation.Playing);
	}

	[Fact]
	public void The_camera_button_steps_through_the_cameras_and_a_win_shows_the_fifth()
	{
		CamChange cameras = Make<CamChange>("Cameras");
		Camera[] all = { cameras.camera1, cameras.camera2, cameras.camera3, cameras.camera4, cameras.camera5 };
		string On() => string.Join(" ", all.Where(c => c.enabled).Select(c => c.name));
		Seconds(Step);
		Assert.Equal("camera1", On());
		An.GetCar = true;
		Seconds(Step);
		Assert.Equal("camera2", On());
		string seen = string.Empty;
		for (int i = 0; i < 4; i++)
		{
			Press(cameras.StopButton);
			Lift(cameras.StopButton);
			seen += On() + ";";
		}
		// Four presses from camera2 are expected to show camera2, camera3, camera4 and then
		// camera2 again, never camera1 or camera5.
		Assert.Equal("camera2;camera3;camera4;camera2;", seen);
		// With a finger held elsewhere, two presses must still step from camera2 to camera4.
		Press(Elsewhere());
		for (int i = 0; i < 2; i++)
		{
			Press(cameras.StopButton);
			Lift(cameras.StopButton);
		}
		Assert.Equal("camera4", On());
		// A win must switch to camera5 on the next frame.
		An.Win = true;
		Seconds(Step);
		Assert.Equal("camera5", On());
	}

	// A finger held down away from the driving buttons, as on another pad.
	private static GUITexture Elsewhere()
	{
		GUITexture pad = new GameObject("Elsewhere").AddComponent<GUITexture>();
		// At x 1000 the pad lies beyond the stub's 800-pixel screen, so its touch hits none of the
		// driving pads.
		pad.pixelInset = new Rect(1000f, 0f, 100f, 100f);
		return pad;
	}

	[Fact]
	public void A_damaged_car_changes_model_two_seconds_later_and_a_mended_one_at_once()
	{
		CarChange car = Make<CarChange>("Car");
		// The Speeds value is expected to reach the CarAn clip's speed after the first frame.
		car.gameObject.AddComponent<CarAnFast>().Speeds = 0.8f;
		Seconds(Step);
		Assert.False(car.Car02.active);
		Assert.Equal(0.8f, car.animation["CarAn"].speed);
		car.SendMessageUpwards("ApplyDamage", true);
		// Damage swaps the models only once two seconds have passed: at 1.9 s Car01 is still
		// shown, and by 2.1 s Car02 has replaced it.
		Seconds(1.9f);
		Assert.True(car.Car01.active);
		Seconds(0.2f);
		Assert.False(car.Car01.active);
		Assert.True(car.Car02.active);
		// Repair takes effect within the SendMessageUpwards call, with no frame in between.
		car.SendMessageUpwards("ApplyDamage", false);
		Assert.True(car.Car01.active);
		Assert.False(car.Car02.active);
	}
}
