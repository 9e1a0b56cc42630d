/*
 * Drives two popup panels under this object: child 0 is a network-failure dialog and child 1 is a
 * download prompt. SetFirst shows the first message and sets the button's action to quding. quding
 * hides the dialog and schedules SetSecond through InvokeManager. SetSecond swaps in the reconnect
 * message and sets the action to quxiao, which closes the socket and returns to the login scene.
 * The static instance set in Awake lets other code open either panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using WW;
public class NetTanKuang : MonoBehaviour
{
    public static NetTanKuang instance;
    public Text conText;
    public Button onclikBut;
    public Action call;
   
    string str = "网络错误，请检查网络";

    public Button downBut;

    string str1 = "连接服务器失败，正在重新连接..........取消，返回登录界面";
    /// <summary>
    /// Set true only by SetFirst and cleared only by quxiao, so isShowing stays true while the
    /// dialog is hidden between quding and the scheduled SetSecond.
    /// </summary>
    bool isshow = false;
    private void Awake()
    {
        instance = this;

    }
    // Start is called before the first frame update
    void Start()
    {
        onclikBut.onClick.AddListener(Onclick);
        downBut.onClick.AddListener(downClick);
    }

  public   void SetFirst(bool b)
    {
        transform.GetChild(0).gameObject.SetActive(b);
        call = quding;
        // The button's two children are alternate labels: SetFirst shows the first one and
        // SetSecond shows the second.
        onclikBut.gameObject.transform.GetChild(0).gameObject.SetActive(true);
        onclikBut.gameObject.transform.GetChild(1).gameObject.SetActive(false);
        conText.text = str;
     isshow=true;
        Log.log("弹出网络");
    }
    public bool isShowing()
    {
        return isshow;
    }

   public void SetSecond(bool b)
    {
        transform.GetChild(0).gameObject.SetActive(b);
        call = quxiao;
        onclikBut.gameObject.transform.GetChild(0).gameObject.SetActive(false);
        onclikBut.gameObject.transform.GetChild(1).gameObject.SetActive(true);
        conText.text = str1;
    }

  public void  close()
    {
        transform.GetChild(0).gameObject.SetActive(false);
    }

  public void quding()
    {
        transform.GetChild(0).gameObject.SetActive(false);
        WW.InvokeManager.addTimeCount(()=> {
            SetSecond(true);
        },3,1);
    }
  public void quxiao()
    {
        WW.UtilConnection.sockeClose();
        BriraTroHelper.instance.SceneLoading(CQGameVariable.Login, 1);
        CQGameVariable.ClearnAllDic();
        close();
        isshow = false;
    }
    public void Onclick()
    {
        if (call!=null)
        {
            call();
        }
    }

    private Action call2;
   public void SetDown(bool b,Action call)
    {
        transform.GetChild(1).gameObject.SetActive(b);
        call2 = call;
        Log.log("弹出xiazai");
    }
    void downClick()
    {
        if (call2!=null)
        {
            // The panel is hidden before the callback runs, so the callback can reopen it through
            // SetDown.
            transform.GetChild(1).gameObject.SetActive(false);
            call2();

        }
    }

}
