/*
 * Checks the bus level's heicalcollision and pickAndDrop scripts by sending collision and trigger
 * messages straight to the bus and stepping Engine frames of 0.02 s. The tests then assert lives,
 * dialogs, timings and positions. Bus builds the collision setup and runs one frame so that Start
 * has run before any hit. Thing makes obstacles and people; Bay and Passenger build the pick-up
 * and drop-off setup. Make, Fill and MainCamera come from the SceneTest base.
 */
using UnityEngine;
using Xunit;

public class BusTests : SceneTest
{
	/// <summary>
	/// Set by MainCamera in each scene builder; the tests read failedDialog and successDialog from
	/// it.
	/// </summary>
	GameDialogs dialogs;

	// The bus with its 11 children, heicalcollision (tag 1, an icon a life), RadarSystem and Rigidbody.
	heicalcollision Bus(int lives = 3)
	{
		var bus = Make("bus");
		dialogs = MainCamera(bus.transform);
		Make("pause", "pause").AddComponent<BoxCollider>();
		for (int i = 0; i < 11; i++)
			Make("child" + i, parent: bus);
		bus.AddComponent<Rigidbody>();
		bus.AddComponent<RadarSystem>();
		var collision = Fill(bus.AddComponent<heicalcollision>(), "carcontrol", "carcamera");
		collision.tag = 1;
		collision.lifeCount = lives;
		collision.playerLife = Enumerable.Range(0, lives).Select(i => Make("life" + i)).ToArray();
		collision.levelFailText = Make("failText").AddComponent<TextMesh>();
		Engine.Run(0.02f);
		return collision;
	}

	// Something the bus runs into: a collider that walks and animates, like a person or a car.
	static GameObject Thing(string tag)
	{
		var thing = Make(tag, tag);
		thing.AddComponent<BoxCollider>();
		thing.AddComponent<Animation>();
		thing.AddComponent<CharterScript>();
		return thing;
	}

	static void Hit(heicalcollision bus, GameObject thing, string message = "OnCollisionEnter")
	{
		// Wraps the thing's collider in a Collision and hands it directly to the bus's scripts,
		// without any physics.
		bus.gameObject.SendMessage(message, new Collision(thing.GetComponent<Collider>()));
	}

	[Fact]
	public void EachHitHidesALifeAndTheLastFailsTheLevel()
	{
		var bus = Bus();
		Hit(bus, Thing("cone"));
		Assert.False(bus.playerLife[2].activeSelf);
		Assert.True(bus.playerLife[1].activeSelf);
		Hit(bus, Thing("cone"));
		Hit(bus, Thing("cone"));
		// After three hits with three lives, icon 0 is hidden, the car controls are hidden and
		// RadarSystem is disabled, all before any frame runs.
		Assert.False(bus.playerLife[0].activeSelf || bus.carcontrol.activeSelf || bus.GetComponent<RadarSystem>().enabled);
		Engine.Run(0.02f);
		Assert.True(Camera.main.enabled);
		Assert.False(bus.carcamera.activeSelf);
		Assert.True(bus.GetComponent<Rigidbody>().isKinematic);
		Assert.Same(bus.transform.GetChild(10), Camera.main.GetComponent<targetflow>().target);
		// The final hit plus 0.02 s and 3.9 s is 3.92 s, with the dialog still closed; after 0.1 s
		// more it is open, so it opens between 3.92 and 4.02 s after the hit.
		Engine.Run(3.9f);
		Assert.False(dialogs.failedDialog.activeSelf);
		Engine.Run(0.1f);
		Assert.True(dialogs.failedDialog.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void GroundAndParkingCostNoLifeAndNoHitCountsAfterTheLastUntilExit()
	{
		var bus = Bus(1);
		var cone = Thing("cone");
		Hit(bus, Thing("ground"));
		Hit(bus, Thing("parking"));
		Assert.True(bus.playerLife[0].activeSelf);
		// With one life this hit hides the icon. The icon is re-shown so the test can see whether
		// the repeated hit on the same cone hides it again.
		Hit(bus, cone);
		bus.playerLife[0].SetActive(true);
		Hit(bus, cone);
		Assert.True(bus.playerLife[0].activeSelf);
		// After OnCollisionExit the same cone counts once more.
		Hit(bus, cone, "OnCollisionExit");
		Hit(bus, cone);
		Assert.False(bus.playerLife[0].activeSelf);
	}

	[Theory]
	[InlineData("civilian", "You have killed a Civilian")]
	[InlineData("passanger", "You have killed a Passanger")]
	public void StrikingAPersonFailsTheLevel(string tag, string text)
	{
		var bus = Bus();
		var person = Thing(tag);
		Hit(bus, person);
		Assert.Equal(text, bus.levelFailText.text);
		Assert.True(person.GetComponent<Animation>().IsPlaying("death"));
		// The person stops walking and loses its collider, so it cannot be struck again.
		Assert.False(person.GetComponent<CharterScript>().enabled || person.GetComponent<BoxCollider>().enabled);
		Engine.Run(4.1f);
		Assert.True(dialogs.failedDialog.activeSelf);
	}

	[Fact]
	public void TrafficCarsHitOneAfterTheOtherEachDriveAgain3sAfterTheirOwnHit()
	{
		var bus = Bus();
		bus.traficCars = new[] { Thing("cars"), Thing("cars") };
		var car1 = bus.traficCars[0].GetComponent<CharterScript>();
		var car2 = bus.traficCars[1].GetComponent<CharterScript>();
		car1.tag = 1;
		car2.tag = 2;
		Hit(bus, bus.traficCars[0]);
		Engine.Run(1);
		Hit(bus, bus.traficCars[1]);
		// Car 1 was hit 2.9 s ago and is still stopped; 0.1 s later, at 3 s, it drives. Car 2 is
		// then 2 s past its hit and drives by 3 s.
		Engine.Run(1.9f);
		Assert.False(car1.enabled);
		Engine.Run(0.1f);
		Assert.True(car1.enabled);
		Assert.False(car2.enabled);
		Engine.Run(1);
		Assert.True(car2.enabled);
		// Both car hits cost a life; a car's tag leaves the bus still losing lives.
		Hit(bus, Thing("cone"));
		Assert.False(bus.playerLife[0].activeSelf);
	}

	// A bay: a trigger with that tag at (x, 0, 10), turned 90 degrees, under a parent with a MeshRenderer.
	static Collider Bay(string tag, float x)
	{
		var bay = Make(tag + " bay");
		bay.AddComponent<MeshRenderer>();
		var trigger = Make(tag, tag, bay);
		trigger.transform.position = new Vector3(x, 0, 10);
		trigger.transform.eulerAngles = new Vector3(0, 90, 0);
		return trigger.AddComponent<BoxCollider>();
	}

	// A passenger walking to the bus: at a pick-up waiting, at a drop-off hidden until the bus stops.
	static GameObject[] Passenger(Transform bus, bool dropOff)
	{
		var passenger = Thing("passanger");
		passenger.SetActive(!dropOff);
		passenger.GetComponent<CharterScript>().enabled = dropOff;
		passenger.GetComponent<CharterScript>().wayPoints = new[] { bus };
		return new[] { passenger };
	}

	[Fact]
	public void PassengersBoardAtBothStopsThenAlightAtBothDropOffs()
	{
		var bus = Make("bus");
		bus.transform.position = new Vector3(0, 1, 0);
		dialogs = MainCamera(bus.transform);
		bus.AddComponent<Rigidbody>();
		var pick = bus.AddComponent<pickAndDrop>();
		pick.passangersLP1 = Passenger(bus.transform, false);
		pick.passangersLP2 = Passenger(bus.transform, false);
		pick.passangersUP1 = Passenger(bus.transform, true);
		pick.passangersUP2 = Passenger(bus.transform, true);
		pick.pCounter = 2;
		var dropOffs = new[] { Bay("parking10", 20), Bay("parking11", 30) };
		pick.UnLoadParkings = dropOffs.Select(d => d.transform.parent.gameObject).ToArray();
		foreach (var dropOff in pick.UnLoadParkings)
			dropOff.SetActive(false);
		// Drop-off bays start inactive; one frame starts pickAndDrop.
		Engine.Run(0.02f);

		var bay = Bay("parking1", 5);
		bus.SendMessage("OnTriggerEnter", bay);
		// The bus snaps to the trigger's x, z and yaw but keeps its own y of 1.
		Assert.Equal((5f, 1f, 10f, 90f), (bus.transform.position.x, bus.transform.position.y, bus.transform.position.z, bus.transform.eulerAngles.y));
		Assert.True(bus.GetComponent<Rigidbody>().isKinematic);
		// The used bay is marked "done" with its collider and renderer off, so it cannot be
		// entered again.
		Assert.Equal("done", bay.transform.parent.tag);
		Assert.False(bay.enabled || bay.transform.parent.GetComponent<MeshRenderer>().enabled);
		var passenger = pick.passangersLP1[0];
		Assert.True(passenger.GetComponent<Animation>().IsPlaying("walk"));
		Engine.Run(5.9f);
		// The passenger starts at the origin, about 11.2 units from (5, 1, 10), which takes about
		// 5.6 s at CharterScript's default 2 units a second.
		Assert.Equal(bus.transform.position, passenger.transform.position);
		Engine.Run(0.1f);
		// The first drop-off stays hidden after one pick-up and appears only after the second one.
		Assert.False(passenger.activeSelf || bus.GetComponent<Rigidbody>().isKinematic || pick.UnLoadParkings[0].activeSelf);

		bus.SendMessage("OnTriggerEnter", Bay("parking2", 10));
		Engine.Run(6);
		Assert.True(pick.UnLoadParkings[0].activeSelf);

		bus.SendMessage("OnTriggerEnter", dropOffs[0]);
		Assert.True(pick.passangersUP1[0].activeSelf);
		Engine.Run(10.6f);
		Assert.True(pick.passangersUP1[0].GetComponent<Animation>().IsPlaying("idle"));
		Assert.False(pick.passangersUP1[0].GetComponent<CharterScript>().enabled || dialogs.successDialog.activeSelf);
		bus.SendMessage("OnTriggerEnter", dropOffs[1]);
		// The success dialog opens between 10.4 and 10.5 s after the second drop-off.
		Engine.Run(10.4f);
		Assert.False(dialogs.successDialog.activeSelf);
		Engine.Run(0.1f);
		Assert.True(dialogs.successDialog.activeSelf);
	}
}
