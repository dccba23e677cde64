using UnityEngine;

/// <summary>
/// Follows the target on X and Z only, keeping this object's own height.
/// </summary>
public class targetflow : MonoBehaviour {
	public Transform target;
	public Transform[] targets = new Transform[0];

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = new Vector3 (target.transform.position.x, transform.position.y, target.transform.position.z);
	}

	void hit (Transform t) {
		target = t;
	}

	/// <summary>
	/// Follows the robot that robotLoading.robotCamCounter names.
	/// </summary>
	void SetTar () {
		target = targets [robotLoading.robotCamCounter - 1];
	}

	void targetrank3 () {
		target = targets [2];
	}
}
