/*
 * A menu panel that, on each enable, shows the current battle round against the chapter's batch
 * count and hides the quit button for one checkpoint id. Close only hides the panel, while quit
 * also loads the checkpoint scene, stops audio and clears two shared match lists.
 */
using CocosLib;
using GameTool;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class MenuView : MonoBehaviour
{
    //右上角关闭按钮
    public Button closeButon;
    //右上角退出按钮
    public Button quitButton;
    //battle  2/7
    public Text  BattleRoundText;
    private void Awake()
    {
        closeButon.onClick.AddListener(clsoeButtonInit);
        quitButton.onClick.AddListener(quitButtonInit);
    }

    private void OnEnable()
    {
        DBInfochapter mDBInfochapterData = DBInfochapter.Get(PadGameVariable.checkpointId);
        // Builds text such as "battle 2/7" from the global round counter and the batch field of
        // the current checkpoint's chapter record, refreshed on every enable.
        BattleRoundText.text = "battle " + PadGameVariable.battleroundCont + "/" + mDBInfochapterData.batch;
        if(PadGameVariable.checkpointId== 91001)
        {
            quitButton.gameObject.SetActive(false);
        }
        else
        {
            quitButton.gameObject.SetActive(true);
        }
    }


    public void clsoeButtonInit()
    {
        if (gameObject != null)
        {
            gameObject.SetActive(false);
            SoundManager.Instance.PlayAudioEffect(1);
        }
    }

    public void quitButtonInit()
    {
        clsoeButtonInit();
        BriraTroHelper.instance.SceneLoading("checkpoint", 1);
        SoundManager.Instance.stopGaudio();
        PadGameVariable.eliminateEnergyList.Clear();
        PadGameVariable.allClearAllMatchedSweetData.Clear();
       
    }

}
