/*
 * When destroyed, this shrinks the scene's global lightmap array by dropping its last removeNum
 * entries and keeps the earlier ones in order.
 */
using UnityEngine;

public class RemoveLightMap : MonoBehaviour {

    //lightmap资源大小是动态变化的,需要根据引用情况调整removeNum大小
	public int removeNum;
	
	public void OnDestroy(){
		// Skipped when fewer than removeNum lightmaps exist; an equal count leaves an empty array.
		if (LightmapSettings.lightmaps != null && LightmapSettings.lightmaps.Length >= removeNum) {
			LightmapData[] newLightmapData = new LightmapData[LightmapSettings.lightmaps.Length - removeNum];
			for (int i = 0; i < newLightmapData.Length; ++i) {
				newLightmapData [i] = LightmapSettings.lightmaps [i];
			}
			LightmapSettings.lightmaps = newLightmapData;
		}
	}
}
