/*
 * On start, shows SaveBatt and starts a fade, waits two seconds, then destroys the player objects
 * and loads the LoadLevel5 scene.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class ENDLevel4 : MonoBehaviour
{
    public GameObject Player;
    public GameObject PlayerNGUI;
    public GameObject SaveBatt;
    public virtual void  Start (){
        StartCoroutine(Win());
    }

    public virtual IEnumerator  Win (){
        SaveBatt.SetActive(true);
        // These FadeInOut fields are static, shared by every FadeInOut user.
        FadeInOut.fadeDir = 1;
        FadeInOut.fadeSpeed = 0.6f;
        yield return new WaitForSeconds(2);
        Destroy(Player);
        Destroy(PlayerNGUI);
        Application.LoadLevel("LoadLevel5");
    }

    public virtual void  Main (){}
}
