/*
 * Read-only minimap entry: position, name and type (1 for NPC), set only through the constructor.
 */
using UnityEngine;

public class maxMapButData {
	Vector3 pos;
	string name;
	int type;//1为NPC

	public Vector3 Pos {
		get {
			return pos;
		}
	}

	public string Name {
		get {
			return name;
		}
	}

	public int Type {
		get {
			return type;
		}
	}

	public maxMapButData(Vector3 _pos, string _name,int _type){
		pos = _pos;
		name = _name;
		type = _type;
	}
}
