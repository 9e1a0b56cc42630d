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

        // The engine's main module is a view on the system: setting its members changes the system.
        public struct MainModule
        {
            private readonly ParticleSystem ps;
            internal MainModule(ParticleSystem ps) { this.ps = ps; }
            public float duration { get { return ps.duration; } set { ps.duration = value; } }
            public bool loop { get { return ps.loop; } set { ps.loop = value; } }
            public float startSizeMultiplier { get { return ps.startSize; } set { ps.startSize = value; } }
            public float startLifetimeMultiplier { get { return ps.startLifetime; } set { ps.startLifetime = value; } }
            public float startSpeedMultiplier { get { return ps.startSpeed; } set { ps.startSpeed = value; } }
            public float simulationSpeed { get { return ps.playbackSpeed; } set { ps.playbackSpeed = value; } }
            public bool playOnAwake { get { return ps.playOnAwake; } set { ps.playOnAwake = value; } }
        }

        public MainModule main { get { return new MainModule(this); } }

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

        public bool isPaused { get { return playing && paused; } }
        public bool isStopped { get { return !isPlaying && !paused; } }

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

        public void Stop() { Stop(true); }

        public void Stop(bool withChildren)
        {
            playing = false;
            paused = false;
            if (withChildren) ForChildren(p => p.Stop(false));
        }

        public void Pause() { Pause(true); }

        public void Pause(bool withChildren)
        {
            if (playing && !paused)
            {
                paused = true;
                pausedAt = Time.time;
            }
            if (withChildren) ForChildren(p => p.Pause(false));
        }

        public void Clear() { Clear(true); }
        public void Clear(bool withChildren) { }

        public void Simulate(float t)
        {
            playing = true;
            paused = true;
            pausedAt = Time.time;
            startTime = pausedAt - t / (playbackSpeed == 0 ? 1f : playbackSpeed);
        }

        private void ForChildren(System.Action<ParticleSystem> act)
        {
            if (gameObject == null) return;
            foreach (ParticleSystem p in gameObject.GetComponentsInChildren<ParticleSystem>(true))
                if (p != this) act(p);
        }
    }
}
