// Stand-in for the NGUI UI kit's EventDelegate (no Unity here): a callback given either as a delegate or as a method name on a MonoBehaviour.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();

    // One argument passed to a named method; value is the object itself or one of its fields/properties.
    public class Parameter
    {
        public UnityEngine.Object obj;
        public string field;

        public Parameter() { }
        public Parameter(UnityEngine.Object obj) { this.obj = obj; }

        public object value
        {
            get
            {
                if (obj == null) return null;
                if (string.IsNullOrEmpty(this.field)) return obj;
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                Type t = obj.GetType();
                FieldInfo fi = t.GetField(this.field, flags);
                if (fi != null) return fi.GetValue(obj);
                PropertyInfo pi = t.GetProperty(this.field, flags);
                if (pi != null) return pi.GetValue(obj, null);
                return null;
            }
        }
    }

    MonoBehaviour mTarget;
    string mMethodName;
    Callback mCallback;
    MethodInfo mMethod;
    Parameter[] mParameters;

    public EventDelegate() { }
    public EventDelegate(Callback call) { mCallback = call; }
    public EventDelegate(MonoBehaviour target, string methodName) { Set(target, methodName); }

    // One slot per parameter of the named method (empty when the method takes none).
    public Parameter[] parameters
    {
        get
        {
            if (mParameters == null) mParameters = new Parameter[0];
            return mParameters;
        }
    }

    public void Set(MonoBehaviour target, string methodName)
    {
        mCallback = null;
        mTarget = target;
        mMethodName = methodName;
        mMethod = null;
        mParameters = null;
        if ((object)target == null || string.IsNullOrEmpty(methodName)) return;
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        for (Type t = target.GetType(); t != null && mMethod == null; t = t.BaseType)
        {
            foreach (MethodInfo m in t.GetMethods(flags))
            {
                if (m.Name == methodName) { mMethod = m; break; }
            }
        }
        if (mMethod == null)
        {
            Debug.LogError("EventDelegate: no method " + methodName + " on " + target.GetType().Name);
            return;
        }
        int count = mMethod.GetParameters().Length;
        mParameters = new Parameter[count];
        for (int i = 0; i < count; i++) mParameters[i] = new Parameter();
    }

    public bool Execute()
    {
        if (mCallback != null)
        {
            mCallback();
            return true;
        }
        if (mTarget == null || mMethod == null) return false;
        ParameterInfo[] infos = mMethod.GetParameters();
        object[] args = null;
        if (infos.Length > 0)
        {
            args = new object[infos.Length];
            for (int i = 0; i < infos.Length; i++)
            {
                object v = (mParameters != null && i < mParameters.Length && mParameters[i] != null) ? mParameters[i].value : null;
                Type pt = infos[i].ParameterType;
                if (v != null && !pt.IsInstanceOfType(v))
                {
                    if (v is GameObject && typeof(Component).IsAssignableFrom(pt)) v = ((GameObject)v).GetComponent(pt);
                    else if (v is Component && pt == typeof(GameObject)) v = ((Component)v).gameObject;
                }
                if (v == null && pt.IsValueType) v = Activator.CreateInstance(pt);
                args[i] = v;
            }
        }
        try
        {
            mMethod.Invoke(mTarget, args);
        }
        catch (TargetInvocationException e)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
        }
        return true;
    }

    public override string ToString()
    {
        if (mCallback != null) return mCallback.Method.Name;
        return ((object)mTarget != null ? mTarget.GetType().Name : "null") + "/" + mMethodName;
    }

    // Runs every delegate in the list (a copy is walked, so callbacks may change the list).
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        EventDelegate[] copy = list.ToArray();
        for (int i = 0; i < copy.Length; i++)
        {
            if (copy[i] != null) copy[i].Execute();
        }
    }

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return null;
        list.Clear();
        return Add(list, callback);
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        if (list == null || callback == null) return null;
        foreach (EventDelegate d in list)
        {
            if (d != null && d.mCallback == callback) return d;
        }
        EventDelegate ed = new EventDelegate(callback);
        list.Add(ed);
        return ed;
    }
}
