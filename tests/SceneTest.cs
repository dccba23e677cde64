using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Empties the scene before each test and builds objects as a level's Inspector would set them.
public abstract class SceneTest
{
	protected SceneTest()
	{
		Application.LoadLevel(0);
		Application.platform = RuntimePlatform.LinuxPlayer;
		Time.timeScale = 1;
		PlayerPrefs.DeleteAll();
		Input.SetAxis("Vertical", 0);
		Debug.log.Clear();
	}

	protected static GameObject Make(string name, string tag = "Untagged", GameObject parent = null)
	{
		var gameObject = new GameObject(name) { tag = tag };
		gameObject.transform.SetParent(parent?.transform);
		return gameObject;
	}

	// A main camera with its dialogs (hidden) and a targetflow following the given targets.
	protected static GameDialogs MainCamera(params Transform[] targets)
	{
		var camera = Make("Main Camera", "MainCamera");
		camera.AddComponent<Camera>().enabled = false;
		var follow = camera.AddComponent<targetflow>();
		follow.targets = targets;
		follow.target = targets[0];
		var dialogs = camera.AddComponent<GameDialogs>();
		dialogs.failedDialog = Make("failed");
		dialogs.successDialog = Make("success");
		dialogs.failedDialog.SetActive(false);
		dialogs.successDialog.SetActive(false);
		return dialogs;
	}

	// Sets each GameObject field the test left empty to an object of that name with a hidden Image; those named in active are active, the others not.
	protected static T Fill<T>(T script, params string[] active)
	{
		foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(GameObject) && f.GetValue(script) == null))
		{
			var gameObject = Make(field.Name);
			gameObject.AddComponent<UnityEngine.UI.Image>().enabled = false;
			gameObject.SetActive(active.Contains(field.Name));
			field.SetValue(script, gameObject);
		}
		return script;
	}
}
