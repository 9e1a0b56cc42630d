/*
 * Shows or hides itGame through a static Instance. Start sets Instance and hides it, or logs when
 * itGame is unassigned.
 */
using UnityEngine;
using WW;
public class loadingCon : MonoBehaviour {
	public GameObject itGame;
	public static loadingCon Instance;
	// Use this for initialization
	void Start () {
		Instance = this;
		setBool(false);
	}
	//设置当前游戏是否让玩家进入
	public void setBool(bool isShow){
		if (itGame != null) {
			itGame.SetActive(isShow);
        } else {
			Log.log("loadingCon==null");
		}
	}
}
