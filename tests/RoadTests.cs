/*
 * These tests check the road: who falls when the car hits them, and how a passenger boards the
 * bus. Each test triggers collisions through Host, runs frames, and counts the animation lines
 * that are said.
 */
using UnityEngine;
using Xunit;

public class RoadTests : Play
{
	[Fact]
	public void People_on_the_road_fall_once_when_the_car_hits_them()
	{
		GameObject[] people = { Make<LINEMAN>("LineMan").gameObject, Make<HurtMan>("Injured").gameObject };
		GameObject car = Car();
		GameObject man = new GameObject("Man") { tag = "Player" };
		Seconds(Step);
		foreach (GameObject person in people)
		{
			// A Player entering plays nothing. The first car hit plays LDEAD, and a second hit one
			// second later adds no further play.
			Host.Trigger(person, man, true);
			Seconds(Step);
			Assert.Equal(0, Told(person.name + ": plays LDEAD"));
			Host.Trigger(person, car, true);
			Seconds(1f);
			Host.Trigger(person, car, true);
			Seconds(Step);
			Assert.Equal(1, Told(person.name + ": plays LDEAD"));
		}
	}

	[Fact]
	public void The_passenger_boards_at_the_nearest_seat_and_the_bus_door_opens_again_at_the_goal()
	{
		// The passenger boards the seat at x 1, the nearer of the two Car1 seats to the origin.
		new GameObject("FarSeat") { tag = "Car1" }.transform.position = new Vector3(9f, 0f, 0f);
		new GameObject("Seat") { tag = "Car1" }.transform.position = new Vector3(1f, 0f, 0f);
		BMANGOAL mark = Make<BMANGOAL>("PassengerMark");
		BMAN passenger = Make<BMAN>("Passenger");
		passenger.transform.parent = mark.transform;
		Make<BOpen>("BusDoor");
		GOALGO goal = Make<GOALGO>("Goal");
		Seconds(Step);
		// ApplyDamageO plays BOut, and ApplyDamageB then seats the passenger.
		passenger.SendMessageUpwards("ApplyDamageO", true);
		Seconds(Step);
		Assert.Equal("BOut", passenger.animation.Playing);

		passenger.SendMessageUpwards("ApplyDamageB", true);
		Seconds(Step);
		Assert.Equal(1f, passenger.transform.position.x);
		Assert.Equal("BOPEN", passenger.animation.Playing);
		Assert.False(passenger.collider.enabled);
		Assert.Equal(1, Told("BusDoor: plays Open"));
		// The mark still exists at 1.8 s. By 2 s INCAR has played and the mark is gone, with the
		// door opened only once.
		Seconds(1.8f);
		Assert.Contains(mark.gameObject, Host.Objects);
		Seconds(0.2f);
		Assert.Equal(1, Told("Passenger: plays INCAR"));
		Assert.DoesNotContain(mark.gameObject, Host.Objects);
		Assert.Equal(1, Told("BusDoor: plays Open"));

		// The car reaching the goal opens the bus door again and clears CanDown.
		Host.Trigger(goal.gameObject, Car(), true);
		Seconds(Step);
		Assert.Equal(2, Told("BusDoor: plays Open"));
		Assert.False(GOALGO.CanDown);
	}
}
