/*
 * Activates five dust objects one after another, three seconds apart, from the moment the
 * component starts, so Dust5 appears twelve seconds in.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DustTimer : MonoBehaviour {

	public GameObject Dust1;
	public GameObject Dust2;
	public GameObject Dust3;
	public GameObject Dust4;
	public GameObject Dust5;

	public virtual void Start () {
		StartCoroutine(Dust());
	}

	/// <summary>
	/// Objects are only switched on, never off, so all five stay active after the coroutine ends.
	/// </summary>
	public virtual IEnumerator Dust () {
		Dust1.SetActive(true);
		yield return new WaitForSeconds(3);
		Dust2.SetActive(true);
		yield return new WaitForSeconds(3);
		Dust3.SetActive(true);
		yield return new WaitForSeconds(3);
		Dust4.SetActive(true);
		yield return new WaitForSeconds(3);
		Dust5.SetActive(true);
	}

	public virtual void Main () {
	}

}
