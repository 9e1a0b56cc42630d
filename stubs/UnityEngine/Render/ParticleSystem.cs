// Stand-in for the Unity engine's ParticleSystem (no Unity here): play state and timing only, nothing is drawn.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        private bool playing;
        private bool paused;
        private float startTime;
        private float pausedAt;

        public float startSize = 1f;
        public float startLifetime = 5f;
        public float startSpeed = 5f;
        public Color startColor = new Color(1f, 1f, 1f, 1f);
        public float duration = 5f;
        public bool loop = true;
        public float playbackSpeed = 1f;
        public bool playOnAwake = true;

        // Elapsed play time in seconds (scaled by the playback speed).
        public float time
        {
            get
            {
                if (!playing) return 0f;
                float now = paused ? pausedAt : Time.time;
                float t = (now - startTime) * playbackSpeed;
                return loop && duration > 0 ? t % duration : System.Math.Min(t, duration);
            }
        }

        // A looping system plays until stopped; a one-shot one stops once its duration and the particles' lifetime are over.
        public bool isPlaying
        {
            get
            {
                if (!playing || paused) return false;
                if (loop) return true;
                if ((Time.time - startTime) * playbackSpeed >= duration + startLifetime) playing = false;
                return playing;
            }
        }

        public void Play() { Play(true); }

        public void Play(bool withChildren)
        {
            if (playing && paused)
            {
                startTime += Time.time - pausedAt;
                paused = false;
            }
            else if (!isPlaying)
            {
                playing = true;
                paused = false;
                startTime = Time.time;
            }
            if (withChildren) ForChildren(p => p.Play(false));
        }

        private void ForChildren(System.Action<ParticleSystem> act)
        {
            if (gameObject == null) return;
            foreach (ParticleSystem p in gameObject.GetComponentsInChildren<ParticleSystem>(true))
                if (p != this) act(p);
        }
    }
}
