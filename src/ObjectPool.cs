/*
 * Reuses GameObjects by keeping deactivated instances in lists keyed by a string. A SwpanObject
 * overload first takes the oldest pooled instance for its key, reactivates it and moves it to the
 * requested position and rotation. Only when none is available does it instantiate a new one,
 * loading the prefab from Resources for string keys. DestoryObject is the return path: it
 * deactivates the object and appends it under a key, so the key used on return must match the one
 * used on spawn.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class ObjectPool : Singleton<ObjectPool>
{
	public UnityEngine.GameObject SwpanObject(string type, int index = 1)
	{
		return this.SwpanObject(type, Vector3.zero, Quaternion.identity, index);
	}

	public UnityEngine.GameObject SwpanObject(UnityEngine.GameObject type)
	{
		return this.SwpanObject(type, Vector3.zero, Quaternion.identity);
	}

	/// <summary>
	/// Pool lookup uses type but a fresh object is loaded by _name, so one prefab can be pooled
	/// under a different key.
	/// </summary>
	public UnityEngine.GameObject SwpanObject(string type, string _name, Vector3 pos, Quaternion rotation, int index = 1)
	{
		this._result = null;
		// Stripping (Clone) lets an instance name and its prefab name share a key: Slime(Clone)
		// and Slime both map to Slime.
		string key = type.ToString().Replace("(Clone)", "");
		if (this.mPools.ContainsKey(key) && this.mPools[key].Count > 0)
		{
			this._result = this.mPools[key][0];
			this.mPools[key].Remove(this._result);
			// A pooled object destroyed elsewhere compares false here; it has already been removed
			// from the list, so the code falls through and instantiates a new one.
			if (this._result)
			{
				this._result.SetActive(true);
				this._result.transform.position = pos;
				this._result.transform.rotation = rotation;
				return this._result;
			}
		}
		UnityEngine.GameObject gameObject = null;
		// index 1 loads from Prefab/Monster, 2 from Prefab/texiao; any other index returns null.
		if (index == 1)
		{
			gameObject = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(this.CreatEnemy(_name), pos, rotation);
		}
		else if (index == 2)
		{
			gameObject = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(this.CreatTeXiao(_name), pos, rotation);
		}
		return gameObject;
	}

	public UnityEngine.GameObject SwpanObject(string type, Vector3 pos, Quaternion rotation, int index = 1)
	{
		this._result = null;
		string key = type.ToString().Replace("(Clone)", "");
		if (this.mPools.ContainsKey(key) && this.mPools[key].Count > 0)
		{
			this._result = this.mPools[key][0];
			this.mPools[key].Remove(this._result);
			if (this._result)
			{
				this._result.SetActive(true);
				this._result.transform.position = pos;
				this._result.transform.rotation = rotation;
				return this._result;
			}
		}
		UnityEngine.GameObject gameObject = null;
		if (index == 1)
		{
			gameObject = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(this.CreatEnemy(type), pos, rotation);
		}
		else if (index == 2)
		{
			gameObject = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(this.CreatTeXiao(type), pos, rotation);
		}
		return gameObject;
	}

	public UnityEngine.GameObject SwpanObject(UnityEngine.GameObject type, Vector3 pos, Quaternion rotation)
	{
		this._result = null;
		// This overload keys by the prefab's tag, while DestoryObject(GameObject) keys by name or
		// typeStr, so objects only come back here if they were returned under that tag.
		string tag = type.tag;
		if (this.mPools.ContainsKey(tag) && this.mPools[tag].Count > 0)
		{
			this._result = this.mPools[tag][0];
			this.mPools[tag].Remove(this._result);
			if (this._result)
			{
				this._result.SetActive(true);
				this._result.transform.position = pos;
				this._result.transform.rotation = rotation;
				return this._result;
			}
		}
		return UnityEngine.Object.Instantiate<UnityEngine.GameObject>(type, pos, rotation);
	}

	private UnityEngine.GameObject CreatEnemy(string type)
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append("Prefab/Monster/" + type);
		UnityEngine.GameObject result = Resources.Load(stringBuilder.ToString()) as UnityEngine.GameObject;
		// A missing resource is logged and null is returned to the caller.
		if (result == null)
		{
			WW.Log.error("没有找到" + type, new object[0]);
		}
		return result;
	}

	private UnityEngine.GameObject CreatTeXiao(string type)
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append("Prefab/texiao/" + type);
		UnityEngine.GameObject result = Resources.Load(stringBuilder.ToString()) as UnityEngine.GameObject;
		if (result == null)
		{
			WW.Log.error("没有找到" + type, new object[0]);
		}
		return result;
	}

	public void DestoryObject(UnityEngine.GameObject gameObject, string type)
	{
		gameObject.SetActive(false);
		string key = type.ToString().Replace("(Clone)", "");
		if (!this.mPools.ContainsKey(key))
		{
			this.mPools.Add(key, new List<UnityEngine.GameObject>());
		}
		this.mPools[key].Add(gameObject);
	}

	public void DestoryObject(UnityEngine.GameObject gameObject)
	{
		gameObject.SetActive(false);
		string key = gameObject.name.Replace("(Clone)", "");
		// A CQ_Base_Role's typeStr overrides the name-based key.
		if (gameObject.GetComponent<CQ_Base_Role>())
		{
			key = gameObject.GetComponent<CQ_Base_Role>().typeStr;
		}
		if (!this.mPools.ContainsKey(key))
		{
			this.mPools.Add(key, new List<UnityEngine.GameObject>());
		}
		this.mPools[key].Add(gameObject);
	}

	private void Destory(string name)
	{
		List<UnityEngine.GameObject> list = new List<UnityEngine.GameObject>();
		if (Singleton<ObjectPool>.Instance.mPools.Count > 0)
		{
			list = Singleton<ObjectPool>.Instance.mPools[name];
		}
		if (list.Count > 3)
		{
			for (int i = 2; i > 0; i--)
			{
				UnityEngine.Object.Destroy(list[i]);
				list.Remove(list[i]);
				this.mPools[name].Remove(this.mPools[name][i]);
			}
		}
	}

	private Dictionary<string, List<UnityEngine.GameObject>> mPools = new Dictionary<string, List<UnityEngine.GameObject>>();

	private UnityEngine.GameObject _result;
}
