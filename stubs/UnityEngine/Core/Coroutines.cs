// Stand-in for the Unity engine's coroutine types (no Unity here): Coroutine, yield instructions and AsyncOperation.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForEndOfFrame : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public class AsyncOperation : YieldInstruction
    {
        bool done;
        float prog;
        public bool allowSceneActivation = true;
        /// <summary>
        /// A handler added after completion is never called here, while Unity calls it at once.
        /// </summary>
        public event Action<AsyncOperation> completed;

        public virtual bool isDone { get { return done; } }

        public virtual float progress
        {
            get { return done ? 1f : prog; }
        }

        protected internal void SetProgress(float value) { prog = value; }

        // Marks the operation finished and tells the listeners.
        protected internal void Complete()
        {
            if (done) return;
            done = true;
            prog = 1f;
            Action<AsyncOperation> c = completed;
            if (c != null) c(this);
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal string methodName;
        internal bool finished;
        Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waitingOn;
        double waitUntil;
        int lastAdvanceFrame = -1;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            root = routine;
            stack.Push(routine);
        }

        internal void Stop()
        {
            finished = true;
            stack.Clear();
            if (!ReferenceEquals(owner, null)) owner.coroutines.Remove(this);
        }

        bool StillWaiting(bool atEndOfFrame)
        {
            object w = waitingOn;
            if (w == null) return false;
            if (w is WaitForEndOfFrame) return !atEndOfFrame;
            if (w is WaitForSeconds) return Time.timeAsDouble < waitUntil;
            if (w is Coroutine) return !((Coroutine)w).finished;
            if (w is AsyncOperation) return !((AsyncOperation)w).isDone;
            if (w is CustomYieldInstruction) return ((CustomYieldInstruction)w).keepWaiting;
            return false;
        }

        // Called once per frame (and at end of frame for WaitForEndOfFrame).
        internal void Tick(bool atEndOfFrame)
        {
            if (finished) return;
            if (atEndOfFrame && !(waitingOn is WaitForEndOfFrame)) return;
            if (!atEndOfFrame && waitingOn is WaitForEndOfFrame) return;
            if (!atEndOfFrame && lastAdvanceFrame == Time.frameCount) return;
            if (StillWaiting(atEndOfFrame)) return;
            Advance();
        }

        internal void Advance()
        {
            waitingOn = null;
            lastAdvanceFrame = Time.frameCount;
            while (!finished)
            {
                if (stack.Count == 0) { Finish(); return; }
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Finish();
                    return;
                }
                if (finished) return;
                if (!more) { stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator && !(y is CustomYieldInstruction))
                {
                    stack.Push((IEnumerator)y);
                    continue;
                }
                if (y is WaitForSeconds) waitUntil = Time.timeAsDouble + ((WaitForSeconds)y).seconds;
                waitingOn = y;
                return;
            }
        }

        void Finish()
        {
            finished = true;
            stack.Clear();
            if (!ReferenceEquals(owner, null)) owner.coroutines.Remove(this);
        }
    }
}
