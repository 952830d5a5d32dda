/*
 * On start, sets RebenokRun as the clip of the Animation on RebonokAnimationRoot and plays it.
 */
using System;
using UnityEngine;

[System.Serializable]
public class RebenokRUUN : MonoBehaviour {

	public GameObject RebonokAnimationRoot;
	public AnimationClip RebenokRun;

	public virtual void Start () {
		RebonokAnimationRoot.GetComponent<Animation>().clip = RebenokRun;
		RebonokAnimationRoot.GetComponent<Animation>().Play();
	}

	public virtual void Main () {
	}

}
