/*
 * Timeline playable data carrying X and Y flip flags.
 */
using System;
using UnityEngine;
using UnityEngine.Playables;

[Serializable]
public class SpineSkeletonFlipBehaviour : PlayableBehaviour {
	public bool flipX;
    public bool flipY;

}
