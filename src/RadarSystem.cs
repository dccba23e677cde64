using UnityEngine;

/// <summary>
/// On the bus; switched off when the level fails. It has no behaviour of its own.
/// </summary>
public class RadarSystem : MonoBehaviour {
}
