/*
 * Picap puts the scene into its ending state in one call: it hides DoorCol, activates Freez,
 * CameraStop, Intro and LevelWin, and turns off the player camera.
 */
using System;
using UnityEngine;

[System.Serializable]
public class LeWin2 : MonoBehaviour {

	public Camera PlayerCamera;
	public GameObject Freez;
	public GameObject LevelWin;
	public GameObject Intro;
	public GameObject DoorCol;
	public GameObject CameraStop;

	public virtual void Picap () {
		DoorCol.SetActive(false);
		Freez.SetActive(true);
		CameraStop.SetActive(true);
		// GetComponent on a Camera returns the Camera on the same object, so this disables
		// PlayerCamera itself.
		PlayerCamera.GetComponent<Camera>().enabled = false;
		Intro.SetActive(true);
		LevelWin.SetActive(true);
	}

	public virtual void Main () {
	}

}
