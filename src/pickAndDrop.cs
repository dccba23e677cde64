/*
 * Runs passenger pickup and drop-off at bus stops. Triggers tagged parking1 and parking2 are
 * loading stops, and parking10 and parking11 are unloading stops. Each stop disables itself, marks
 * its parent done, hides the parent's mesh, freezes the bus and snaps it onto the stop, then
 * starts its own delay coroutine. Loading coroutines add to passangerCounter and activate
 * UnLoadParkings once it reaches pCounter. Unloading coroutines subtract from pCounter and start
 * levelComplete when it reaches zero.
 */
using UnityEngine;
using System.Collections;

public class pickAndDrop : MonoBehaviour {

	public GameObject[] passangersLP1 = new GameObject[0];
	public GameObject[] passangersLP2 = new GameObject[0];
	
	public GameObject[] passangersUP1 = new GameObject[0];
	public GameObject[] passangersUP2 = new GameObject[0];
	
	public GameObject[] UnLoadParkings = new GameObject[0];

	private int passangerCounter;
	/// <summary>
	/// Used twice: as the boarding target for loading and as the remaining count for unloading.
	/// Example: with pCounter 6 and loading groups of 4 and 2, unloading is enabled after both
	/// stops; drop-offs of 3 and 3 bring it to 0 and complete the level.
	/// </summary>
	public int pCounter;

	// Use this for initialization
	void Start () {
		passangerCounter = 0;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter(Collider col){
		//------------parkings LP-----------
		if(col.tag == "parking1"){
			col.enabled = false;
			col.transform.parent.tag = "done";
			col.transform.parent.GetComponent<MeshRenderer>().enabled = false;
			transform.GetComponent<Rigidbody>().isKinematic = true;
			// Copies the stop's x and z but keeps the bus's own height.
			transform.position = new Vector3(col.transform.position.x,transform.position.y,col.transform.position.z);
			transform.rotation = col.transform.rotation; 
			for(int k = 0 ; k <= passangersLP1.Length-1;k++){
				passangersLP1[k].GetComponent<CharterScript>().enabled = true;
				// Enabling CharterScript with a walk animation sets the waiting passengers moving;
				// dealy1 deactivates them six seconds later.
				passangersLP1[k].GetComponent<Animation>().CrossFade("walk");
			}
			StartCoroutine("dealy1");

		}else if(col.tag == "parking2"){
			col.enabled = false;
			col.transform.parent.tag = "done";
			col.transform.parent.GetComponent<MeshRenderer>().enabled = false;
			transform.GetComponent<Rigidbody>().isKinematic = true;
			transform.position = new Vector3(col.transform.position.x,transform.position.y,col.transform.position.z);
			transform.rotation = col.transform.rotation; 
			for(int k = 0 ; k <= passangersLP2.Length-1;k++){
				passangersLP2[k].GetComponent<CharterScript>().enabled = true;
				passangersLP2[k].GetComponent<Animation>().CrossFade("walk");
			}
			StartCoroutine("dealy2");
		}
		//-----------------Parking UP-------
		else if(col.tag == "parking10"){
			col.enabled = false;
			col.transform.parent.tag = "done";
			col.transform.parent.GetComponent<MeshRenderer>().enabled = false;
			transform.GetComponent<Rigidbody>().isKinematic = true;
			transform.position = new Vector3(col.transform.position.x,transform.position.y,col.transform.position.z);
			transform.rotation = col.transform.rotation; 
			col.enabled = false;
			for(int k = 0 ; k <= passangersUP1.Length-1;k++){
				// Drop-off passengers appear at the stop; dealy10 later disables their
				// CharterScript and sets them to idle.
				passangersUP1[k].SetActive(true);
			}
			StartCoroutine("dealy10");
		}
		else if(col.tag == "parking11"){
			col.enabled = false;
			col.transform.parent.tag = "done";
			col.transform.parent.GetComponent<MeshRenderer>().enabled = false;
			transform.GetComponent<Rigidbody>().isKinematic = true;
			transform.position = new Vector3(col.transform.position.x,transform.position.y,col.transform.position.z);
			transform.rotation = col.transform.rotation; 
			col.enabled = false;
			for(int k = 0 ; k <= passangersUP2.Length-1;k++){
				passangersUP2[k].SetActive(true);
			}
			StartCoroutine("dealy11");
		}
		
	}
	
	IEnumerator dealy1(){
		// Counted before the wait, so if both loading stops finish close together, the later check
		// sees the combined total.
		passangerCounter += passangersLP1.Length;
		yield return new WaitForSeconds(6f);
		// Releases the bus that the trigger froze.
		transform.GetComponent<Rigidbody>().isKinematic = false;
		for(int k = 0 ; k <= passangersLP1.Length-1;k++){
			passangersLP1[k].SetActive(false);
		}
		if(passangerCounter >= pCounter){
			for(int k = 0 ; k <= UnLoadParkings.Length-1;k++){
				UnLoadParkings[k].SetActive(true);
			}
		}

	}
	IEnumerator dealy2(){
		passangerCounter += passangersLP2.Length;
		yield return new WaitForSeconds(6f);
		transform.GetComponent<Rigidbody>().isKinematic = false;
		for(int k = 0 ; k <= passangersLP2.Length-1;k++){
			passangersLP2[k].SetActive(false);
		}
		if(passangerCounter >= pCounter){
			for(int k = 0 ; k <= UnLoadParkings.Length-1;k++){
				UnLoadParkings[k].SetActive(true);
			}
		}
	}
	IEnumerator dealy10(){
		pCounter -= passangersUP1.Length;
		yield return new WaitForSeconds(10f);
		for(int k = 0 ; k <= passangersUP1.Length-1;k++){
			passangersUP1[k].GetComponent<CharterScript>().enabled = false;
			passangersUP1[k].GetComponent<Animation>().CrossFade("idle");
		}
		transform.GetComponent<Rigidbody>().isKinematic = false;
		// Uses <= 0, so dropping off more passengers than pCounter held also completes the level.
		if(pCounter <=0){
			StartCoroutine("levelComplete");
		}
	}
	
	IEnumerator dealy11(){
		pCounter -= passangersUP2.Length;
		yield return new WaitForSeconds(10f);
		for(int k = 0 ; k <= passangersUP2.Length-1;k++){
			passangersUP2[k].GetComponent<CharterScript>().enabled = false;
			passangersUP2[k].GetComponent<Animation>().CrossFade("idle");
		}
		transform.GetComponent<Rigidbody>().isKinematic = false;
		if(pCounter <=0){
			StartCoroutine("levelComplete");
		}
	}
	
	IEnumerator levelComplete(){
			// Leaves Time.timeScale unchanged, unlike the lvlcomplete coroutines in the other
			// scripts.
			yield return new WaitForSeconds(0.5f);
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs> ().Dia_Success ();
	}
}
