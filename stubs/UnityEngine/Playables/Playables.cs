// Stand-in for the Unity engine's UnityEngine.Playables and UnityEngine.Timeline basics (no Unity here): graphs of script playables, each behaviour told when it is created.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Playables
{
    public enum PlayState { Paused = 0, Playing = 1 }

    public interface IPlayableBehaviour
    {
        void OnPlayableCreate(Playable playable);
    }

    public interface IPlayableAsset
    {
        double duration { get; }
    }

    public abstract class PlayableBehaviour : IPlayableBehaviour, ICloneable
    {
        public virtual void OnPlayableCreate(Playable playable) { }
        public virtual object Clone() { return MemberwiseClone(); }
    }

    public abstract class PlayableAsset : ScriptableObject, IPlayableAsset
    {
        /// <summary>
        /// An asset that does not override duration gives 0 in this stub, while Unity's
        /// PlayableAsset gives positive infinity.
        /// </summary>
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
    }

    internal class GraphData
    {
        public string name;
        public bool destroyed;
        public readonly List<PlayableNode> nodes = new List<PlayableNode>();
    }

    public struct Playable
    {
        internal PlayableNode node;

        internal Playable(PlayableNode node) { this.node = node; }

        public static Playable Null { get { return new Playable(null); } }
    }

    public struct ScriptPlayable<T> where T : class, IPlayableBehaviour, new()
    {
        internal PlayableNode node;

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

        public static implicit operator Playable(ScriptPlayable<T> playable) { return new Playable(playable.node); }
    }

    public struct PlayableGraph
    {
        internal GraphData data;

        internal PlayableNode AddNode(IPlayableBehaviour behaviour)
        {
            if (data == null || data.destroyed) throw new InvalidOperationException("The PlayableGraph is invalid.");
            PlayableNode n = new PlayableNode();
            n.graph = data;
            n.behaviour = behaviour;
            data.nodes.Add(n);
            return n;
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
