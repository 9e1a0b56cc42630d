/*
 * Runs one scene load and chooses the loading artwork. Start turns off scene lighting through
 * lightCon when one is found. beginLoad then removes any init_31_waitFight and hands the level
 * name, the add flag and the three progress widgets to a new LoadingSceneProcess. Update drives
 * that process every frame, and once it reports done the object destroys itself only if the static
 * isCallBalck is true. Separately from the load, story fights show bigBack and hide theTwoSides,
 * while other fights do the reverse.
 */
using System;
using UnityEngine;
using WW;

/// <summary>
/// Drives one scene load through LoadingSceneProcess and picks which artwork to show. LevelName and
/// IsAdd must be set before Start runs, because beginLoad() copies them into the process there.
/// </summary>
public class loading : MonoBehaviour {
    public UILabel progress;
    string levelName;
    public UIProgressBar mProgerssbar;
    public UISprite mProbar;
    bool isAdd = false;

    public string LevelName { get => levelName; set => levelName = value; }
    public bool IsAdd { get => isAdd; set => isAdd = value; }

    /**0节点不销毁 1删除*/
    [HideInInspector]
    public static bool isCallBalck = false;

    WW.LoadingSceneProcess process;
    /// <summary>
    /// Stays false until beginLoad has built the process, so Update never calls into a null
    /// process.
    /// </summary>
    bool isUpdate = false;

     public  GameObject theTwoSides;
     public  UITexture bigBack;



    void OnEnable () {
    }
    void Start () {

        var lcon =  UnityEngine.Object.FindObjectOfType<lightCon>();
        if (lcon != null) {

            Log.log("关闭灯光");

            lcon.setLight(false);
        }

        beginLoad();
        if (GameVariable.storyFight)
        {
                Log.log( "故事模式");
                NGUITools.SetActive(theTwoSides,false);
                NGUITools.SetActive(bigBack.gameObject,true);
        }
        else
        {
                Log.log( "竞技场模式");
                NGUITools.SetActive(theTwoSides, true);
                NGUITools.SetActive(bigBack.gameObject, false);
        }

    }


    void beginLoad() {
        //Off mono
        init_31_waitFight waitFightCS = UnityEngine.Object.FindObjectOfType<init_31_waitFight>();

        if( waitFightCS != null ){ 
        waitFightCS.del();
        }

        process = new LoadingSceneProcess(levelName, IsAdd, progress, mProgerssbar, mProbar);
        process.OnStart();
        isUpdate = true;
    }
    void Update () {
        if (isUpdate) {
            process.OnUpdate(isCallBalck);
            if (process.getComPlete()) {
                Log.log(isCallBalck+"DELETE"  + gameObject.name);
                if (isCallBalck == true) {

                    GameObject.Destroy(gameObject);
                }
            }
        }
    }
    /**用不到的*/
    public void setProgress() {
        progress.text = process.getProgress() + "";
        if (process.isComplete()) {
            WW.InvokeManager.removeAction(setProgress);
            GameObject.Destroy(gameObject);
            Log.log("DELETE" + gameObject.name);
        }
    }
}
