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

        public bool IsTag(string tag) { return false; }

        public float length { get { return stateLength; } }
        public float normalizedTime { get { return stateNormalizedTime; } }
        public float speed { get { return stateSpeed; } }
        public float speedMultiplier { get { return 1f; } }
        public bool loop { get { return stateLoop; } }
        public int shortNameHash { get { return Animator.StringToHash(stateName ?? ""); } }
        public int nameHash { get { return Animator.StringToHash(layerName + "." + stateName); } }
        public int fullPathHash { get { return Animator.StringToHash(layerName + "." + stateName); } }
        public int tagHash { get { return 0; } }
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
        public bool keepAnimatorStateOnDisable;

        public float speed
        {
            get { return mSpeed; }
            set { Advance(); mSpeed = value; }
        }

        public int layerCount { get { return Math.Max(1, layers.Count); } }
        public bool isInitialized { get { return true; } }
        public bool hasBoundPlayables { get { return runtimeAnimatorController != null; } }

        // Deterministic name hash (FNV-1a); the same name always gives the same value.
        public static int StringToHash(string name)
        {
            unchecked
            {
                uint h = 2166136261;
                foreach (char c in name ?? "") { h ^= c; h *= 16777619; }
                int r = (int)h;
                lock (hashNames) hashNames[r] = name;
                return r;
            }
        }

        private static string HashName(int hash)
        {
            lock (hashNames) { string n; return hashNames.TryGetValue(hash, out n) ? n : hash.ToString(); }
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
        public void SetBool(int id, bool value) { SetBool(HashName(id), value); }
        public bool GetBool(string name)
        {
            bool v;
            if (bools.TryGetValue(name, out v)) return v;
            return triggers.Contains(name);
        }
        public bool GetBool(int id) { return GetBool(HashName(id)); }

        public void SetFloat(string name, float value) { floats[name] = value; }
        public void SetFloat(int id, float value) { SetFloat(HashName(id), value); }
        public void SetFloat(string name, float value, float dampTime, float deltaTime) { floats[name] = value; }
        public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0f; }
        public float GetFloat(int id) { return GetFloat(HashName(id)); }

        public void SetInteger(string name, int value) { ints[name] = value; }
        public void SetInteger(int id, int value) { SetInteger(HashName(id), value); }
        public int GetInteger(string name) { int v; return ints.TryGetValue(name, out v) ? v : 0; }
        public int GetInteger(int id) { return GetInteger(HashName(id)); }

        // A trigger stays set until reset (there is no state graph here to consume it).
        public void SetTrigger(string name) { triggers.Add(name); }
        public void SetTrigger(int id) { SetTrigger(HashName(id)); }
        public void ResetTrigger(string name) { triggers.Remove(name); }
        public void ResetTrigger(int id) { ResetTrigger(HashName(id)); }

        // ---- states ----
        public void Play(string stateName) { Play(stateName, -1, float.NegativeInfinity); }
        public void Play(string stateName, int layer) { Play(stateName, layer, float.NegativeInfinity); }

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

        public void Play(int stateNameHash) { Play(HashName(stateNameHash)); }
        public void Play(int stateNameHash, int layer) { Play(HashName(stateNameHash), layer); }
        public void Play(int stateNameHash, int layer, float normalizedTime) { Play(HashName(stateNameHash), layer, normalizedTime); }

        public void PlayInFixedTime(string stateName, int layer, float fixedTime)
        {
            Play(stateName, layer, 0f);
            Layer(layer < 0 ? 0 : layer).time = fixedTime;
        }

        // The fade is instant here: the new state becomes current at once.
        public void CrossFade(string stateName, float normalizedTransitionDuration) { CrossFade(stateName, normalizedTransitionDuration, -1, 0f); }
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer) { CrossFade(stateName, normalizedTransitionDuration, layer, 0f); }
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer, float normalizedTimeOffset)
        {
            Play(stateName, layer, normalizedTimeOffset);
        }
        public void CrossFade(int stateHashName, float normalizedTransitionDuration) { CrossFade(HashName(stateHashName), normalizedTransitionDuration); }
        public void CrossFadeInFixedTime(string stateName, float fixedTransitionDuration) { CrossFade(stateName, 0f); }
        public void CrossFadeInFixedTime(string stateName, float fixedTransitionDuration, int layer) { CrossFade(stateName, 0f, layer); }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            Advance();
            LayerState l = Layer(layerIndex);
            AnimatorStateInfo info = new AnimatorStateInfo();
            info.stateName = l.name;
            info.layerName = layerIndex == 0 ? "Base Layer" : "Layer " + layerIndex;
            info.stateLength = l.length;
            info.stateNormalizedTime = l.length > 0 ? l.time / l.length : 0f;
            info.stateSpeed = mSpeed;
            info.stateLoop = l.loop;
            return info;
        }

        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
        public bool IsInTransition(int layerIndex) { return false; }

        public float GetLayerWeight(int layerIndex) { return Layer(layerIndex).weight; }
        public void SetLayerWeight(int layerIndex, float weight) { Layer(layerIndex).weight = weight; }

        // Steps the state time by deltaTime (times speed) right now.
        public void Update(float deltaTime)
        {
            Advance();
            foreach (LayerState l in layers.Values) l.time += deltaTime * mSpeed;
        }

        public void Rebind()
        {
            bools.Clear();
            floats.Clear();
            ints.Clear();
            triggers.Clear();
            layers.Clear();
            lastSample = float.NaN;
        }

        public void StartPlayback() { }
        public void StopPlayback() { }
        public void StartRecording(int frameCount) { }
        public void StopRecording() { }
    }
}
