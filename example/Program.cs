// The start: plays Unity's part for the game's first two scenes in the engine stand-in.
using System;
using UnityEngine;

// Creates an object that the GameObject constructor has already put into Engine.scene, then sets
// its tag, parent and active flag. A null parent goes through SetParent(null), which leaves the
// object at the root.
GameObject Make(string name, string tag = "Untagged", GameObject parent = null, bool active = true)
{
	var gameObject = new GameObject(name) { tag = tag };
	gameObject.transform.SetParent(parent?.transform);
	gameObject.SetActive(active);
	return gameObject;
}

// The menu: a main camera with mainmenu and the play button in front of it; a click on play.
var menuCamera = Make("Main Camera", "MainCamera");
// Camera.ScreenPointToRay casts from the click's x and y at this z along +z, so a ray for (0, 0)
// starts at (0, 0, -10) and meets the unit box of "play" at the origin.
menuCamera.transform.position = new Vector3(0, 0, -10);
menuCamera.AddComponent<Camera>();
menuCamera.AddComponent<mainmenu>();
Make("play").AddComponent<BoxCollider>();
// The click counts only for the next frame, because Input.EndFrame clears the button at the end of
// each frame; the single Engine.Run frame below both starts mainmenu and lets it see the click.
Input.Click(0, 0);
Engine.Run(0.02f);
// Application.LoadLevel empties the whole scene through Engine.Clear, so from here on none of the
// menu objects exist and the bus level is built fresh. Any other level ends the program.
if (Application.loadedLevel != 1)
	return;

// The bus level, as its Inspector sets it.
var bus = Make("bus");
bus.AddComponent<Rigidbody>();
bus.AddComponent<RadarSystem>();
// Eleven children: BusTests expects the camera to follow GetChild(10) after a failure, so index 10
// must exist.
for (int i = 0; i < 11; i++)
	Make("bus part " + i, parent: bus);
var collision = bus.AddComponent<heicalcollision>();
// Takes an int, so this is heicalcollision's own tag field, not the GameObject's tag string.
collision.tag = 1;
collision.lifeCount = 3;
// One icon for each of the three lives; BusTests expects each hit to hide them from the last to
// the first.
collision.playerLife = new[] { Make("life 1"), Make("life 2"), Make("life 3") };
collision.carcontrol = Make("car controls");
collision.cartitlecontrolbutton = Make("tilt button");
collision.carcamera = Make("car camera");
collision.levelFailText = Make("fail text").AddComponent<TextMesh>();
var camera = Make("Main Camera", "MainCamera");
// After a failure BusTests expects Camera.main to be enabled. Camera.main finds this camera
// because LoadLevel removed the menu one.
camera.AddComponent<Camera>().enabled = false;
camera.AddComponent<targetflow>().target = bus.transform;
var dialogs = camera.AddComponent<GameDialogs>();
dialogs.failedDialog = Make("failed dialog", active: false);
dialogs.successDialog = Make("success dialog", active: false);
Make("pause", "pause").AddComponent<BoxCollider>();

// Pick-up passengers start visible with their walk script off; drop-off passengers start hidden
// with it on. The way point is the bus itself, so they walk towards wherever the bus stands.
GameObject[] Passengers(string stop, bool walking)
{
	var passengers = new GameObject[2];
	for (int i = 0; i < 2; i++)
	{
		passengers[i] = Make(stop + " passenger " + i, "passanger", active: !walking);
		passengers[i].transform.position = new Vector3(i, 0, 3);
		passengers[i].AddComponent<Animation>();
		passengers[i].AddComponent<BoxCollider>();
		var walk = passengers[i].AddComponent<CharterScript>();
		walk.enabled = walking;
		walk.wayPoints = new[] { bus.transform };
	}
	return passengers;
}

// The trigger child carries the tag and collider, while its parent holds the MeshRenderer.
// UnLoadParkings takes the parent.
Collider Bay(string tag, float x, bool active)
{
	var bay = Make(tag + " bay", active: active);
	bay.AddComponent<MeshRenderer>();
	var trigger = Make(tag, tag, bay);
	trigger.transform.position = new Vector3(x, 0, 0);
	return trigger.AddComponent<BoxCollider>();
}

var pick = bus.AddComponent<pickAndDrop>();
pick.passangersLP1 = Passengers("first stop", false);
pick.passangersLP2 = Passengers("second stop", false);
pick.passangersUP1 = Passengers("first drop-off", true);
pick.passangersUP2 = Passengers("second drop-off", true);
// Matches the four pick-up passengers in the two stops, as BusTests sets 2 for its two.
pick.pCounter = 4;
var bays = new[] { Bay("parking1", 10, true), Bay("parking2", 20, true), Bay("parking10", 30, false), Bay("parking11", 40, false) };
pick.UnLoadParkings = new[] { bays[2].transform.parent.gameObject, bays[3].transform.parent.gameObject };
// One frame so that Start runs on pickAndDrop and heicalcollision before the first trigger
// arrives.
Engine.Run(0.02f);

// The physics engine hands the bus each bay in turn; the bus waits there until it is released.
foreach (var bay in bays)
{
	Console.WriteLine("The bus enters " + bay.tag);
	bus.SendMessage("OnTriggerEnter", bay);
	// BusTests shows the bus turns kinematic on entering a bay and is released after about 6 s at
	// a pick-up. If a bay never holds it, the loop runs no frame.
	while (bus.GetComponent<Rigidbody>().isKinematic)
		Engine.Run(0.02f);
}
// BusTests expects the success dialog about 10.5 s after the last drop-off.
while (!dialogs.successDialog.activeSelf)
	Engine.Run(0.02f);
Console.WriteLine("The success dialog is open.");
