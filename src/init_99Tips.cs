using System.Collections.Generic;
using UnityEngine;
using WW;
using WW.Data;
using WW.Datapool;
using WW.Save;
using WW.Soul;
using WW.Util;

/// <summary>
/// 滚动信息的提示
/// 黑底白框白字
/// init_99Tips.cs
/// </summary>
public class init_99Tips : MonoBehaviour {
	public GameObject gob;
	List<string> sendStr = new List<string>();
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	bool initNeedPB = true;
	bool isShowCentre;

	/// <summary>
	/// 把数据存储起来
	/// </summary>
	/// <param name="showStr">Show string.</param>
	public void addCentre(string showStr){
		// The element is only queued here; nothing in this class displays it.
		Log.log(isShowCentre);
		if (null == sendStr) {
			sendStr = new List<string>();
		}
		sendStr.Add(showStr);
	}

	/// <summary>
	/// 显示 公告
	/// </summary>
	/// <param name="showStr">Show string.</param>
	public void showCentre(string showStr){
	}

	void OnEnable(){
		init();
	}

	void OnDisable(){
		
	}

	void OnDestroy(){
		
	}

	/// <summary>
	/// 初始化这个物体
	/// </summary>
	public void init(){
		// initPB runs only on the first enable, while initData runs on every enable.
		if (initNeedPB) {
			initNeedPB = false;
			initPB ();
		}
		initData ();
	}

	private void initPB(){
		
	}

	private void initData(){
		
	}
}
