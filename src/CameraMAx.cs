/*
 * Waits 1.5 seconds after start, sets the shared FadeInOut fade to direction 1 at speed 0.2, then
 * two seconds later to -1 at 0.5.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CameraMAx : MonoBehaviour
{
	public virtual IEnumerator  Start (){
		yield return new WaitForSeconds(1.5f);
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.2f;
		yield return new WaitForSeconds(2);
		FadeInOut.fadeDir = -1;
		FadeInOut.fadeSpeed = 0.5f;
	}
	public virtual void  Main (){}
}
