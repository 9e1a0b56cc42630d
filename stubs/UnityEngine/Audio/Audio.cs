// Stand-in for the Unity engine's audio (no Unity here): AudioClip, AudioSource, AudioListener; nothing is heard, but play state follows the clip's length in game time.
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        private int mSamples;
        private int mChannels = 1;
        private int mFrequency = 44100;
        private float[] data;

        // Length in seconds: samples per channel over the sample rate.
        public float length { get { return mFrequency > 0 ? (float)mSamples / mFrequency : 0f; } }
    }

    public class AudioSource : Behaviour
    {
        private bool playing;
        private bool paused;
        private float startTime;
        private float pausedAt;

        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public bool playOnAwake = true;
        public float spatialBlend;
        public int priority = 128;
        public float minDistance = 1f;
        public float maxDistance = 500f;

        private float Speed { get { return Math.Abs(pitch) > 0 ? Math.Abs(pitch) : 0f; } }

        private float Elapsed
        {
            get
            {
                float now = paused ? pausedAt : Time.time;
                return (now - startTime) * Speed;
            }
        }

        // True from Play until the clip's length has passed in game time (for ever when looping), false when paused or stopped.
        public bool isPlaying
        {
            get
            {
                if (!playing || paused) return false;
                if (clip == null) { playing = false; return false; }
                if (!loop && Elapsed >= clip.length) playing = false;
                return playing;
            }
        }

        // Play position in seconds within the clip.
        public float time
        {
            get
            {
                if (!playing || clip == null || clip.length <= 0) return 0f;
                float e = Elapsed;
                return loop ? e % clip.length : Math.Min(e, clip.length);
            }
            set
            {
                float now = paused ? pausedAt : Time.time;
                startTime = now - (Speed > 0 ? value / Speed : 0f);
            }
        }

        public void Play()
        {
            if (clip == null) return;
            playing = true;
            paused = false;
            startTime = Time.time;
        }

        public void Stop()
        {
            playing = false;
            paused = false;
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            if (clip == null) return;
            GameObject go = new GameObject("One shot audio");
            go.transform.position = position;
            AudioSource s = go.AddComponent<AudioSource>();
            s.clip = clip;
            s.volume = volume;
            s.spatialBlend = 1f;
            s.Play();
            Object.Destroy(go, clip.length);
        }
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1f;
        public static bool pause;
    }
}
