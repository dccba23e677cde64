/*
 * Checks the delivery level's maincharacter and pizzaboy1 scripts. Triggers named for the car or
 * the delivery parking are sent straight to the character, and Engine frames are stepped to time
 * the pizza scene and the success dialog.
 */
using UnityEngine;
using Xunit;

public class DeliveryTests : SceneTest
{
	GameDialogs dialogs;

	// The delivery level: the character on foot with its joystick and arrow; the driving controls hidden; the main camera with its three targets.
	maincharacter Character()
	{
		var character = Make("character");
		character.AddComponent<Animation>();
		// The camera gets the character, car and house as targets; on delivery the test expects it
		// to follow the house.
		dialogs = MainCamera(character.transform, Make("car").transform, Make("house").transform);
		var script = Fill(character.AddComponent<maincharacter>(), "joystick", "arrowmen", "character");
		Engine.Run(0.02f);
		return script;
	}

	static Collider Trigger(string name)
	{
		// Only the trigger's name differs between these tests.
		return Make(name).AddComponent<BoxCollider>();
	}

	[Fact]
	public void EnteringTheCarSwapsToDrivingControls()
	{
		var character = Character();
		var car = Trigger("Cubecollidecar");
		character.gameObject.SendMessage("OnTriggerEnter", car);
		// count is static, so its value is shared by every maincharacter.
		Assert.Equal(1, maincharacter.count);
		Assert.False(car.enabled);
		Assert.False(character.joystick.activeSelf);
		Assert.False(character.character.activeSelf);
		Assert.True(character.carcontrol.activeSelf && character.carcamera.activeSelf && character.charactersit.activeSelf);
		Assert.True(character.gas.GetComponent<UnityEngine.UI.Image>().enabled);
	}

	[Fact]
	public void ReachingTheDeliveryParkingShowsThePizzaLadyThenSuccess()
	{
		var character = Character();
		character.gameObject.SendMessage("OnTriggerEnter", Trigger("Parkingpizadelivery2"));
		Assert.False(character.joystick.activeSelf);
		Assert.False(character.arrowmen.activeSelf);
		Assert.True(character.GetComponent<Animation>().IsPlaying("idle"));
		Assert.Equal("house", Camera.main.GetComponent<targetflow>().target.name);
		Assert.True(character.pizzalady.activeSelf);
		// The success dialog opens between 10.1 and 10.2 s after the parking is reached, and time
		// is then stopped.
		Engine.Run(10.1f);
		Assert.False(dialogs.successDialog.activeSelf);
		Engine.Run(0.1f);
		Assert.True(dialogs.successDialog.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void PizzaBoyTurnsTheBoxIntoPizzaThenLeaves()
	{
		var boy = Make("pizzaboy").AddComponent<pizzaboy1>();
		boy.pizzaboyBox = Make("box");
		boy.pizza = Make("pizza");
		boy.pizza.SetActive(false);
		boy.animationBaba = Make("baba");
		boy.animationBaba.AddComponent<Animation>();
		// No frame has run yet, so Start runs in the first of these 535 frames. The box is still
		// shown after them and is swapped for the pizza in frame 536.
		Engine.Run(10.7f);
		Assert.True(boy.pizzaboyBox.activeSelf);
		Engine.Run(0.02f);
		Assert.False(boy.pizzaboyBox.activeSelf);
		Assert.True(boy.pizza.activeSelf);
		Assert.True(boy.animationBaba.GetComponent<Animation>().IsPlaying("idlebaba"));
		// The boy leaves 10.7 s after the swap, in the frame after these 534.
		Engine.Run(10.68f);
		Assert.True(boy.gameObject.activeInHierarchy);
		Engine.Run(0.02f);
		Assert.False(boy.gameObject.activeInHierarchy);
	}
}
