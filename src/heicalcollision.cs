/*
 * Reacts to the player vehicle's collisions. A hit on anything but ground or parking vibrates the
 * device and, when tag is 1, hides a life icon. Losing the last life, or hitting a civilian or
 * passenger, starts levelFailed. That coroutine disables the controls, swaps to the main camera
 * and freezes the rigidbody, then after four seconds shows the failure dialog and stops time.
 * Traffic cars that are hit have their CharterScript paused for three seconds.
 */
using UnityEngine;
using System.Collections;

public class heicalcollision : MonoBehaviour {
	private RaycastHit hit;
	
	public GameObject carcontrol;
	public GameObject cartitlecontrolbutton;
	public GameObject carcamera;
	public TextMesh levelFailText;
	public TextMesh curentbalval;
	public TextMesh totalbalval;
	public TextMesh lvlbonusval;
	private Camera cam;
	/// <summary>
	/// Hides Component.tag; 1 means lives are deducted.
	/// </summary>
	public int tag;
	/// <summary>
	/// Indexed by lifeCount-1, so lifeCount must not exceed the array length; the highest-numbered
	/// icon still shown is hidden first.
	/// </summary>
	public GameObject [] playerLife;
	public AudioClip completeSound;
	public AudioClip crash;
	public int lifeCount;
	private bool isCollided;
	private int life = 150;

	public GameObject [] traficCars = new GameObject[0];
	public AudioClip failSound;

	// Use this for initialization
	void Start () {
		GameObject.FindWithTag ("pause").SetActive (true);
		cam = GameObject.FindWithTag ("MainCamera").GetComponent<Camera> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerExit(Collider col){
	}

	void OnTriggerEnter(Collider col){
		if(col.tag == "cars"){
		}
	}

	void OnCollisionEnter(Collision col){  
		Debug.Log("Bus Takra with Cone " + col.collider.name + "jjj"+col.collider.tag);
		// Example with lifeCount 3: two hits hide playerLife[2] and [1], leaving lifeCount at 1.
		// The third hides playerLife[0] and starts the failure, and isCollided then blocks more
		// deductions until OnCollisionExit clears it.
		if(col.collider.tag!="ground" && col.collider.tag!="parking" && !isCollided){
		Handheld.Vibrate();
		if(tag == 1){
			life--;
			playerLife[lifeCount-1].SetActive(false);
			if(lifeCount > 1){
				lifeCount--;
			}else{
				GameObject.FindWithTag("pause").GetComponent<BoxCollider>().enabled = false;
				StartCoroutine("levelFailed");
				isCollided = true;
			}	
		}
		}
		// This check is separate from the block above, so a hit on a traffic car can also cost a
		// life.
		if(col.collider.tag == "cars"){
					
			col.transform.GetComponentInParent<CharterScript>().enabled = false;
			// The car's tag later selects traficCars[carTag-1], so a car tag of 0 or above the
			// array length throws there.
			int carTag = col.collider.gameObject.GetComponentInParent<CharterScript>().tag;
			print("trafic car collided" + carTag);
			StartCoroutine("addCharterScripttoTraficCar", carTag);
			
		}
	 
		if(col.collider.tag == "civilian"){
			levelFailText.text = "You have killed a Civilian";
			col.collider.gameObject.GetComponent<Animation>().Play("death");
			col.collider.transform.GetComponent<CharterScript>().enabled = false;
			col.collider.transform.GetComponent<BoxCollider>().enabled = false;
			StartCoroutine("levelFailed");
		}
		
		if(col.collider.tag == "passanger"){
			levelFailText.text = "You have killed a Passanger";
			col.collider.gameObject.GetComponent<Animation>().Play("death");
			col.collider.transform.GetComponent<CharterScript>().enabled = false;
			col.collider.transform.GetComponent<BoxCollider>().enabled = false;
			StartCoroutine("levelFailed");
		}
	}

	IEnumerator levelFailed(){
		carcontrol.SetActive(false);
			cartitlecontrolbutton.SetActive(false);
			gameObject.GetComponent<RadarSystem>().enabled = false;
			yield return new WaitForSeconds(0.02f);
			GameObject.FindWithTag("MainCamera").GetComponent<Camera>().enabled = true;
			carcamera.SetActive(false);
			GetComponent<Rigidbody>().isKinematic = true;
		
		// Sends child 10 to any hit method on the main camera or its parents; targetflow.hit makes
		// that child its follow target. This object needs at least eleven children.
		GameObject.FindWithTag("MainCamera").SendMessageUpwards("hit" , gameObject.transform.GetChild(10));

		yield return new WaitForSeconds(4f);
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
		// Set after the dialog call; with the time scale at 0, WaitForSeconds coroutines and
		// physics stop advancing.
		Time.timeScale = 0;
		Debug.Log("Bhai g dobara start karo");
	}

	IEnumerator lvlcomplete(){
		yield return new WaitForSeconds(9f);
		Time.timeScale = 0;
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
	}
	
	void OnCollisionExit(Collision col){
		if(col.collider.tag!="ground"){
			isCollided = false;
		}
		
	}
	
	IEnumerator addCharterScripttoTraficCar(int carTag){
		yield return new WaitForSeconds(3);
		// Re-enables the collided car's script three seconds later.
		traficCars[carTag-1].GetComponent<CharterScript>().enabled = true;
	}
}
