using System;
using UnityEngine;

[System.Serializable]
public class TelefonPicapL1 : MonoBehaviour {

	public GameObject Telefon;
	public GameObject TextLevel;
	public GameObject Saund;

	/// <summary>
	/// Runs on pickup: the phone goes away and its caption and sound turn on in the same frame.
	/// </summary>
	public virtual void Picap () {
		Telefon.SetActive(false);
		TextLevel.SetActive(true);
		Saund.SetActive(true);
	}

	public virtual void Main () {
	}

}
