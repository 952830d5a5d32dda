/*
 * On start, enables the Animator on Elis and plays ElisSound once through ElisSaund1, then five
 * seconds later destroys Elis and this object.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AlmaBegv2 : MonoBehaviour {

	public GameObject Elis;
	public AudioClip ElisSound;
	public AudioSource ElisSaund1;

	public virtual void Start () {
		Elis.GetComponent<Animator>().enabled = true;
		StartCoroutine(DellElis());
	}

	public virtual IEnumerator DellElis () {
		ElisSaund1.GetComponent<AudioSource>().clip = ElisSound;
		// PlayOneShot plays the clip passed to it, not the one assigned above.
		ElisSaund1.GetComponent<AudioSource>().PlayOneShot(ElisSound);
		yield return new WaitForSeconds(5);
		Destroy(Elis);
		Destroy(gameObject);
	}

	public virtual void Main () {
	}

}
