/*
 * Declares fields for table data, a scene name, a map Id and teleport Ids, with no behaviour.
 */
using UnityEngine;
using System.Collections.Generic;
using WW;

public class GuoTu : MonoBehaviour {
	Dictionary<int,IReadSql> allData = new Dictionary<int, IReadSql>();
	string sceneName;
	int mapId;
	int[] teleporId;
}
