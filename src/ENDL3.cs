/*
 * On start, shows SaveBatt and sets the static FadeInOut direction to 1 at speed 0.6. Two seconds
 * later it destroys Player and PlayerNGUI and loads LoadLevel4.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ENDL3 : MonoBehaviour {

	public GameObject Player;
	public GameObject PlayerNGUI;
	public GameObject SaveBatt;

	public virtual void Start () {
		StartCoroutine(Win());
	}

	public virtual IEnumerator Win () {
		SaveBatt.SetActive(true);
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.6f;
		yield return new WaitForSeconds(2);
		Destroy(Player);
		Destroy(PlayerNGUI);
		Application.LoadLevel("LoadLevel4");
	}

	public virtual void Main () {
	}

}
