/*
 * Keeps one shared pool of inactive GameObjects keyed by name, with prefabs loaded from Resources
 * on first use. GetObj reuses a recycled object of that name when one exists and otherwise
 * instantiates the cached prefab. RecycleObj parks an object far away, deactivates it and files it
 * under its current name. The name GetObj assigns is what routes an object back to its list, so
 * renaming an object sends it to a different list.
 */
using System.Collections.Generic;
using UnityEngine;

public class dianPrefabPool
{
    private Dictionary<string, List<GameObject>> pool = new Dictionary<string, List<GameObject>>();

    private Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

    private static dianPrefabPool instance;

    private dianPrefabPool()
    {
    }

    public static dianPrefabPool GetInstance()
    {
        if (instance == null)
        {
            instance = new dianPrefabPool();
        }
        return instance;
    }

    public GameObject GetObj(string objName)
    {
        GameObject gameObject = null;
        if (pool.ContainsKey(objName))
        {
            // Drops entries whose objects were destroyed while pooled; Unity's overloaded ==
            // reports those as null.
            pool[objName].RemoveAll(o => o == null);
        }
        if (pool.ContainsKey(objName) && pool[objName].Count > 0)
        {
            gameObject = pool[objName][0];
            if (gameObject != null)
            {
                gameObject.SetActive(value: true);
            }
            // Destroyed objects were pruned above, so the first entry handed out here is live.
            pool[objName].Remove(gameObject);
            return gameObject;
        }
        GameObject gameObject2 = null;
        if (prefabs.ContainsKey(objName))
        {
            gameObject2 = prefabs[objName];
        }
        else
        {
            gameObject2 = Resources.Load<GameObject>("Prefab/" + objName);
            // Each prefab is loaded from Resources once per name and reused until clearGame
            // empties the cache.
            prefabs.Add(objName, gameObject2);
        }
        gameObject = Object.Instantiate(gameObject2);
        // Naming the instance after its key lets RecycleObj file it under the same list later.
        gameObject.name = objName;
        return gameObject;
    }

    public void RecycleObj(GameObject obj)
    {
        if (!(obj != null))
        {
            return;
        }
        if (obj.transform != null)
        {
            // Moves the object far out of view before it is deactivated.
            obj.transform.position = new Vector3(100000f, 100000f, 100000f);
        }
        obj.SetActive(value: false);
        if (pool.ContainsKey(obj.name))
        {
            pool[obj.name].Add(obj);
            return;
        }
        Dictionary<string, List<GameObject>> dictionary = pool;
        string name = obj.name;
        List<GameObject> list = new List<GameObject>();
        list.Add(obj);
        dictionary.Add(name, list);
    }

    public void clearGame()
    {
        // Only the references are dropped; inactive pooled objects are not destroyed here.
        pool.Clear();
        prefabs.Clear();
    }
}
