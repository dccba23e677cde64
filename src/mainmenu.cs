/*
 * Runs the main menu. On Android, Start gets the Java activity instance and has it create an exit
 * dialog, which Escape or the exit button later shows. Start also alternates which ad is shown
 * across launches. Update raycasts from the pointer each frame and acts on the name of the
 * collider that is clicked.
 */
using UnityEngine;
using System.Collections;

public class mainmenu : MonoBehaviour {

	private Ray ray;
	private RaycastHit hit;

	public GameObject dialogexit;

	public GameObject fb;
	public GameObject exit;
	public GameObject play;
	public GameObject moreapps;
	public GameObject yes;
	public GameObject no;
	public static bool ads = false;

	private AndroidJavaClass exitClass;
	private AndroidJavaObject exitClassObject;

	// Use this for initialization
	void Start () {
		if (Application.platform == RuntimePlatform.Android) {
			exitClass = new AndroidJavaClass("com.unity.exitdialog.MainActivity");
			exitClassObject = exitClass.CallStatic<AndroidJavaObject>("instance");
			exitClassObject.Call("CreateExitDialog");
		}

		// A missing key reads 0, so the first launch shows the Unity ad and stores 1. The next
		// launch calls ShowChartbost and stores 2, and after that the two alternate.
		if (PlayerPrefs.GetInt ("Value", 0) == 1) {
			AdsHandler.Instance.ShowChartbost ();
			PlayerPrefs.SetInt ("Value", 2);
		} else {
			AdsHandler.Instance.ShowUnityAd ();
			PlayerPrefs.SetInt ("Value", 1);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape)){
			if (Application.platform == RuntimePlatform.Android) {
				exitClassObject.Call("ShowExitDialog");
			}
		}
		
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray,out hit) && Input.GetMouseButtonDown(0)){
			Debug.Log(hit.collider.name);
			if(hit.collider.name == "play"){
				// Loads the scene that follows this one in build order.
				Application.LoadLevel(Application.loadedLevel+1);
			}
			if(hit.collider.name == "moreapps" || hit.collider.gameObject == moreapps){
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");
			}
			if(hit.collider.name == "feedback"){
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.city.bus.simulator");
			}
			if(hit.collider.name == "exit" && Application.platform == RuntimePlatform.Android){
				exitClassObject.Call("ShowExitDialog");
			}	
		}
	}

	IEnumerator changecolor(GameObject gob){
		yield return new WaitForSeconds(0.2f);
		gob.GetComponent<SpriteRenderer>().color = Color.white;
	}
}
