using UnityEngine;

/// <summary>
/// Moves a traffic car, civilian or passenger along its way points while enabled.
/// </summary>
public class CharterScript : MonoBehaviour {
	/// <summary>
	/// A traffic car's number, 1-based: heicalcollision picks traficCars[tag-1].
	/// </summary>
	public new int tag;
	public Transform[] wayPoints = new Transform[0];
	public float speed = 2f;
	private int current;

	// Update is called once per frame
	void Update () {
		if (current < wayPoints.Length) {
			transform.position = Vector3.MoveTowards (transform.position, wayPoints [current].position, speed * Time.deltaTime);
			if (Vector3.Distance (transform.position, wayPoints [current].position) < 0.01f) {
				current++;
			}
		}
	}
}
