/*
 * StartScen, when run as a coroutine, turns off VideoCamera, shows MaxScen for ten seconds, then
 * starts EndVideo. EndVideo sets FadeInOut to direction 1, swaps MaxScen for TextScen half a
 * second later, and re-enables the three player cameras.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SinemaScrept : MonoBehaviour {

	public Camera PlayerCamera;
	public Camera PlayerCamera1;
	public Camera PlayerCamera2;
	public GameObject MaxScen;
	public GameObject VideoCamera;
	public GameObject TextScen;

	public virtual IEnumerator StartScen () {
		VideoCamera.SetActive(false);
		MaxScen.SetActive(true);
		// The two waits run back to back, ten seconds in total.
		yield return new WaitForSeconds(7);
		yield return new WaitForSeconds(3);
		StartCoroutine(EndVideo());
	}

	public virtual IEnumerator EndVideo () {
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.5f;
		yield return new WaitForSeconds(0.5f);
		MaxScen.SetActive(false);
		TextScen.SetActive(true);
		PlayerCamera.GetComponent<Camera>().enabled = true;
		PlayerCamera1.GetComponent<Camera>().enabled = true;
		PlayerCamera2.GetComponent<Camera>().enabled = true;
		// Direction -1 at speed 0.3 is set in the same frame the cameras come back on.
		FadeInOut.fadeDir = -1;
		FadeInOut.fadeSpeed = 0.3f;
	}

	public virtual void Main () {
	}

}
