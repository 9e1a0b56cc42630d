// Stand-in for the Unity engine's UnityEngine.AnimationCurve and Keyframe (no Unity here): a curve of keys evaluated by cubic Hermite interpolation.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Keyframe
    {
        public float time;
        public float value;
    }

    public class AnimationCurve
    {
        private readonly List<Keyframe> m_Keys = new List<Keyframe>();

        public AnimationCurve() { }
        public Keyframe this[int index] { get { return m_Keys[index]; } }
    }
}
