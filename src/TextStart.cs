/*
 * On start, runs the opening text sequence. It opens the text panel, shows three labels in turn,
 * reveals Telefon partway through, then activates UnFreez and closes the panel. StartLogo appears
 * a second later. Pause's collider stays off until the very end.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TextStart : MonoBehaviour {

	public GameObject TextLebel1;
	public GameObject TextLabel2;
	public GameObject TextLabel3;
	public GameObject Telefon;
	public AnimationClip TextOpen;
	public AnimationClip TextClose;
	public GameObject TextAnimationRoot;
	public GameObject UnFreez;
	public GameObject StartLogo;
	public GameObject Pause;

	public virtual void Start () {
		StartCoroutine(StartText());
	}

	public virtual IEnumerator StartText () {
		Pause.GetComponent<Collider>().enabled = false;
		yield return new WaitForSeconds(0.8f);
		TextAnimationRoot.GetComponent<Animation>().clip = TextOpen;
		TextAnimationRoot.GetComponent<Animation>().Play();
		TextLebel1.SetActive(true);
		yield return new WaitForSeconds(5.5f);
		TextLebel1.SetActive(false);
		TextLabel2.SetActive(true);
		yield return new WaitForSeconds(2);
		// Telefon appears at 0.8 + 5.5 + 2 = 8.3 seconds, while TextLabel2 stays up four more
		// seconds.
		Telefon.SetActive(true);
		yield return new WaitForSeconds(4);
		TextLabel2.SetActive(false);
		TextLabel3.SetActive(true);
		yield return new WaitForSeconds(4.2f);
		TextLabel3.SetActive(false);
		UnFreez.SetActive(true);
		TextAnimationRoot.GetComponent<Animation>().clip = TextClose;
		TextAnimationRoot.GetComponent<Animation>().Play();
		// StartLogo and the Pause collider return at 16.5 + 1 = 17.5 seconds after start.
		yield return new WaitForSeconds(1);
		StartLogo.SetActive(true);
		Pause.GetComponent<Collider>().enabled = true;
	}

	public virtual void Main () {
	}

}
