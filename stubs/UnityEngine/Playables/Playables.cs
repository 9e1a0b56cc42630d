// Stand-in for the Unity engine's UnityEngine.Playables and UnityEngine.Timeline basics (no Unity here): graphs of script playables whose behaviours get their callbacks when the graph plays, evaluates and stops.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Playables
{
    public enum PlayState { Paused = 0, Playing = 1 }

    public struct FrameData
    {
        public ulong frameId;
        public float deltaTime;
        public float weight;
        public float effectiveWeight;
        public float effectiveSpeed;
    }

    public interface IPlayableBehaviour
    {
        void OnGraphStart(Playable playable);
        void OnGraphStop(Playable playable);
        void OnPlayableCreate(Playable playable);
        void OnPlayableDestroy(Playable playable);
        void OnBehaviourPlay(Playable playable, FrameData info);
        void OnBehaviourPause(Playable playable, FrameData info);
        void PrepareFrame(Playable playable, FrameData info);
        void ProcessFrame(Playable playable, FrameData info, object playerData);
    }

    public interface IPlayableAsset
    {
        double duration { get; }
        Playable CreatePlayable(PlayableGraph graph, GameObject owner);
    }

    public abstract class PlayableBehaviour : IPlayableBehaviour, ICloneable
    {
        public virtual void OnGraphStart(Playable playable) { }
        public virtual void OnGraphStop(Playable playable) { }
        public virtual void OnPlayableCreate(Playable playable) { }
        public virtual void OnPlayableDestroy(Playable playable) { }
        public virtual void OnBehaviourPlay(Playable playable, FrameData info) { }
        public virtual void OnBehaviourPause(Playable playable, FrameData info) { }
        public virtual void PrepareFrame(Playable playable, FrameData info) { }
        public virtual void ProcessFrame(Playable playable, FrameData info, object playerData) { }
        public virtual object Clone() { return MemberwiseClone(); }
    }

    public abstract class PlayableAsset : ScriptableObject, IPlayableAsset
    {
        public virtual double duration { get { return 0; } }
        public abstract Playable CreatePlayable(PlayableGraph graph, GameObject owner);
    }

    // One node of a graph.
    internal class PlayableNode
    {
        public GraphData graph;
        public IPlayableBehaviour behaviour;
        public double time;
        public double duration = double.MaxValue;
        public double speed = 1;
        public PlayState state = PlayState.Playing;
        public bool destroyed;
    }

    internal class GraphData
    {
        public string name;
        public bool playing;
        public bool destroyed;
        public ulong frame;
        public readonly List<PlayableNode> nodes = new List<PlayableNode>();
    }

    public struct Playable
    {
        internal PlayableNode node;

        internal Playable(PlayableNode node) { this.node = node; }

        public static Playable Null { get { return new Playable(null); } }

        public static Playable Create(PlayableGraph graph) { return new Playable(graph.AddNode(null)); }

        public bool IsValid() { return node != null && !node.destroyed && !node.graph.destroyed; }
        public bool IsNull() { return !IsValid(); }
        public PlayableGraph GetGraph() { return new PlayableGraph(node == null ? null : node.graph); }
        public double GetTime() { return node == null ? 0 : node.time; }
        public void SetTime(double value) { if (node != null) node.time = value; }
        public double GetDuration() { return node == null ? 0 : node.duration; }
        public void SetDuration(double value) { if (node != null) node.duration = value; }
        public double GetSpeed() { return node == null ? 0 : node.speed; }
        public void SetSpeed(double value) { if (node != null) node.speed = value; }
        public PlayState GetPlayState() { return node == null ? PlayState.Paused : node.state; }
        public void Play() { if (node != null) node.state = PlayState.Playing; }
        public void Pause() { if (node != null) node.state = PlayState.Paused; }
        public bool IsDone() { return node != null && node.time >= node.duration; }
    }

    public struct ScriptPlayable<T> where T : class, IPlayableBehaviour, new()
    {
        internal PlayableNode node;

        // Each playable gets its own copy of the template's fields (a fresh T when there is no template).
        public static ScriptPlayable<T> Create(PlayableGraph graph) { return Create(graph, null); }

        public static ScriptPlayable<T> Create(PlayableGraph graph, T template)
        {
            T behaviour = new T();
            if (template != null)
            {
                for (Type t = typeof(T); t != null && t != typeof(object); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(behaviour, f.GetValue(template));
            }
            ScriptPlayable<T> p = new ScriptPlayable<T>();
            p.node = graph.AddNode(behaviour);
            behaviour.OnPlayableCreate(new Playable(p.node));
            return p;
        }

        public T GetBehaviour() { return node == null ? null : node.behaviour as T; }
        public bool IsValid() { return new Playable(node).IsValid(); }

        public static implicit operator Playable(ScriptPlayable<T> playable) { return new Playable(playable.node); }
    }

    public struct PlayableGraph
    {
        internal GraphData data;

        internal PlayableGraph(GraphData data) { this.data = data; }

        public static PlayableGraph Create() { return Create(null); }
        public static PlayableGraph Create(string name)
        {
            GraphData d = new GraphData();
            d.name = name;
            return new PlayableGraph(d);
        }

        internal PlayableNode AddNode(IPlayableBehaviour behaviour)
        {
            if (data == null || data.destroyed) throw new InvalidOperationException("The PlayableGraph is invalid.");
            PlayableNode n = new PlayableNode();
            n.graph = data;
            n.behaviour = behaviour;
            data.nodes.Add(n);
            return n;
        }

        public bool IsValid() { return data != null && !data.destroyed; }
        public bool IsPlaying() { return IsValid() && data.playing; }
        public int GetPlayableCount() { return IsValid() ? data.nodes.Count : 0; }
        public string GetEditorName() { return data == null ? null : data.name; }

        private FrameData Frame(float dt)
        {
            FrameData f = new FrameData();
            f.frameId = data.frame;
            f.deltaTime = dt;
            f.weight = 1f;
            f.effectiveWeight = 1f;
            f.effectiveSpeed = 1f;
            return f;
        }

        public void Play()
        {
            if (!IsValid() || data.playing) return;
            data.playing = true;
            foreach (PlayableNode n in data.nodes.ToArray())
            {
                if (n.behaviour == null) continue;
                n.behaviour.OnGraphStart(new Playable(n));
                n.behaviour.OnBehaviourPlay(new Playable(n), Frame(0f));
            }
        }

        public void Stop()
        {
            if (!IsValid() || !data.playing) return;
            data.playing = false;
            foreach (PlayableNode n in data.nodes.ToArray())
            {
                if (n.behaviour == null) continue;
                n.behaviour.OnBehaviourPause(new Playable(n), Frame(0f));
                n.behaviour.OnGraphStop(new Playable(n));
            }
        }

        // Advances every playing node by deltaTime and runs its frame callbacks.
        public void Evaluate() { Evaluate(0f); }

        public void Evaluate(float deltaTime)
        {
            if (!IsValid()) return;
            data.frame++;
            foreach (PlayableNode n in data.nodes.ToArray())
            {
                if (n.state != PlayState.Playing) continue;
                n.time += deltaTime * n.speed;
                if (n.behaviour == null) continue;
                FrameData f = Frame(deltaTime);
                n.behaviour.PrepareFrame(new Playable(n), f);
                n.behaviour.ProcessFrame(new Playable(n), f, null);
            }
        }

        public void Destroy()
        {
            if (!IsValid()) return;
            Stop();
            foreach (PlayableNode n in data.nodes.ToArray())
            {
                if (n.behaviour != null) n.behaviour.OnPlayableDestroy(new Playable(n));
                n.destroyed = true;
            }
            data.nodes.Clear();
            data.destroyed = true;
        }
    }
}

namespace UnityEngine.Timeline
{
    [Flags]
    public enum ClipCaps
    {
        None = 0,
        Looping = 1,
        Extrapolation = 2,
        ClipIn = 4,
        SpeedMultiplier = 8,
        Blending = 16,
        All = 31
    }

    public interface ITimelineClipAsset
    {
        ClipCaps clipCaps { get; }
    }
}
