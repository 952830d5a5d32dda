/*
 * At scene start, launches a coroutine that activates Touch once, 20 seconds later.
 */
using Boo.Lang;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LL10Pause : MonoBehaviour
{
	public GameObject Touch;
	public virtual void  Start (){
		StartCoroutine(NN());
	}
	public virtual IEnumerator  NN (){
		yield return new WaitForSeconds(20);
		Touch.SetActive(true);
	}
	public virtual void  Main (){}
}
