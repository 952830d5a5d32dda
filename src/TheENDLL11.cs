/*
 * Runs an ending sequence: Picap hides Spher and DoorOPEN, shows Freez, disables the Pause
 * collider and three player cameras, activates MaxSinema and AllesaSinema, then starts END. END
 * slows time and sound pitch to 0.3, restores them, shows AllesaCrash, starts a FadeInOut fade,
 * destroys the player objects and loads "Dead2".
 */
using Boo.Lang;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TheENDLL11 : MonoBehaviour
{
	public GameObject MaxSinema;
	public GameObject AllesaSinema;
	public Camera PlayerCamera;
	public Camera PlayerCamera1;
	public Camera PlayerCamera2;
	public GameObject MaxCamera;
	public GameObject DoorOPEN;
	public GameObject Freez;
	public GameObject Player;
	public GameObject PlayerNGUI;
	public GameObject Spher;
	public GameObject AllesaCrash;
	public AudioSource Saund1;
	public AudioSource Saund2;
	public AudioSource Saund3;
	public GameObject Pause;
	public virtual void  Picap (){
		Spher.SetActive(false);
		Freez.SetActive(true);
		DoorOPEN.SetActive(false);
		Pause.GetComponent<Collider>().enabled = false;
		PlayerCamera.GetComponent<Camera>().enabled = false;
		PlayerCamera1.GetComponent<Camera>().enabled = false;
		PlayerCamera2.GetComponent<Camera>().enabled = false;
		MaxSinema.SetActive(true);
		AllesaSinema.SetActive(true);
		StartCoroutine(END());
	}
	public virtual IEnumerator  END (){
		yield return new WaitForSeconds(1);
		Time.timeScale = 0.3f;
		// Each chained assignment sets Time.timeScale to 0.3 again and copies that value into the
		// pitch, so audio slows with the game.
		Saund1.GetComponent<AudioSource>().pitch = Time.timeScale = 0.3f;
		Saund2.GetComponent<AudioSource>().pitch = Time.timeScale = 0.3f;
		Saund3.GetComponent<AudioSource>().pitch = Time.timeScale = 0.3f;
		// WaitForSeconds counts scaled time, so at 0.3 this 3-second wait lasts about 10 real
		// seconds.
		yield return new WaitForSeconds(3);
		Time.timeScale = 1;
		Saund1.GetComponent<AudioSource>().pitch = Time.timeScale = 1;
		Saund2.GetComponent<AudioSource>().pitch = Time.timeScale = 1;
		Saund3.GetComponent<AudioSource>().pitch = Time.timeScale = 1;
		AllesaCrash.SetActive(true);
		yield return new WaitForSeconds(2);
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.15f;
		yield return new WaitForSeconds(5.3f);
		MaxCamera.GetComponent<Camera>().enabled = false;
		Destroy(Player);
		Destroy(PlayerNGUI);
		Application.LoadLevel("Dead2");
	}
	public virtual void  Main (){}
}
