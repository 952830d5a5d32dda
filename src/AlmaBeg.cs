/*
 * Plays a one-off sequence on start: enables the Animator on Elis, shows Effect four seconds
 * later, then destroys Elis and this object after one more second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AlmaBeg : MonoBehaviour {

	public GameObject Elis;
	public GameObject Effect;

	public virtual void Start () {
		Elis.GetComponent<Animator>().enabled = true;
		StartCoroutine(DellElis());
	}

	public virtual IEnumerator DellElis () {
		yield return new WaitForSeconds(4);
		Effect.SetActive(true);
		yield return new WaitForSeconds(1);
		Destroy(Elis);
		Destroy(gameObject);
	}

	public virtual void Main () {
	}

}
