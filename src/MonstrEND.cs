/*
 * Activates ENDGame as soon as this component starts, through END, which can also be called
 * directly.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class MonstrEND : MonoBehaviour {

	public GameObject ENDGame;

	public virtual void Start () {
		END();
	}

	public virtual void END () {
		ENDGame.SetActive(true);
	}

	public virtual void Main () {
	}

}
