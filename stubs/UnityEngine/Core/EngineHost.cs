// Stand-in for the Unity engine's frame loop (no Unity here): EngineHost runs frames (scene loads, Start, Update, coroutines, invokes, LateUpdate, destroys).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static int suspend;
        internal static double levelLoadTime;
        static List<GameObject> roots = new List<GameObject>();
        static List<Component> components = new List<Component>();
        static bool componentsDirty;
        static List<Object> pendingDestroy = new List<Object>();
        static List<KeyValuePair<double, Object>> timedDestroy = new List<KeyValuePair<double, Object>>();
        static Stopwatch frameClock;
        static double fixedAccumulator;
        static bool quitRequested;
        static bool quitDone;

        public static bool QuitRequested { get { return quitRequested; } }

        public static int FrameRate = 60;

        // ---- registries ----

        internal static void RegisterRoot(GameObject go)
        {
            if (!go.isAsset && !roots.Contains(go)) roots.Add(go);
        }

        internal static void UnregisterRoot(GameObject go)
        {
            roots.Remove(go);
        }

        internal static void MakeAsset(GameObject go)
        {
            go.isAsset = true;
            roots.Remove(go);
        }

        internal static void RegisterComponent(Component c)
        {
            components.Add(c);
        }

        // Scene roots (all loaded scenes and the kept-on-load ones), in creation order.
        public static GameObject[] Roots()
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject g in roots)
                if (!g.destroyed && !g.isAsset) list.Add(g);
            return list.ToArray();
        }

        internal static IEnumerable<Object> EnumerateLive(Type type, bool includeInactive)
        {
            if (type == typeof(GameObject) || type == typeof(Object))
            {
                List<Object> list = new List<Object>();
                foreach (GameObject r in Roots()) CollectObjects(r, includeInactive, list);
                foreach (Object o in list) yield return o;
                if (type == typeof(GameObject)) yield break;
            }
            if (type != typeof(Object) && !typeof(Component).IsAssignableFrom(type) && !type.IsInterface) yield break;
            foreach (Component c in components.ToArray())
            {
                if (c.destroyed || ReferenceEquals(c.gameObject, null) || c.gameObject.isAsset) continue;
                if (!type.IsInstanceOfType(c)) continue;
                if (!includeInactive && !c.gameObject.activeInHierarchy) continue;
                yield return c;
            }
        }

        static void CollectObjects(GameObject go, bool includeInactive, List<Object> list)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            list.Add(go);
            foreach (Transform t in go.transform.children) CollectObjects(t.gameObject, includeInactive, list);
        }

        // ---- activation ----

        static readonly HashSet<MonoBehaviour> awaking = new HashSet<MonoBehaviour>();

        // Brings scripts under go in line with their object's state: Awake once when first active, OnEnable/OnDisable on change.
        internal static void Refresh(GameObject go)
        {
            if (suspend > 0 || ReferenceEquals(go, null) || go.destroyed) return;
            bool active = go.activeInHierarchy;
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (ReferenceEquals(mb, null) || mb.destroyed) continue;
                if (active && !mb.awoken)
                {
                    mb.awoken = true;
                    awaking.Add(mb);
                    Lifecycle.Send(mb, "Awake");
                    awaking.Remove(mb);
                    if (mb.destroyed || go.destroyed) continue;
                }
                // OnEnable comes after Awake has returned, also when Awake adds components (which refreshes the object).
                bool should = go.activeInHierarchy && mb.enabled && mb.awoken && !awaking.Contains(mb);
                if (should && !mb.running)
                {
                    mb.running = true;
                    Lifecycle.Send(mb, "OnEnable");
                }
                else if (!should && mb.running)
                {
                    mb.running = false;
                    Lifecycle.Send(mb, "OnDisable");
                }
                if (!go.activeInHierarchy && mb.coroutines.Count > 0) mb.StopAllCoroutines();
            }
            if (go.destroyed) return;
            foreach (Transform child in go.transform.children.ToArray())
                Refresh(child.gameObject);
        }

        // ---- destroying ----

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (delay > 0f)
            {
                timedDestroy.Add(new KeyValuePair<double, Object>(Time.gameTime + delay, obj));
                return;
            }
            if (obj.destroyPending) return;
            obj.destroyPending = true;
            pendingDestroy.Add(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            GameObject go = obj as GameObject;
            if (!ReferenceEquals(go, null)) { DestroyObject(go); return; }
            Component c = obj as Component;
            if (!ReferenceEquals(c, null))
            {
                if (c is Transform)
                {
                    Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                    return;
                }
                DestroyComponent(c);
                if (!ReferenceEquals(c.gameObject, null)) c.gameObject.components.Remove(c);
                return;
            }
            obj.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (!ReferenceEquals(mb, null))
            {
                if (mb.running)
                {
                    mb.running = false;
                    Lifecycle.Send(mb, "OnDisable");
                }
                if (mb.awoken) Lifecycle.Send(mb, "OnDestroy");
                mb.StopAllCoroutines();
                mb.invokes.Clear();
            }
            c.destroyed = true;
            componentsDirty = true;
        }

        static void DestroyObject(GameObject go)
        {
            // OnDisable for the whole tree first, then OnDestroy, then the objects go away.
            List<GameObject> tree = new List<GameObject>();
            Collect(go, tree);
            foreach (GameObject g in tree)
                foreach (Component c in g.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (!ReferenceEquals(mb, null) && mb.running && !mb.destroyed)
                    {
                        mb.running = false;
                        Lifecycle.Send(mb, "OnDisable");
                    }
                }
            foreach (GameObject g in tree)
            {
                foreach (Component c in g.components.ToArray())
                    if (!c.destroyed) DestroyComponent(c);
                g.destroyed = true;
            }
            Transform p = go.transform.parent;
            if (!ReferenceEquals(p, null)) p.children.Remove(go.transform);
            roots.Remove(go);
        }

        static void Collect(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (Transform t in go.transform.children.ToArray()) Collect(t.gameObject, list);
        }

        static void FlushDestroys()
        {
            for (int i = timedDestroy.Count - 1; i >= 0; i--)
                if (timedDestroy[i].Key <= Time.gameTime)
                {
                    Object o = timedDestroy[i].Value;
                    timedDestroy.RemoveAt(i);
                    if (!o.destroyed && !o.destroyPending) { o.destroyPending = true; pendingDestroy.Add(o); }
                }
            int guard = 0;
            while (pendingDestroy.Count > 0 && guard++ < 100)
            {
                Object[] batch = pendingDestroy.ToArray();
                pendingDestroy.Clear();
                foreach (Object o in batch) DestroyNow(o);
            }
            if (componentsDirty)
            {
                components.RemoveAll(c => c.destroyed);
                componentsDirty = false;
            }
        }

        // ---- the frame ----

        static MonoBehaviour[] Live()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (Component c in components)
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (!ReferenceEquals(mb, null) && !mb.destroyed) list.Add(mb);
            }
            return list.ToArray();
        }

        static void CallAll(MonoBehaviour[] all, string method)
        {
            foreach (MonoBehaviour mb in all)
                if (!mb.destroyed && mb.running && mb.started) Lifecycle.Send(mb, method);
        }

        // Start of every script enabled since the last frame (also before input is handled, as Unity's event system
        // handles it in a frame, after these).
        public static void RunStarts()
        {
            for (int round = 0; round < 20; round++)
            {
                bool any = false;
                foreach (MonoBehaviour mb in Live())
                {
                    if (mb.started || !mb.running || mb.destroyed) continue;
                    mb.started = true;
                    any = true;
                    Lifecycle.Send(mb, "Start");
                }
                if (!any) break;
            }
        }

        static void TickCoroutines(bool endOfFrame)
        {
            foreach (MonoBehaviour mb in Live())
            {
                if (mb.coroutines.Count == 0) continue;
                foreach (Coroutine co in mb.coroutines.ToArray())
                {
                    if (mb.destroyed) break;
                    co.Tick(endOfFrame);
                }
            }
        }

        // Runs one frame. Time advances by the real time since the last frame (capped at Time.maximumDeltaTime).
        public static void Step()
        {
            if (frameClock == null) frameClock = Stopwatch.StartNew();
            double real = frameClock.Elapsed.TotalSeconds;
            frameClock.Restart();
            if (Time.frames == 0) real = 0;
            double capped = Math.Min(real, Time.maximumDeltaTime);
            Time.unscaledFrameDelta = (float)capped;
            Time.frameDelta = (float)(capped * Time.timeScale);
            Time.unscaledGameTime += capped;
            Time.gameTime += capped * Time.timeScale;
            Time.frames++;

            SceneManagement.SceneManager.ProcessPending();
            RunStarts();

            fixedAccumulator += Time.frameDelta;
            int fixedSteps = 0;
            while (fixedAccumulator >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f && fixedSteps < 5)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                Time.fixedTimeNow += Time.fixedDeltaTime;
                fixedSteps++;
                CallAll(Live(), "FixedUpdate");
            }
            // After five FixedUpdate steps in one frame, the leftover time is dropped. For
            // example, with fixedDeltaTime 0.02 and a frame of 0.15 s, five steps run and the
            // remaining 0.05 s is lost. Unity has no such step-count limit; it bounds catch-up
            // only through maximumDeltaTime.
            if (fixedSteps == 5) fixedAccumulator = 0;
            Physics.SyncTriggers();

            CallAll(Live(), "Update");
            TickCoroutines(false);
            foreach (MonoBehaviour mb in Live())
                if (!mb.destroyed && mb.invokes.Count > 0) mb.RunInvokes(Time.gameTime);
            CallAll(Live(), "LateUpdate");
            TickCoroutines(true);
            FlushDestroys();
            if (quitRequested) DoQuit();
        }

        // Runs frames for the given real time, about FrameRate a second, sleeping between frames so other threads can work.
        public static void RunFor(double seconds)
        {
            Stopwatch sw = Stopwatch.StartNew();
            double frame = 1.0 / Math.Max(1, FrameRate);
            do
            {
                double start = sw.Elapsed.TotalSeconds;
                Step();
                if (quitRequested) return;
                double left = frame - (sw.Elapsed.TotalSeconds - start);
                if (left > 0.001) Thread.Sleep(TimeSpan.FromSeconds(left));
            }
            while (sw.Elapsed.TotalSeconds < seconds);
        }

        internal static void RequestQuit()
        {
            quitRequested = true;
        }

        static void DoQuit()
        {
            if (quitDone) return;
            quitDone = true;
            foreach (MonoBehaviour mb in Live())
                if (!mb.destroyed && mb.awoken) Lifecycle.Send(mb, "OnApplicationQuit");
            Application.RaiseQuitting();
            try { PlayerPrefs.Save(); } catch (Exception) { }
        }

        // Ends the run now: OnApplicationQuit for every script (if not already done).
        public static void Shutdown()
        {
            quitRequested = true;
            DoQuit();
        }

        // For tests: destroys everything (no callbacks), forgets scenes, caches and time.
        public static void Reset()
        {
            foreach (GameObject r in roots.ToArray()) { suspend++; try { MarkDestroyed(r); } finally { suspend--; } }
            foreach (Component c in components) c.destroyed = true;
            roots.Clear();
            components.Clear();
            pendingDestroy.Clear();
            timedDestroy.Clear();
            componentsDirty = false;
            suspend = 0;
            fixedAccumulator = 0;
            frameClock = null;
            quitRequested = false;
            quitDone = false;
            levelLoadTime = 0;
            Time.ResetClock();
            Resources.ClearCache();
            SceneManagement.SceneManager.ResetAll();
        }

        static void MarkDestroyed(GameObject go)
        {
            foreach (Transform t in go.transform.children) MarkDestroyed(t.gameObject);
            foreach (Component c in go.components)
            {
                c.destroyed = true;
                MonoBehaviour mb = c as MonoBehaviour;
                if (!ReferenceEquals(mb, null)) { mb.coroutines.Clear(); mb.invokes.Clear(); }
            }
            go.destroyed = true;
        }
    }
}
