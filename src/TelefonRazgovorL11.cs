/*
 * Plays a one-pass phone conversation on start: Otvet opens the caption panel with TextOpen and
 * steps through twelve labels. It then swaps the sound objects, activates Anfriz, SaundENDTelefon
 * and ENDGame, re-enables the Pause collider and plays TextClose. Every delay is a WaitForSeconds,
 * so the sequence follows scaled game time.
 */
using Boo.Lang;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TelefonRazgovorL11 : MonoBehaviour
{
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
	public GameObject Label12;
	public GameObject SaundENDTelefon;
	public AnimationClip TextOpen;
	public AnimationClip TextClose;
	public GameObject TextAnimationRoot;
	public GameObject Anfriz;
	public GameObject ENDGame;
	public GameObject SaundOFF;
	public GameObject SaundON;
	public GameObject Pause;
	public virtual void  Start (){
		StartCoroutine(Otvet());
	}
	/// <summary>
	/// Timed caption script: each label stays active for the wait before it is swapped for the
	/// next. The captions span about 69 seconds, or 72 seconds counting the opening waits.
	/// </summary>
	public virtual IEnumerator  Otvet (){
		yield return new WaitForSeconds(3);
		// The clip is assigned before Play because parameterless Play runs the component's current
		// clip; TextClose is played the same way at the end.
		TextAnimationRoot.GetComponent<Animation>().clip = TextOpen;
		TextAnimationRoot.GetComponent<Animation>().Play();
		// Label1 appears 0.5 seconds after the open clip starts, 3.5 seconds after Start.
		yield return new WaitForSeconds(0.5f);
		Label1.SetActive(true);
		yield return new WaitForSeconds(4);
		Label1.SetActive(false);
		Label2.SetActive(true);
		yield return new WaitForSeconds(8);
		Label2.SetActive(false);
		Label3.SetActive(true);
		yield return new WaitForSeconds(5.5f);
		Label3.SetActive(false);
		Label4.SetActive(true);
		yield return new WaitForSeconds(7);
		Label4.SetActive(false);
		Label5.SetActive(true);
		yield return new WaitForSeconds(7);
		Label5.SetActive(false);
		Label6.SetActive(true);
		yield return new WaitForSeconds(5);
		Label6.SetActive(false);
		Label7.SetActive(true);
		yield return new WaitForSeconds(5);
		Label7.SetActive(false);
		Label8.SetActive(true);
		yield return new WaitForSeconds(7);
		Label8.SetActive(false);
		Label9.SetActive(true);
		yield return new WaitForSeconds(3.5f);
		Label9.SetActive(false);
		Label10.SetActive(true);
		yield return new WaitForSeconds(7);
		Label10.SetActive(false);
		Label11.SetActive(true);
		yield return new WaitForSeconds(2.5f);
		Label11.SetActive(false);
		Label12.SetActive(true);
		// Label12 stays up for this last 7 seconds; then the sound swap and the closing objects
		// all change in the same frame.
		yield return new WaitForSeconds(7);
		SaundOFF.SetActive(false);
		SaundON.SetActive(true);
		Label12.SetActive(false);
		Anfriz.SetActive(true);
		SaundENDTelefon.SetActive(true);
		// ENDGame, the Pause collider and the close clip follow one second after the end sound, at
		// about 73 seconds in total (3 + 0.5 + 68.5 + 1).
		yield return new WaitForSeconds(1);
		ENDGame.SetActive(true);
		Pause.GetComponent<Collider>().enabled = true;
		TextAnimationRoot.GetComponent<Animation>().clip = TextClose;
		TextAnimationRoot.GetComponent<Animation>().Play();
	}
	public virtual void  Main (){}
}
