/*
 * Exercises the two-robot level flow. Level builds a robot scene and lets Fill supply the
 * remaining GameObject fields. Arrive then fakes the white robot's controller touching a named
 * cube. The tests assert the static counters, which robot, joystick and camera target are active,
 * and which dialog or truck objects appear for a given level index.
 */
using UnityEngine;
using Xunit;

public class RobotTests : SceneTest
{
	robotLoading robot;
	GameDialogs dialogs;

	// A robot level: the white robot (with robotLoading) and its joystick active, the yellow one (four children) hidden, the main camera following the white one, and the joystick handler.
	void Level(int index)
	{
		// Loaded before anything is built because the des2 outcome varies with the level index.
		Application.LoadLevel(index);
		var white = Make("whiteRobot");
		white.AddComponent<CharacterController>();
		var yellow = Make("yellowRobot");
		yellow.AddComponent<CharacterController>();
		// Four children so that GetChild(1) to GetChild(3) exist for the des2 checks.
		for (int i = 0; i < 4; i++)
			Make("part" + i, parent: yellow);
		yellow.SetActive(false);
		dialogs = MainCamera(white.transform, yellow.transform);
		robot = white.AddComponent<robotLoading>();
		robot.whiteRobot = white;
		robot.yellowRobot = yellow;
		robot.mainCam = Camera.main.gameObject;
		// These three start active. Every other GameObject field still empty, such as joyStic2,
		// truckControles or gas, becomes a hidden object with a disabled Image.
		Fill(robot, "joyStic1", "carCam", "truck2");
		var joystick = Make("joystick").AddComponent<JoystickEvent>();
		joystick.whiteRobot = white.GetComponent<CharacterController>();
		joystick.yellowRobot = yellow.GetComponent<CharacterController>();
		// One 0.02 s step lets the components start before a test acts.
		Engine.Run(0.02f);
	}

	void Arrive(string cube)
	{
		// The hit wraps a fresh BoxCollider on an object named after the cube.
		robot.gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit(Make(cube).AddComponent<BoxCollider>()));
	}

	[Fact]
	public void TheWhiteRobotAtDes1HandsOverToTheYellowOne()
	{
		Level(3);
		Arrive("des1Cube");
		Assert.Equal(2, JoystickEvent.conversionCounter);
		Assert.Equal(2, robotLoading.robotCamCounter);
		Assert.True(robot.yellowRobot.activeSelf && robot.joyStic2.activeSelf);
		Assert.False(robot.whiteRobot.activeSelf);
		// MainCamera created the camera disabled, so arrival must enable it.
		Assert.True(Camera.main.enabled);
		Engine.Run(0.02f);
		// The follow target switches to the yellow robot only after a frame has run.
		Assert.Same(robot.yellowRobot.transform, Camera.main.GetComponent<targetflow>().target);
	}

	/// <summary>
	/// Level 3 shows the success dialog, level 6 starts the truck, and level 4 does neither.
	/// </summary>
	[Theory]
	[InlineData(3, true, false)]
	[InlineData(6, false, true)]
	[InlineData(4, false, false)]
	public void ArrivingAtDes2EndsTheLevelOrStartsTheTruckByLevel(int level, bool success, bool truck)
	{
		Level(level);
		Arrive("des2Cube");
		Assert.False(robot.yellowRobot.transform.GetChild(1).gameObject.activeSelf);
		Assert.False(robot.yellowRobot.transform.GetChild(3).gameObject.activeSelf);
		Assert.True(robot.yellowRobot.transform.GetChild(2).gameObject.activeSelf);
		// The dialog and truck outcomes are checked only after 2 s.
		Engine.Run(2);
		Assert.Equal(success, dialogs.successDialog.activeSelf);
		Assert.Equal(truck, robot.truckControles.activeSelf && robot.loadedtruck.activeSelf && robot.loadedTruckCam.activeSelf);
		Assert.Equal(truck, robot.gas.GetComponent<UnityEngine.UI.Image>().enabled);
	}

	[Fact]
	public void TheJoystickDrivesTheRobotOfTheCurrentPhase()
	{
		Level(3);
		Input.SetAxis("Vertical", 1);
		Engine.Run(1);
		// Vertical axis 1 for 1 s moves the white robot 5 units along z.
		Assert.Equal(5, robot.whiteRobot.transform.position.z, 3);
		Arrive("des1Cube");
		Engine.Run(1);
		// After the handover the white robot stays put and only the yellow one moves.
		Assert.Equal(5, robot.whiteRobot.transform.position.z, 3);
		Assert.Equal(5, robot.yellowRobot.transform.position.z, 3);
	}
}
