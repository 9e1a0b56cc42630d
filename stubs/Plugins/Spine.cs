// Stand-in for the Spine runtime and its Unity components (no animation data here): tracks play named animations of a fixed length and raise Start, Complete and End.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Spine
{
    public class TrackEntry
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);

        public event TrackEntryDelegate Start;
        public event TrackEntryDelegate Complete;
        public event TrackEntryDelegate End;

        public int TrackIndex { get; internal set; }
        public string AnimationName { get; internal set; }
        public bool Loop { get; set; }
        public float Delay { get; set; }
        public float TrackTime { get; set; }
        public float AnimationEnd { get; set; }
        internal TrackEntry next;
        internal bool completedOnce;

        internal void RaiseStart() { if (Start != null) Start(this); }
        internal void RaiseComplete() { if (Complete != null) Complete(this); }
        internal void RaiseEnd() { if (End != null) End(this); }
    }

    public class AnimationState
    {
        // There is no animation data here, so every animation lasts this long.
        public const float FixedDuration = 1f;

        public event TrackEntry.TrackEntryDelegate Start;
        public event TrackEntry.TrackEntryDelegate Complete;
        public event TrackEntry.TrackEntryDelegate End;

        private readonly List<TrackEntry> tracks = new List<TrackEntry>();

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            TrackEntry current = GetCurrent(trackIndex);
            if (current != null)
            {
                EndEntry(current);
            }
            TrackEntry entry = NewEntry(trackIndex, animationName, loop, 0f);
            SetTrack(trackIndex, entry);
            StartEntry(entry);
            return entry;
        }

        public TrackEntry GetCurrent(int trackIndex)
        {
            return trackIndex < tracks.Count ? tracks[trackIndex] : null;
        }

        public void Update(float delta)
        {
            for (int i = 0; i < tracks.Count; i++)
            {
                TrackEntry entry = tracks[i];
                if (entry == null)
                {
                    continue;
                }
                bool started = entry.TrackTime > 0f || entry.Delay <= 0f;
                entry.TrackTime += delta;
                if (!started)
                {
                    if (entry.TrackTime < entry.Delay)
                    {
                        continue;
                    }
                    entry.TrackTime -= entry.Delay;
                    entry.Delay = 0f;
                    StartEntry(entry);
                }
                if (entry.Loop)
                {
                    while (entry.TrackTime >= entry.AnimationEnd && tracks[i] == entry)
                    {
                        entry.TrackTime -= entry.AnimationEnd;
                        CompleteEntry(entry);
                    }
                }
                else if (!entry.completedOnce && entry.TrackTime >= entry.AnimationEnd)
                {
                    entry.completedOnce = true;
                    CompleteEntry(entry);
                }
                TrackEntry next = entry.next;
                if (next != null && tracks[i] == entry && entry.TrackTime >= next.Delay)
                {
                    float over = entry.TrackTime - next.Delay;
                    EndEntry(entry);
                    next.Delay = 0f;
                    next.TrackTime = over;
                    tracks[i] = next;
                    StartEntry(next);
                }
            }
        }

        private TrackEntry NewEntry(int trackIndex, string animationName, bool loop, float delay)
        {
            var entry = new TrackEntry();
            entry.TrackIndex = trackIndex;
            entry.AnimationName = animationName;
            entry.Loop = loop;
            entry.Delay = delay;
            entry.AnimationEnd = FixedDuration;
            return entry;
        }

        private void SetTrack(int trackIndex, TrackEntry entry)
        {
            while (tracks.Count <= trackIndex)
            {
                tracks.Add(null);
            }
            tracks[trackIndex] = entry;
        }

        private void StartEntry(TrackEntry entry)
        {
            entry.RaiseStart();
            if (Start != null) Start(entry);
        }

        private void CompleteEntry(TrackEntry entry)
        {
            entry.RaiseComplete();
            if (Complete != null) Complete(entry);
        }

        private void EndEntry(TrackEntry entry)
        {
            entry.RaiseEnd();
            if (End != null) End(entry);
        }
    }

    public class Skeleton
    {
        // Attachment shown in each slot, by slot name; null hides the slot.
        private readonly Dictionary<string, string> attachments = new Dictionary<string, string>();

        public float R = 1f, G = 1f, B = 1f, A = 1f;

        public void SetAttachment(string slotName, string attachmentName)
        {
            // Real Spine looks the slot and the attachment up in the skeleton data and throws when
            // either is not found. This stub stores any pair, and nothing here reads the stored
            // value.
            attachments[slotName] = attachmentName;
        }
    }
}

namespace Spine.Unity
{
    public static class SkeletonExtensions
    {
        public static void SetColor(this Skeleton skeleton, Color color)
        {
            skeleton.R = color.r;
            skeleton.G = color.g;
            skeleton.B = color.b;
            skeleton.A = color.a;
        }
    }

    // World-space skeleton renderer; its animation state advances every frame.
    public class SkeletonAnimation : MonoBehaviour
    {
        private Skeleton skeleton = new Skeleton();
        private Spine.AnimationState state = new Spine.AnimationState();

        public Skeleton Skeleton
        {
            get { return skeleton; }
        }

        public Spine.AnimationState AnimationState
        {
            get { return state; }
        }

        private void Update()
        {
            // Only the animation state advances here. The real component also applies the state to
            // its skeleton and updates the skeleton every frame, which this stub has no data for.
            state.Update(Time.deltaTime);
        }
    }

    // UI (canvas) skeleton renderer; its colour is the Graphic colour.
    public class SkeletonGraphic : MaskableGraphic
    {
        private Skeleton skeleton = new Skeleton();
        private Spine.AnimationState state = new Spine.AnimationState();

        public Skeleton Skeleton
        {
            get { return skeleton; }
        }

        public Spine.AnimationState AnimationState
        {
            get { return state; }
        }

        private void Update()
        {
            state.Update(Time.deltaTime);
        }
    }
}
