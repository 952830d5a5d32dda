/*
 * On start, plays the Animator on Elis and activates Saund, then after two seconds destroys Elis
 * and this object.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class AlmaL4 : MonoBehaviour
{
    public GameObject Elis;
    public GameObject Saund;
    public virtual void  Start (){
        Elis.GetComponent<Animator>().enabled = true;
        Saund.SetActive(true);
        StartCoroutine(DellElis());
    }

    public virtual IEnumerator  DellElis (){
        yield return new WaitForSeconds(2);
        Destroy(Elis);
        // Destroying itself ends the sequence, so it plays once.
        Destroy(gameObject);
    }

    public virtual void  Main (){}
}
