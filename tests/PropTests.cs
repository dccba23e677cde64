using UnityEngine;
using Xunit;

public class PropTests : SceneTest
{
	[Fact]
	public void TheExcavatorTurns18DegreesASecond()
	{
		var excavator = Make("excavator").AddComponent<rotationexcavator>();
		Engine.Run(1);
		// One simulated second must leave y at 18 degrees, compared to three decimal places.
		Assert.Equal(18, excavator.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void TheClipIsStartedOnceWhileItPlays()
	{
		var sound = Make("sound");
		sound.AddComponent<AudioSource>();
		sound.AddComponent<s>();
		Engine.Run(0.2f);
		Assert.True(sound.GetComponent<AudioSource>().isPlaying);
		// Exactly one Play entry after 0.2 s of frames means later frames do not restart the clip.
		Assert.Single(Debug.log, "AudioSource.Play sound");
	}

	[Fact]
	public void TheParkingCubeHoldsTheCar3s()
	{
		var car = Make("car");
		car.AddComponent<Rigidbody>();
		car.AddComponent<stopCar>();
		var cube = Make("parkingcube");
		// Delivers the trigger entry straight to the car's components instead of through physics.
		car.SendMessage("OnTriggerEnter", cube.AddComponent<BoxCollider>());
		Assert.False(cube.activeSelf);
		Assert.True(car.GetComponent<Rigidbody>().isKinematic);
		Engine.Run(2.98f);
		Assert.True(car.GetComponent<Rigidbody>().isKinematic);
		// 2.98 s still holds the car, and the 0.02 s that reaches 3 s releases it.
		Engine.Run(0.02f);
		Assert.False(car.GetComponent<Rigidbody>().isKinematic);
	}

	[Fact]
	public void TheCameraFollowsItsTargetAtItsOwnHeight()
	{
		var camera = Make("camera").AddComponent<targetflow>();
		camera.transform.position = new Vector3(0, 10, 0);
		camera.target = Make("target").transform;
		camera.target.position = new Vector3(3, 0, 4);
		Engine.Run(0.02f);
		// x and z come from the target (3, 4), while y keeps the camera's own 10.
		Assert.Equal(new Vector3(3, 10, 4), camera.transform.position);
	}
}
