/*
 * Timeline clip that builds its playable from the template flip behaviour, so flags set on the
 * clip reach playback. ClipCaps.None enables no extra clip features.
 */
using System;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.Timeline;

[Serializable]
public class SpineSkeletonFlipClip : PlayableAsset, ITimelineClipAsset {
	public SpineSkeletonFlipBehaviour template = new SpineSkeletonFlipBehaviour();

	public ClipCaps clipCaps { get { return ClipCaps.None; } }

	public override Playable CreatePlayable (PlayableGraph graph, GameObject owner) {
		return ScriptPlayable<SpineSkeletonFlipBehaviour>.Create(graph, template);
	}
}
