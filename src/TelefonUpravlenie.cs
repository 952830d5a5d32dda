/*
 * Runs a phone screen's hang-up cycle: Brake and ActiveTelefon play PolojitSound, hide the call
 * controls and text, play SpriteBGNizBloc, show Zamok for three seconds, then hand over to
 * OnBrake. OnBrake plays SpriteBGNizUnloc and restores the controls and text. The two entry
 * coroutines differ only in which AudioSource plays the sound.
 */
using Boo.Lang;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TelefonUpravlenie : MonoBehaviour
{
	public Camera PlayerCamera;
	public AudioSource ZvukSource;
	public AudioClip PolojitSound;
	public GameObject OtvetitSound;
	public GameObject TelefonZvonokAnimation;
	public GameObject Otvet;
	public GameObject Otvet2;
	public GameObject Polojit;
	public GameObject TelefonText;
	public GameObject ObjectRootAnimationBG;
	public AnimationClip SpriteBGNizBloc;
	public AnimationClip SpriteBGNizUnloc;
	public GameObject Zamok;
	public GameObject DinamikON;
	public GameObject ReverZone;
	public virtual IEnumerator  Brake (){
		ZvukSource.GetComponent<AudioSource>().clip = PolojitSound;
		ZvukSource.GetComponent<AudioSource>().PlayOneShot(PolojitSound);
		TelefonZvonokAnimation.SetActive(false);
		Otvet.SetActive(false);
		Polojit.SetActive(false);
		ObjectRootAnimationBG.GetComponent<Animation>().clip = SpriteBGNizBloc;
		ObjectRootAnimationBG.GetComponent<Animation>().Play();
		TelefonText.SetActive(false);
		// Waiting for the clip's own length keeps Zamok hidden until the block animation ends, so
		// swapping the clip changes this delay.
		yield return new WaitForSeconds(SpriteBGNizBloc.length);
		Zamok.SetActive(true);
		yield return new WaitForSeconds(3);
		// OnBrake runs as its own coroutine, so Brake ends here while the unlock carries on.
		StartCoroutine(OnBrake());
	}
	public virtual IEnumerator  OnBrake (){
		Zamok.SetActive(false);
		ObjectRootAnimationBG.GetComponent<Animation>().clip = SpriteBGNizUnloc;
		ObjectRootAnimationBG.GetComponent<Animation>().Play();
		// Controls return only after the unlock clip's full length, and the text 0.3 seconds after
		// that.
		yield return new WaitForSeconds(SpriteBGNizUnloc.length);
		TelefonZvonokAnimation.SetActive(true);
		Otvet.SetActive(true);
		Polojit.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		TelefonText.SetActive(true);
	}
	public virtual IEnumerator  ActiveTelefon (){
		// Unlike Brake, this plays through the AudioSource on this same GameObject, which must
		// carry one.
		GetComponent<AudioSource>().clip = PolojitSound;
		GetComponent<AudioSource>().PlayOneShot(PolojitSound);
		TelefonZvonokAnimation.SetActive(false);
		Otvet.SetActive(false);
		Polojit.SetActive(false);
		ObjectRootAnimationBG.GetComponent<Animation>().clip = SpriteBGNizBloc;
		ObjectRootAnimationBG.GetComponent<Animation>().Play();
		TelefonText.SetActive(false);
		yield return new WaitForSeconds(SpriteBGNizBloc.length);
		Zamok.SetActive(true);
		yield return new WaitForSeconds(3);
		StartCoroutine(OnBrake());
	}
	public virtual void  Main (){}
}
