/*
 * Picap activates Intro, TargetM and TartetM2 and hides Object1 in one call, with no waits.
 */
using System;
using UnityEngine;

[System.Serializable]
public class StartIntroL3 : MonoBehaviour {

	public GameObject Intro;
	public GameObject TargetM;
	public GameObject TartetM2;
	public GameObject Object1;

	public virtual void Picap () {
		Intro.SetActive(true);
		Object1.SetActive(false);
		TargetM.SetActive(true);
		TartetM2.SetActive(true);
	}

	public virtual void Main () {
	}

}
