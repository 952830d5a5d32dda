/*
 * Seven seconds after start, turns Saund off and Saund2 on, plays RebenokRun on
 * RebonokAnimationRoot and activates SV.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CameraStopEffect : MonoBehaviour {

	public GameObject RebonokAnimationRoot;
	public AnimationClip RebenokRun;
	public GameObject Saund;
	public GameObject SV;
	public GameObject Saund2;

	public virtual void Start () {
		StartCoroutine(End());
	}

	public virtual IEnumerator End () {
		yield return new WaitForSeconds(7);
		Saund.SetActive(false);
		Saund2.SetActive(true);
		// Setting the clip first makes the parameterless Play() run RebenokRun.
		RebonokAnimationRoot.GetComponent<Animation>().clip = RebenokRun;
		RebonokAnimationRoot.GetComponent<Animation>().Play();
		SV.SetActive(true);
	}

	public virtual void Main () {
	}

}
