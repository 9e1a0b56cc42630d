/*
 * Drives the scene-loading screen. LoadingUGUI.OnStart shows the first child panel, builds a
 * LoadingProcess for scenename and starts an async load with activation held back. Update then
 * polls that process each frame until it reports completion and isCallBalck is also set. Once
 * Unity's progress reaches 0.9, LoadingProcess.OnUpdate allows activation and clears
 * CQGameVariable.isloading. getcomplete hides the panel and removes an InvokeManager timer once
 * both conditions hold, and loadingRotate spins an icon about Z.
 */
using UnityEngine;
using System.Collections;
using WW;
using UnityEngine.UI;
using Spine.Unity;

public class loadingRotate : MonoBehaviour {

    /// <summary>
    /// With the default of -100, the icon turns 100 degrees per second in the negative Z direction,
    /// whatever the frame rate.
    /// </summary>
    public float speed = -100;
    public GameObject loadingIcon;
    // Update is called once per frame
    void Update()
    {
        loadingIcon.gameObject.transform.Rotate(new Vector3(0, 0, Time.deltaTime * speed));
    }
}



public class LoadingProcess{
	float progerss;
	private AsyncOperation mAsy;
	private Text mLabel;
	private Image mProBar;
	private int mProgerss;
	private bool isCom;
	private string sceneName;
	public LoadingProcess(Text _label,Image _progerss,string _sceneName){
		mLabel = _label;
		mProBar = _progerss;
        sceneName = _sceneName;
	}
	//异步放加载进度
	private IEnumerator LoadScene(){
		mAsy = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(sceneName);
		// While activation is held back, Unity's progress stops at 0.9 until allowSceneActivation
		// is set, which is why OnUpdate treats 0.9 as done.
		mAsy.allowSceneActivation = false;
		// Yielding a bool only waits one frame; the load itself is followed by polling mAsy in
		// OnUpdate.
		yield return mAsy.isDone;
	}
	/// <summary>
	/// StartCoroutine runs LoadScene up to its first yield at once, so mAsy exists as soon as this
	/// returns; calling OnUpdate before OnStart would find it null.
	/// </summary>
	public void OnStart(){
		mProBar.fillAmount = 0;
		mProgerss = 0;
		isCom = false;
		progerss = 0;
		BriraTroHelper.instance.StartCoroutine(LoadScene());
	}
	public void OnUpdate (bool iscomback){
		progerss = mAsy.progress;
        Log.log(" mAsy.progress======="+ mAsy.progress);
        if (mAsy.progress >= 0.9f){
			progerss *= 100f;
			// For example, a progress of 0.9 becomes 90 after scaling.
			progerss = Mathf.Clamp(progerss, 1, 100);
			isCom = true;
			mAsy.allowSceneActivation = true;
			CQGameVariable.isloading = false;
		}else{
			progerss = 100;
		}
	}
	public void SetProgerss(int val){
		mProBar.fillAmount = mProgerss*0.01f;//对图片元素进行赋值
	}
	//返回加载完成
	public bool getComPlete(){
		return isCom;
	}
}
public class LoadingUGUI : MonoBehaviour {

	bool isUpdate;//是否开始进度
	[HideInInspector]
	public bool isCallBalck;//是否接受进度条过半加载
	LoadingProcess process;
	public Text text;
	public Image image;
	[HideInInspector]
	public string scenename;
	public static LoadingUGUI instance;
    public SkeletonGraphic skgvictory;
    public void Awake (){
		instance = this;
	}
	// Use this for initialization
	public void OnStart(){
		SoundManager.Instance.PlayAudioEffect (7);
		Log.error("LoadingUGUI");
		transform.GetChild(0).gameObject.SetActive(true);
		process = new LoadingProcess(text,image,scenename);
		process.OnStart();
		isUpdate = true;
	}

	void Update () {
		if (isUpdate) {
			process.OnUpdate(isCallBalck);
			// Polling goes on until isCallBalck is also set, so OnUpdate keeps running after the
			// load reports done.
			if (process.getComPlete () && isCallBalck) {
				isUpdate = false;//结束进度更新
			}
		}
	}

	/// <summary>
	/// Does nothing until the load is complete and isCallBalck is set; intdex is the InvokeManager
	/// timer Id removed at that point.
	/// </summary>
	public void getcomplete(int intdex){
		if (process.getComPlete () && isCallBalck) {
			ONDISABLE();
			Log.error(intdex);
			InvokeManager.removeTimeCount(intdex);//结束回调时间管理
		}
	}

	public void ONDISABLE(){
        Log.log("加载结束 ");
		SoundManager.Instance.PlayAudioEffect (8);
		transform.GetChild(0).gameObject.SetActive(false);
		isCallBalck = false;
	}
	void CloseAudio ()	{
		BriraTroHelper.instance.StopPlayBg ();
	}
}
