/*
 * On entering the trigger named parkingcube, deactivates that cube and freezes this rigidbody, and
 * delay releases it three seconds later. LevelComplete, when started, waits three seconds, shows
 * the success dialog and sets Time.timeScale to 0.
 */
using UnityEngine;
using System.Collections;

public class stopCar : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	 void OnTriggerEnter(Collider col){
       if(col.name =="parkingcube"){
           col.gameObject.SetActive(false);
           Debug.Log("Car Collided with the box!");
           transform.GetComponent<Rigidbody>().isKinematic = true;
           StartCoroutine("delay");
           
        }
   }
   
   IEnumerator delay(){
       yield return new WaitForSeconds(3f);
       transform.GetComponent<Rigidbody>().isKinematic = false;
   }
   
   IEnumerator LevelComplete(){
		yield return new WaitForSeconds(3f);
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
		Time.timeScale = 0;
   }
}
