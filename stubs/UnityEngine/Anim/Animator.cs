// Stand-in for the Unity engine's Animator (no Unity here): parameters in dictionaries; the state named by Play/CrossFade becomes current and its normalizedTime follows game time.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal string stateName;
        internal string layerName;
        internal float stateLength;
        internal float stateNormalizedTime;
        internal float stateSpeed;
        internal bool stateLoop;

        public bool IsName(string name)
        {
            if (name == null || stateName == null) return false;
            return name == stateName || name == layerName + "." + stateName;
        }

        public float length { get { return stateLength; } }
        public float normalizedTime { get { return stateNormalizedTime; } }
        public float speed { get { return stateSpeed; } }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips = new AnimationClip[0];
    }

    public class Animator : Behaviour
    {
        // State length used when the controller has no clip of that name.
        public const float DefaultStateLength = 1f;

        private class LayerState
        {
            public string name;
            public float time;
            public float length = DefaultStateLength;
            public bool loop;
            public float weight;
        }

        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        private readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        private readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        private readonly HashSet<string> triggers = new HashSet<string>();
        private readonly Dictionary<int, LayerState> layers = new Dictionary<int, LayerState>();
        private static readonly Dictionary<int, string> hashNames = new Dictionary<int, string>();
        private float lastSample = float.NaN;
        private float mSpeed = 1f;

        public RuntimeAnimatorController runtimeAnimatorController;
        public bool applyRootMotion;
        public bool fireEvents = true;

        public float speed
        {
            get { return mSpeed; }
            set { Advance(); mSpeed = value; }
        }

        // Moves every layer's state time on by the game time passed since the last look, at the current speed.
        private void Advance()
        {
            float now = Time.time;
            if (!float.IsNaN(lastSample) && enabled && gameObject != null && gameObject.activeInHierarchy)
            {
                float dt = (now - lastSample) * mSpeed;
                foreach (LayerState l in layers.Values) l.time += dt;
            }
            lastSample = now;
        }

        private LayerState Layer(int layer)
        {
            LayerState l;
            if (!layers.TryGetValue(layer, out l))
            {
                l = new LayerState();
                l.weight = layer == 0 ? 1f : 0f;
                layers[layer] = l;
            }
            return l;
        }

        private float ClipLength(string state, out bool loop)
        {
            loop = false;
            if (runtimeAnimatorController != null && state != null)
            {
                foreach (AnimationClip c in runtimeAnimatorController.animationClips)
                {
                    if (c != null && c.name == state)
                    {
                        loop = c.wrapMode == WrapMode.Loop || c.wrapMode == WrapMode.PingPong;
                        return c.length > 0 ? c.length : DefaultStateLength;
                    }
                }
            }
            return DefaultStateLength;
        }

        // ---- parameters ----
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name)
        {
            bool v;
            if (bools.TryGetValue(name, out v)) return v;
            return triggers.Contains(name);
        }

        // A trigger stays set until reset (there is no state graph here to consume it).
        public void SetTrigger(string name) { triggers.Add(name); }

        // ---- states ----
        public void Play(string stateName) { Play(stateName, -1, float.NegativeInfinity); }

        /// <summary>
        /// Any state name is accepted here without a warning, and a name with no matching clip gets
        /// DefaultStateLength. Unity warns when the state is not in the controller.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime)
        {
            Advance();
            LayerState l = Layer(layer < 0 ? 0 : layer);
            bool same = l.name == stateName;
            bool loop;
            l.length = ClipLength(stateName, out loop);
            l.loop = loop;
            l.name = stateName;
            if (float.IsNegativeInfinity(normalizedTime)) { if (!same) l.time = 0f; }
            else l.time = normalizedTime * l.length;
        }

        // The fade is instant here: the new state becomes current at once.
        public void CrossFade(string stateName, float normalizedTransitionDuration) { CrossFade(stateName, normalizedTransitionDuration, -1, 0f); }
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer, float normalizedTimeOffset)
        {
            Play(stateName, layer, normalizedTimeOffset);
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            Advance();
            LayerState l = Layer(layerIndex);
            AnimatorStateInfo info = new AnimatorStateInfo();
            info.stateName = l.name;
            // Layer names here are fixed: "Base Layer" for layer 0 and "Layer N" for the others,
            // so IsName("Layer 1.Run") matches on layer 1. Unity takes layer names from the
            // controller.
            info.layerName = layerIndex == 0 ? "Base Layer" : "Layer " + layerIndex;
            info.stateLength = l.length;
            info.stateNormalizedTime = l.length > 0 ? l.time / l.length : 0f;
            info.stateSpeed = mSpeed;
            info.stateLoop = l.loop;
            return info;
        }

        // Steps the state time by deltaTime (times speed) right now.
        public void Update(float deltaTime)
        {
            Advance();
            foreach (LayerState l in layers.Values) l.time += deltaTime * mSpeed;
        }
        /// <summary>
        /// The body is empty in this stub, while Unity's StopPlayback leaves the recorder's
        /// playback mode.
        /// </summary>
        public void StopPlayback() { }
    }
}
