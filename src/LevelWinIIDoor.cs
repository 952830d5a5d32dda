/*
 * DoorWin hides DoorClose and plays ElisSound once through ElisSaund1. All of this happens inside
 * the call, with no waits.
 */
using System;
using UnityEngine;

[System.Serializable]
public class LevelWinIIDoor : MonoBehaviour {

	public GameObject DoorClose;
	public AudioClip ElisSound;
	public AudioSource ElisSaund1;

	public virtual void DoorWin () {
		DoorClose.SetActive(false);
		ElisSaund1.GetComponent<AudioSource>().clip = ElisSound;
		ElisSaund1.GetComponent<AudioSource>().PlayOneShot(ElisSound);
	}

	public virtual void Main () {
	}

}
