/*
 * Drives a two-stage robot loading sequence from CharacterController hits on two named cubes, each
 * deactivated on its first hit. Hitting des1Cube moves to stage two: both static counters become
 * 2, and the slopes, destinations and joysticks swap. The yellow robot then appears and the view
 * moves from the car camera to the main camera, which is told to retarget. Hitting des2Cube hides
 * all controls and, by scene build index, either shows success after two seconds or hands over to
 * the loaded truck.
 */
using UnityEngine;
using System.Collections;

public class robotLoading : MonoBehaviour {



	public GameObject slope1;
	public GameObject gas;
	public GameObject  brake;
	public GameObject  handbrake;
	public GameObject  rpm;

	public GameObject  left;
	public GameObject  right;
	
	public GameObject truckDes;

	public GameObject slope2;
	public GameObject des1;
	public GameObject des2;

	public GameObject carControles;
	public GameObject truckControles;
	public GameObject joyStic1;
	public GameObject joyStic2;

	public GameObject carbtn;
	public GameObject robootbtn;
	public GameObject whiteRobot;
	public GameObject tempWhiteLimo;
	public GameObject yellowRobot;
	public GameObject tempYellow;
	public GameObject loadedtruck;
	public GameObject truck2;

	public GameObject carCam;

	public GameObject mainCam;
	public GameObject loadedTruckCam;

	/// <summary>
	/// Read by targetflow.SetTar as targets[robotCamCounter - 1], so 1 follows targets[0] and 2
	/// follows targets[1]. Because it is static, Start resets it on each load.
	/// </summary>
	public static int robotCamCounter = 1;

	// Use this for initialization
	void Start () {
		robotCamCounter = 1;
		JoystickEvent.conversionCounter = 1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnControllerColliderHit(ControllerColliderHit hit) {
		if(hit.collider.name=="des1Cube"){
			hit.collider.gameObject.SetActive(false);
			Debug.Log("Car Collided with the box!");
			JoystickEvent.conversionCounter = 2;
			robotCamCounter = 2;
			carbtn.SetActive(true);
			robootbtn.SetActive(false);
			slope1.SetActive(false);
			slope2.SetActive(true);
			des1.SetActive(false);
			des2.SetActive(true);
			joyStic1.SetActive(false);
			joyStic2.SetActive(true);
			carControles.SetActive(false);
			tempWhiteLimo.SetActive(true);
			yellowRobot.SetActive(true);
			
			whiteRobot.SetActive(false);
			carCam.SetActive(false);
			mainCam.GetComponent<Camera>().enabled = true;
			// SetTar reads robotCamCounter, so the counter must already be set to 2 above before
			// this message is sent.
			GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar");
		}else if(hit.collider.name=="des2Cube"){

			hit.collider.gameObject.SetActive(false);
			Debug.Log("Car2 Collided with the box!");
			carbtn.SetActive(false);
			robootbtn.SetActive(false);
			slope1.SetActive(false);
			slope2.SetActive(false);
			des2.SetActive(false);
			joyStic1.SetActive(false);
			joyStic2.SetActive(false);
			carControles.SetActive(false);
			tempYellow.SetActive(true);
			

			// Uses the yellow robot's children at indexes 1 and 3, so the robot needs at least
			// four children.
			GameObject eye1 =  yellowRobot.transform.GetChild(1).gameObject;
			GameObject eye2 =  yellowRobot.transform.GetChild(3).gameObject;

			eye1.SetActive(false);
			eye2.SetActive(false);

			// Scenes in neither list get no dialog and no truck handover from this branch; for
			// example, scene 6 takes only the truck path.
			if(Application.loadedLevel == 3 || Application.loadedLevel == 5 || Application.loadedLevel == 7 || Application.loadedLevel == 8 || Application.loadedLevel == 10 || Application.loadedLevel == 13 || Application.loadedLevel == 15){
				StartCoroutine("showSuccessDailog");
			}
			
			if(Application.loadedLevel == 6 || Application.loadedLevel == 11 || Application.loadedLevel == 16){
				truckDes.SetActive(true);
				truck2.SetActive(false);
				loadedTruckCam.SetActive(true);
				truckControles.SetActive(true);
				gas.GetComponent<UnityEngine.UI.Image>().enabled = true;
				brake.GetComponent<UnityEngine.UI.Image>().enabled = true;
				handbrake.GetComponent<UnityEngine.UI.Image>().enabled = true;
				right.GetComponent<UnityEngine.UI.Image>().enabled = true;
				left.GetComponent<UnityEngine.UI.Image>().enabled = true;
				rpm.SetActive(true);
				loadedtruck.SetActive(true);
				
			}
		}
	}


	IEnumerator showSuccessDailog(){
			yield return new WaitForSeconds(2f);
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs> ().Dia_Success ();
		
	
	}
}
