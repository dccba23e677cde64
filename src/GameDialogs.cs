using UnityEngine;

/// <summary>
/// On the main camera: opens the level's failed or success dialog.
/// </summary>
public class GameDialogs : MonoBehaviour {
	public GameObject failedDialog;
	public GameObject successDialog;

	public void Dia_Failed () {
		failedDialog.SetActive (true);
	}

	public void Dia_Success () {
		successDialog.SetActive (true);
	}
}
