/*
 * Gives a MonoBehaviour subclass T a cached scene instance: Instance searches the scene for a T on
 * first access, and OnDestroy clears the cache so the next access searches again.
 */
using UnityEngine;


public abstract class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
    protected static T mInstance;
    public static T Instance
    {
        get
        {
            if(mInstance == null)
            {
                mInstance = (T)GameObject.FindObjectOfType(typeof(T));
                // With more than one T in the scene, it logs an error and still returns the object
                // FindObjectOfType found.
                if(GameObject.FindObjectsOfType(typeof(T)).Length > 1)
                {
                    Debug.LogError("More than 1!");
                    return mInstance;
                }
                if(mInstance == null)
                {
                    string instanceName = typeof(T).Name;
                }
            }
            return mInstance;
        }
    }

    protected virtual void OnDestroy()
    {
        mInstance = null;
    }
}
