/*
 * Picap disables the Pause collider, activates ZVUKTelefon and DialgStart, and hides TelefonUP,
 * all within one call.
 */
using UnityEngine;

[System.Serializable]
public class TelefonUPL11 : MonoBehaviour
{
	public GameObject DialgStart;
	public GameObject TelefonUP;
	public GameObject ZVUKTelefon;
	public GameObject Pause;
	public virtual void  Picap (){
		Pause.GetComponent<Collider>().enabled = false;
		ZVUKTelefon.SetActive(true);
		TelefonUP.SetActive(false);
		DialgStart.SetActive(true);
	}
	public virtual void  Main (){}
}
