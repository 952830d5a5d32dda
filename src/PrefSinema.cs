/*
 * Stores 9 under the PlayerPrefs key "Level" when this component starts.
 */
using UnityEngine;

[System.Serializable]
public class PrefSinema : MonoBehaviour
{
	public virtual void  Start (){
		PlayerPrefs.SetInt("Level", 9);
	}
	public virtual void  Main (){}
}
