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

        public int samples { get { return mSamples; } }
        public int channels { get { return mChannels; } }
        public int frequency { get { return mFrequency; } }

        // Length in seconds: samples per channel over the sample rate.
        public float length { get { return mFrequency > 0 ? (float)mSamples / mFrequency : 0f; } }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            AudioClip c = new AudioClip();
            c.name = name;
            c.mSamples = Math.Max(0, lengthSamples);
            c.mChannels = Math.Max(1, channels);
            c.mFrequency = Math.Max(1, frequency);
            return c;
        }

        public bool SetData(float[] samples, int offsetSamples)
        {
            if (data == null) data = new float[mSamples * mChannels];
            Array.Copy(samples, 0, data, Math.Min(offsetSamples * mChannels, data.Length), Math.Min(samples.Length, Math.Max(0, data.Length - offsetSamples * mChannels)));
            return true;
        }

        public bool GetData(float[] samples, int offsetSamples)
        {
            if (data == null) { Array.Clear(samples, 0, samples.Length); return true; }
            int start = Math.Min(offsetSamples * mChannels, data.Length);
            int n = Math.Min(samples.Length, data.Length - start);
            Array.Copy(data, start, samples, 0, n);
            return true;
        }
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
        public bool mute;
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

        public void Play(ulong delay) { Play(); }

        public void PlayDelayed(float delay)
        {
            Play();
            startTime += delay;
        }

        public void Stop()
        {
            playing = false;
            paused = false;
        }

        public void Pause()
        {
            if (playing && !paused)
            {
                paused = true;
                pausedAt = Time.time;
            }
        }

        public void UnPause()
        {
            if (playing && paused)
            {
                startTime += Time.time - pausedAt;
                paused = false;
            }
        }

        // A one-shot does not change clip or play state of this source.
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }

        // Plays the clip through a temporary object at the point that removes itself after the clip's length.
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            PlayClipAtPoint(clip, position, 1f);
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
