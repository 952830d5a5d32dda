/*
 * On start, runs a timed subtitle sequence. It opens the text panel, shows Label1 to Label11 one
 * at a time, then closes the panel, swaps CameraOFF for CameraON, and activates Batt1, Batt2,
 * OFFTelefon, CameraPoisk and Zadanie.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TelefonOtvet : MonoBehaviour {

	public GameObject Label1;
	public GameObject Label2;
	public GameObject Label3;
	public GameObject Label4;
	public GameObject Label5;
	public GameObject Label6;
	public GameObject Label7;
	public GameObject Label8;
	public GameObject Label9;
	public GameObject Label10;
	public GameObject Label11;
	public GameObject CameraOFF;
	public GameObject CameraON;
	public GameObject Batt1;
	public GameObject Batt2;
	public GameObject CameraPoisk;
	public AnimationClip TextOpen;
	public AnimationClip TextClose;
	public GameObject TextAnimationRoot;
	public GameObject Zadanie;
	public GameObject Pause;
	public GameObject OFFTelefon;

	public virtual void Start () {
		StartCoroutine(Otvet());
	}

	public virtual IEnumerator Otvet () {
		// This is disabled before the first wait, and it is turned back on only when the coroutine
		// reaches its end. If the coroutine is stopped early or this object is destroyed, Pause's
		// collider stays off.
		Pause.GetComponent<Collider>().enabled = false;
		yield return new WaitForSeconds(3);
		// Setting the clip and then calling Play() runs TextOpen. Label1 appears half a second
		// later.
		TextAnimationRoot.GetComponent<Animation>().clip = TextOpen;
		TextAnimationRoot.GetComponent<Animation>().Play();
		yield return new WaitForSeconds(0.5f);
		// Each label is hidden in the same frame the next one is shown, so only one of the eleven
		// is visible at a time. The waits set how long each label is shown; for example, Label8
		// stays up for 14 seconds.
		Label1.SetActive(true);
		yield return new WaitForSeconds(7);
		Label1.SetActive(false);
		Label2.SetActive(true);
		yield return new WaitForSeconds(6);
		Label2.SetActive(false);
		Label3.SetActive(true);
		yield return new WaitForSeconds(4.7f);
		Label3.SetActive(false);
		Label4.SetActive(true);
		yield return new WaitForSeconds(8);
		Label4.SetActive(false);
		Label5.SetActive(true);
		yield return new WaitForSeconds(11);
		Label5.SetActive(false);
		Label6.SetActive(true);
		yield return new WaitForSeconds(6.9f);
		Label6.SetActive(false);
		Label7.SetActive(true);
		yield return new WaitForSeconds(7.5f);
		Label7.SetActive(false);
		Label8.SetActive(true);
		yield return new WaitForSeconds(14);
		Label8.SetActive(false);
		Label9.SetActive(true);
		yield return new WaitForSeconds(8);
		Label9.SetActive(false);
		Label10.SetActive(true);
		yield return new WaitForSeconds(6);
		Label10.SetActive(false);
		Label11.SetActive(true);
		yield return new WaitForSeconds(8);
		Label11.SetActive(false);
		// Label11 goes off at 3 + 0.5 + 87.1 = 90.6 seconds after start, the moment the panel
		// starts to close.
		TextAnimationRoot.GetComponent<Animation>().clip = TextClose;
		TextAnimationRoot.GetComponent<Animation>().Play();
		Pause.GetComponent<Collider>().enabled = true;
		// These objects switch in the same frame TextClose starts, without waiting for the close
		// animation to finish.
		CameraOFF.SetActive(false);
		CameraON.SetActive(true);
		Batt1.SetActive(true);
		Batt2.SetActive(true);
		OFFTelefon.SetActive(true);
		CameraPoisk.SetActive(true);
		Zadanie.SetActive(true);
	}

	public virtual void Main () {
	}

}
