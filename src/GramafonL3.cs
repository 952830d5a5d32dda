/*
 * On start, turns Saund1S off and Saund2S on, then a coroutine swaps them back after 17.5 seconds,
 * so Saund2S stays active for that span once.
 */
using Boo.Lang;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GramafonL3 : MonoBehaviour
{
	public GameObject Saund1S;
	public GameObject Saund2S;
	public virtual void  Start (){
		Gramafon();
	}
	public virtual void  Gramafon (){
		Saund1S.SetActive(false);
		Saund2S.SetActive(true);
		StartCoroutine(Gramafon2());
	}
	public virtual IEnumerator  Gramafon2 (){
		yield return new WaitForSeconds(17.5f);
		Saund1S.SetActive(true);
		Saund2S.SetActive(false);
	}
	public virtual void  Main (){}
}
