/*
 * Stores 2 under the PlayerPrefs key "Level" when this component starts.
 */
using UnityEngine;

[System.Serializable]
public class PrefLevel2 : MonoBehaviour
{
	public virtual void  Start (){
		PlayerPrefs.SetInt("Level", 2);
	}
	public virtual void  Main (){}
}
