/*
 * Shows a panel with a title and a content label after a 0.3 s delay; the delayed show is
 * scheduled with Invoke on showGOB, and noShow hides the panel. Callers choose show for a given
 * position, showSize for a fixed 60-pixel height, or showSize2 to fit the title and place the
 * panel near the mouse. OnEnable runs init each time, and its one-time initPB step is guarded by
 * initNeedPB.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

using WW;

public class init_BattleSkillShow : MonoBehaviour
{
    public UISprite bg;
    public UILabel label_title;
    public UILabel label_content;
    private float time1 = 0.3f;
    private float timecancelisBattleSkillShow = 0.3f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private bool initNeedPB = true;
    private bool isSet;

    void OnEnable()
    {
        init();
    }

    void OnDisable()
    {

    }

    void OnDestroy()
    {

    }

    public void init()
    {
        if (initNeedPB)
        {
            initNeedPB = false;
            initPB();
        }
        initData();
    }

    public void show(Vector3 isPosition, string title, string content, bool tempSet)
    {
        // Cancelling first means repeated calls restart the delay instead of queuing several
        // shows; showSize and showSize2 don't cancel a pending show.
        CancelInvoke("showGOB");
        this.gameObject.transform.localPosition = isPosition;
        label_title.text = title;
        label_content.text = content;
        isSet = tempSet;
        Invoke("showGOB", time1);
    }

    public void showSize(Vector3 isPosition, string title, string content, bool tempSet, bool isSetWidth)
    {
        label_title.text = title;
        label_content.text = content;
        bg.height = 60;
        if (isSetWidth)
        {
            bg.width = label_title.width + 20;
        }
        else
        {
            bg.width = 400;
        }
        this.gameObject.transform.localPosition = isPosition;
        isSet = tempSet;
        Invoke("showGOB", time1);
    }

    public void showSize2(Vector3 isPosition, string title, string content, bool tempSet)
    {
        label_title.text = title;
        // Height follows the title plus 30, so a 40-pixel title gives 70. The content label isn't
        // set here.
        bg.height = label_title.height + 30;
        resetPosition();
        isSet = tempSet;
        Invoke("showGOB", time1);
    }

    private void resetPosition()
    {
        Vector3 mouseWolrdPosi = UtilTools.getMouseVector3();
        gameObject.transform.localPosition = UtilTools.getDisVec3(gameObject, mouseWolrdPosi, bg.width, bg.height);
    }

    public void showGOB()
    {
        NGUITools.SetActive(this.gameObject, true);
    }

    /// <summary>
    /// Hides the panel at once, and when isSet is true a second hide is scheduled 0.3 s later.
    /// </summary>
    public void noShow()
    {
        CancelInvoke("showGOB");
        if (isSet)
        {
            Invoke("cancelisBattleSkillShow", timecancelisBattleSkillShow);
        }
        NGUITools.SetActive(this.gameObject, false);
    }

    private void cancelisBattleSkillShow()
    {
        NGUITools.SetActive(this.gameObject, false);
    }

    private void initPB()
    {

    }

    private void initData()
    {
    }
}
