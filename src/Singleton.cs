/*
 * Creates one shared T with new T() on the first Instance access, then returns that same object on
 * later accesses.
 */
using UnityEngine;


public class Singleton<T> where T : new()
{
    private static T mInstance;
    public static T Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new T();
            }
            return mInstance;
        }
    }

    protected Singleton()
    {
    }

    public virtual void Dispose()
    {
    }
}
