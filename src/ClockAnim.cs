/*
 * Picap disables TriggerClock's collider, then plays ClockOpen and openSound on the Animation and
 * AudioSource of ClockAnimationRoot.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ClockAnim : MonoBehaviour {

	public GameObject TriggerClock;
	public GameObject ClockAnimationRoot;
	public AnimationClip ClockOpen;
	public AudioClip openSound;

	public virtual void Picap () {
		// With the collider off, TriggerClock no longer takes part in collisions or raycasts.
		TriggerClock.GetComponent<Collider>().enabled = false;
		ClockAnimationRoot.GetComponent<Animation>().clip = ClockOpen;
		ClockAnimationRoot.GetComponent<Animation>().Play();
		ClockAnimationRoot.GetComponent<AudioSource>().clip = openSound;
		ClockAnimationRoot.GetComponent<AudioSource>().PlayOneShot(openSound);
	}

	public virtual void Main () {
	}

}
