/*
 * Checks mainmenu through the host: Menu builds the menu camera and five button colliders, and
 * Click presses at an x for one frame. The Debug log records which ads, URLs, exit dialogs and
 * level loads were asked for.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	/// <summary>
	/// The log line written by the AndroidJavaObject stub's Call.
	/// </summary>
	const string ExitDialog = "com.unity.exitdialog.MainActivity.ShowExitDialog";
	const string MoreApps = "OpenURL https://play.google.com/store/apps/developer?id=Example+Games";

	// The menu scene: a main camera with mainmenu, and a button collider every 2 units along x; the one named "store" is the moreapps object.
	static void Menu()
	{
		var camera = Make("Main Camera", "MainCamera");
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		var menu = camera.AddComponent<mainmenu>();
		string[] buttons = { "play", "moreapps", "feedback", "exit", "store" };
		for (int i = 0; i < buttons.Length; i++)
		{
			menu.moreapps = Make(buttons[i]);
			menu.moreapps.transform.position = new Vector3(i * 2, 0, 0);
			menu.moreapps.AddComponent<BoxCollider>();
		}
		Engine.Run(0.02f);
	}

	static void Click(float x)
	{
		Input.Click(x, 0);
		Engine.Run(0.02f);
	}

	[Fact]
	public void EachVisitAlternatesTheAdAndAndroidGetsTheExitDialog()
	{
		Application.platform = RuntimePlatform.Android;
		string[] asked = { "Unity", "Chartboost", "Unity" };
		int[] stored = { 1, 2, 1 };
		for (int visit = 0; visit < 3; visit++)
		{
			Debug.log.Clear();
			// Empties the scene before each rebuild, while PlayerPrefs keeps its values in memory,
			// so the stored value can alternate 1, 2, 1.
			Application.LoadLevel(0);
			Menu();
			Assert.Contains("AdsHandler: " + asked[visit] + " ad asked for", Debug.log);
			Assert.Equal(stored[visit], PlayerPrefs.GetInt("Value"));
		}
		Assert.Contains("com.unity.exitdialog.MainActivity.CreateExitDialog", Debug.log);
	}

	[Fact]
	public void ClicksOpenStorePagesShowTheExitDialogAndPlayLoadsTheNextLevel()
	{
		Application.platform = RuntimePlatform.Android;
		Menu();
		Click(2);
		Click(8);
		// These clicks hit moreapps, store and feedback; the test expects two developer-page URLs
		// among them and the app's own page once.
		Click(4);
		Assert.Equal(2, Debug.log.Count(l => l == MoreApps));
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.examplegames.city.bus.simulator", Debug.log);
		Click(6);
		Input.ReleaseKey(KeyCode.Escape);
		Engine.Run(0.02f);
		// One exit dialog comes from the exit button and one from Escape.
		Assert.Equal(2, Debug.log.Count(l => l == ExitDialog));
		Click(0);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void OffAndroidEscapeAndExitDoNothingAndNeitherDoesAClickOnNothing()
	{
		Menu();
		Input.ReleaseKey(KeyCode.Escape);
		Engine.Run(0.02f);
		Click(6);
		// x = 20 lies outside every unit box; the nearest, at x = 8, spans 7.5 to 8.5.
		Click(20);
		Assert.DoesNotContain(Debug.log, l => l.Contains("Dialog") || l.StartsWith("OpenURL") || l.StartsWith("LoadLevel"));
	}
}
