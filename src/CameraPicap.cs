/*
 * Picap swaps which scene objects are active in one call: it hides DoorWin, sb and CameraPoisk and
 * shows CameraBatt and CameraCnopca.
 */
using UnityEngine;

[System.Serializable]
public class CameraPicap : MonoBehaviour
{
	public GameObject sb;
	public GameObject CameraBatt;
	public GameObject CameraPoisk;
	public GameObject CameraCnopca;
	public GameObject DoorWin;
	public virtual void  Picap (){
		DoorWin.SetActive(false);
		CameraBatt.SetActive(true);
		CameraCnopca.SetActive(true);
		CameraPoisk.SetActive(false);
		sb.SetActive(false);
	}
	public virtual void  Main (){}
}
