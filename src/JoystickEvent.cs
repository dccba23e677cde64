using UnityEngine;

/// <summary>
/// Drives the robot of the current phase from the joystick axes: the white robot while
/// conversionCounter is 1, the yellow one from 2.
/// </summary>
public class JoystickEvent : MonoBehaviour {
	public static int conversionCounter = 1;
	public CharacterController whiteRobot;
	public CharacterController yellowRobot;
	public float speed = 5f;

	// Update is called once per frame
	void Update () {
		CharacterController robot = conversionCounter == 1 ? whiteRobot : yellowRobot;
		robot.Move (new Vector3 (Input.GetAxis ("Horizontal"), 0, Input.GetAxis ("Vertical")) * speed * Time.deltaTime);
	}
}
