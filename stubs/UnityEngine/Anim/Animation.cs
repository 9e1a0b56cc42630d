// Stand-in for the Unity engine's legacy Animation, AnimationState, AnimationClip, AnimationEvent, WrapMode and QueueMode (no Unity here): clip states whose time follows game time.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }

    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

    public enum QueueMode { CompleteOthers = 0 }

    public class AnimationEvent
    {
        public string functionName = "";
        public string stringParameter = "";
        public float time;
    }

    public class AnimationClip : Object
    {
        private readonly List<AnimationEvent> eventList = new List<AnimationEvent>();

        public float length = 1f;
        public float frameRate = 30f;
        public WrapMode wrapMode = WrapMode.Default;
        public bool legacy = true;
    }

    public class AnimationState
    {
        private float mTime;
        private float lastSample = float.NaN;
        private bool mEnabled;
        internal Animation owner;

        public string name;
        public AnimationClip clip;
        public float speed = 1f;
        public float weight;
        public int layer;
        public WrapMode wrapMode = WrapMode.Default;

        public float length { get { return clip != null ? clip.length : 0f; } }

        private WrapMode Mode { get { return wrapMode != WrapMode.Default ? wrapMode : (clip != null && clip.wrapMode != WrapMode.Default ? clip.wrapMode : (owner != null ? owner.wrapMode : WrapMode.Once)); } }

        // Brings time up to now; a clip that plays once stops at its end.
        internal void Advance()
        {
            float now = Time.time;
            if (mEnabled && !float.IsNaN(lastSample) && owner != null && owner.enabled)
            {
                mTime += (now - lastSample) * speed;
                WrapMode m = Mode;
                if ((m == WrapMode.Once || m == WrapMode.Default) && length > 0 && (speed >= 0 ? mTime >= length : mTime <= 0))
                {
                    mTime = 0f;
                    mEnabled = false;
                    weight = 0f;
                    owner.ClipEnded();
                }
            }
            lastSample = now;
        }

        public bool enabled
        {
            get { Advance(); return mEnabled; }
            set { Advance(); mEnabled = value; }
        }

        public float time
        {
            get { Advance(); return mTime; }
            set { Advance(); mTime = value; }
        }
    }

    public class Animation : Behaviour, IEnumerable
    {
        private readonly List<AnimationState> states = new List<AnimationState>();
        public bool playAutomatically = true;
        public WrapMode wrapMode = WrapMode.Default;

        public AnimationState this[string name]
        {
            get
            {
                foreach (AnimationState s in states) if (s.name == name) return s;
                return null;
            }
        }

        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }

        // Starts the named clip from the beginning and stops the others on its layer; false when there is no such clip.
        public bool Play(string animation, PlayMode mode)
        {
            AnimationState target = this[animation];
            if (target == null)
            {
                Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!");
                return false;
            }
            foreach (AnimationState s in states)
            {
                if (s != target && (mode == PlayMode.StopAll || s.layer == target.layer))
                {
                    s.enabled = false;
                    s.time = 0f;
                }
            }
            target.time = 0f;
            target.weight = 1f;
            target.enabled = true;
            return true;
        }

        private readonly List<string> queued = new List<string>();

        // Plays the clip once the clips playing now have ended, or at once when none is playing.
        public AnimationState PlayQueued(string animation, QueueMode queue)
        {
            AnimationState target = this[animation];
            if (target == null) return null;
            bool busy = false;
            foreach (AnimationState s in states) busy |= s != target && s.enabled;
            if (!busy) Play(animation); else queued.Add(animation);
            return target;
        }

        // A clip played to its end: the next queued one starts when no other clip is playing.
        internal void ClipEnded()
        {
            if (queued.Count == 0) return;
            foreach (AnimationState s in states) if (s.enabled) return;
            string next = queued[0];
            queued.RemoveAt(0);
            Play(next);
        }

        public IEnumerator GetEnumerator()
        {
            return states.ToArray().GetEnumerator();
        }
    }
}
