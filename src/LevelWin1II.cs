/*
 * Picap is a coroutine, so its wait only runs when it is started with StartCoroutine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LevelWin1II : MonoBehaviour {

	public GameObject Player;
	public GameObject PlayerNGUI;
	public GameObject SaveBatt;

	public virtual IEnumerator Picap () {
		// Shows SaveBatt and sets FadeInOut to direction 1 at speed 0.3, then after three seconds
		// destroys the player objects and loads LoadLevel2.
		SaveBatt.SetActive(true);
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.3f;
		yield return new WaitForSeconds(3);
		Destroy(Player);
		Destroy(PlayerNGUI);
		Application.LoadLevel("LoadLevel2");
	}

	public virtual void Main () {
	}

}
