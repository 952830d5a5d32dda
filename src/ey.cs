/*
 * Toggles a door. opendoor starts Open when dclosed is true and Close otherwise. Each coroutine
 * disables DoorOFFpicap's collider, plays its sound at the set volume and its animation, and waits
 * the clip's length. Only after that wait does it flip dclosed, swap which of the two trigger
 * objects is active, and re-enable the collider.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ey : MonoBehaviour {

	public GameObject DoorAnimationRoot;
	public GameObject DoorOFFpicap;
	public AnimationClip DoorOpen;
	public AnimationClip DoorClose;
	public bool dclosed;
	public AudioClip openSound;
	public AudioClip closeSound;
	public float openvolum;
	public float closevolum;
	public GameObject OpenDoorTrigger1;
	public GameObject OpenDoorTrigger2;

	public ey() {
		// The door starts closed unless a serialized value replaces this default when the
		// component loads.
		dclosed = true;
	}

	public virtual void opendoor () {
		// dclosed flips only after the animation wait, so the direction chosen here follows the
		// last finished move, not one still in progress.
		if (dclosed) { StartCoroutine(Open()); }
		else { StartCoroutine(Close()); }
	}

	public virtual IEnumerator Open () {
		DoorOFFpicap.GetComponent<Collider>().enabled = false;
		DoorAnimationRoot.GetComponent<AudioSource>().clip = openSound;
		DoorAnimationRoot.GetComponent<AudioSource>().PlayOneShot(openSound, openvolum);
		DoorAnimationRoot.GetComponent<Animation>().clip = DoorOpen;
		DoorAnimationRoot.GetComponent<Animation>().Play();
		// The state change is tied to the clip's own length; a 1.5-second DoorOpen flips dclosed
		// 1.5 seconds after the call.
		yield return new WaitForSeconds(DoorOpen.length);
		dclosed = false;
		OpenDoorTrigger1.SetActive(true);
		OpenDoorTrigger2.SetActive(false);
		DoorOFFpicap.GetComponent<Collider>().enabled = true;
	}

	public virtual IEnumerator Close () {
		DoorOFFpicap.GetComponent<Collider>().enabled = false;
		DoorAnimationRoot.GetComponent<AudioSource>().clip = closeSound;
		DoorAnimationRoot.GetComponent<AudioSource>().PlayOneShot(closeSound, closevolum);
		DoorAnimationRoot.GetComponent<Animation>().clip = DoorClose;
		DoorAnimationRoot.GetComponent<Animation>().Play();
		yield return new WaitForSeconds(DoorClose.length);
		dclosed = true;
		// This mirrors Open: after closing, OpenDoorTrigger2 is active and OpenDoorTrigger1 is
		// not.
		OpenDoorTrigger1.SetActive(false);
		OpenDoorTrigger2.SetActive(true);
		DoorOFFpicap.GetComponent<Collider>().enabled = true;
	}

	public virtual void Main () {
	}

}
