// Stand-in for the Unity engine's UnityEngine.MonoBehaviour (no Unity here): script lifecycle by reflection, coroutines and timed invokes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Runs script callbacks by reflection. Lifecycle finds a named method with zero or one
    /// parameter on the script's own types below MonoBehaviour and caches the result per type and
    /// name. It calls the method with a default argument when none is given, logs any exception the
    /// method throws, and starts a coroutine when the method returns an enumerator and the object
    /// is active. Timed invokes are queued with a due time, and RunInvokes fires those that are due
    /// by the time it is given.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool running;
        internal bool started;
        internal List<Coroutine> coroutines = new List<Coroutine>();
        internal List<InvokeEntry> invokes = new List<InvokeEntry>();

        internal class InvokeEntry
        {
            public string method;
            public double due;
            public float rate;
            public bool repeat;
        }

        public bool useGUILayout = true;

        public static void print(object message) { Debug.Log(message); }

        // ---- coroutines ----

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (ReferenceEquals(gameObject, null) || destroyed || !gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(this, routine);
            coroutines.Add(co);
            co.Advance();
            return co;
        }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Lifecycle.FindMessage(GetType(), methodName);
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
            IEnumerator e = m.Invoke(this, args) as IEnumerator;
            if (e == null) return null;
            Coroutine co = StartCoroutine(e);
            if (co != null) co.methodName = methodName;
            return co;
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine c in coroutines.ToArray())
                if (c.root == routine) c.Stop();
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in coroutines.ToArray()) c.Stop();
            coroutines.Clear();
        }

        // ---- invokes ----

        public void Invoke(string methodName, float time)
        {
            invokes.Add(new InvokeEntry { method = methodName, due = Time.timeAsDouble + Math.Max(0f, time), repeat = false });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invokes.Add(new InvokeEntry { method = methodName, due = Time.timeAsDouble + Math.Max(0f, time), rate = repeatRate, repeat = true });
        }

        public void CancelInvoke(string methodName)
        {
            invokes.RemoveAll(e => e.method == methodName);
        }

        internal void RunInvokes(double now)
        {
            if (invokes.Count == 0) return;
            foreach (InvokeEntry e in invokes.ToArray())
            {
                if (destroyed) return;
                if (e.due > now || !invokes.Contains(e)) continue;
                if (e.repeat && e.rate > 0f) e.due += e.rate;
                else invokes.Remove(e);
                MethodInfo m = Lifecycle.FindMessage(GetType(), e.method);
                if (m == null) { Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + e.method + " couldn't be called."); continue; }
                Lifecycle.Call(this, m, null);
            }
        }
    }

    // Finds and calls the engine's named callbacks on scripts.
    internal static class Lifecycle
    {
        static Dictionary<string, MethodInfo> cache = new Dictionary<string, MethodInfo>();

        public static MethodInfo FindMessage(Type type, string name)
        {
            string key = type.AssemblyQualifiedName + "|" + name;
            MethodInfo found;
            if (cache.TryGetValue(key, out found)) return found;
            found = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition || m.GetParameters().Length > 1) continue;
                    if (found == null || m.GetParameters().Length < found.GetParameters().Length) found = m;
                }
                if (found != null) break;
            }
            cache[key] = found;
            return found;
        }

        public static object Call(Component target, MethodInfo m, object[] args)
        {
            try
            {
                if (args == null && m.GetParameters().Length == 1)
                {
                    Type pt = m.GetParameters()[0].ParameterType;
                    args = new object[] { pt.IsValueType ? Activator.CreateInstance(pt) : null };
                }
                object result = m.Invoke(target, args);
                IEnumerator routine = result as IEnumerator;
                MonoBehaviour mb = target as MonoBehaviour;
                if (routine != null && mb != null && m.ReturnType != typeof(void) && !mb.destroyed && mb.gameObject.activeInHierarchy)
                    mb.StartCoroutine(routine);
                return result;
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            return null;
        }

        public static void Send(MonoBehaviour mb, string name)
        {
            MethodInfo m = FindMessage(mb.GetType(), name);
            if (m != null) Call(mb, m, null);
        }
    }
}
