using UnityEngine;

public class rotationexcavator : MonoBehaviour {
	public Texture trexdifuse1;
	public Texture t2;
	
	// Use this for initialization
	void Start () {
	
	}

	void Changemat(){
	}
	
	// Update is called once per frame
	void  Update(){
		
		// 18 degrees a second, a full turn every 20 seconds at any frame rate.
		transform.Rotate (0, 18f * Time.deltaTime, 0);
		
	}
}
