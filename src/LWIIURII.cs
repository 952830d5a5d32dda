/*
 * On start, shows SaveBatt and sets the static FadeInOut direction to 1 at speed 0.3. One second
 * later it destroys Player and PlayerNGUI and loads LoadLevel3.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LWIIURII : MonoBehaviour {

	public GameObject Player;
	public GameObject PlayerNGUI;
	public GameObject SaveBatt;

	public virtual void Start () {
		StartCoroutine(Win());
	}

	public virtual IEnumerator Win () {
		SaveBatt.SetActive(true);
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.3f;
		yield return new WaitForSeconds(1);
		Destroy(Player);
		Destroy(PlayerNGUI);
		Application.LoadLevel("LoadLevel3");
	}

	public virtual void Main () {
	}

}
