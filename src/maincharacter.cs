/*
 * Moves the player from walking to driving and finishes the walking delivery. Entering the trigger
 * named Cubecollidecar sets the static count to 1 and disables that trigger so it fires once. It
 * also shows the driving controls, car camera and seated character, and hides the walking
 * character and joystick. Entering Parkingpizadelivery2 stops the walk, sends targetrank3 to the
 * main camera and starts lvlcomplete2.
 */
using UnityEngine;
using System.Collections;

public class maincharacter : MonoBehaviour {
	public GameObject arrowmen;
	public GameObject pizzalady;
	public GameObject menupizaaheading;
	public GameObject canvas;
	public GameObject carcamera;

	public GameObject joystick;
	public GameObject arrowcar;
	public GameObject character;
	public GameObject charactersit;

	public GameObject gas;
	public GameObject  brake;
	public GameObject  handbrake;
	public GameObject  kkmh;
	public GameObject  rpm;
	public GameObject  right;
	public GameObject  left;
	public GameObject  carcontrol;

	/// <summary>
	/// Static, so its value outlives this object and scene loads; Start puts it back to 0.
	/// </summary>
	public static int count = 0;

	// Use this for initialization
	void Start () {
		count = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col){
		if(col.name=="Cubecollidecar"){
			count = 1;
			col.GetComponent<BoxCollider>().enabled = false;
			canvas.SetActive(true);
			carcamera.SetActive(true);
			
			joystick.SetActive(false);
			charactersit.SetActive(true);
			arrowcar.SetActive(true);
			gas.GetComponent<UnityEngine.UI.Image>().enabled = true;
			brake.GetComponent<UnityEngine.UI.Image>().enabled = true;
			handbrake.GetComponent<UnityEngine.UI.Image>().enabled = true;
			kkmh.SetActive(true);
			rpm.SetActive(true);
			right.GetComponent<UnityEngine.UI.Image>().enabled = true;
			left.GetComponent<UnityEngine.UI.Image>().enabled = true;
			carcontrol.SetActive(true);

			character.SetActive(false);
		}

		if(col.name=="Parkingpizadelivery2"){
			
			joystick.SetActive(false);
			arrowmen.SetActive(false);
			GetComponent<Animation>().CrossFade("idle");
			// If targetflow is on the camera chain, targetrank3 makes it follow targets[2], so
			// that array needs at least three entries.
			GameObject.FindWithTag("MainCamera").SendMessageUpwards("targetrank3");
			pizzalady.SetActive(true);
			StartCoroutine("lvlcomplete2");
		}
		
	}
		
	IEnumerator lvlcomplete(){
		menupizaaheading.SetActive(false);
		yield return new WaitForSeconds(3f);
		Time.timeScale = 0;
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
	}
	IEnumerator lvlcomplete2(){
		yield return new WaitForSeconds(10.2f);
		Time.timeScale = 0;
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
	}
}
