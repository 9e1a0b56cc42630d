using UnityEngine;
using UnityEngine.UI;
using WW;

/// <summary>
/// The HUD's main interface (MainUI/mainInterface): opens the screens that the HUD buttons and the
/// server's pushes ask for under its view, and holds the shared dialogs.
/// </summary>
public class mainInterface : MonoBehaviour
{
    public static mainInterface Instance;

    /// <summary>Parent of the screens it opens.</summary>
    public Transform view;

    /// <summary>Shared confirmation dialog (Square_6Con).</summary>
    public GameObject confirmObj;

    /// <summary>Death dialog (DeadUICon).</summary>
    public GameObject _deadUI;

    public GameObject pageskill;

    /// <summary>Item details panel.</summary>
    public GameObject packDetailsParent;

    /// <summary>The scrolling notice line.</summary>
    public Text paoMaDengText;

    void Awake()
    {
        Instance = this;
    }

    GameObject open(string prefabName)
    {
        GameObject go = GameAuxiliary.getPrefab(prefabName, view.gameObject);
        go.transform.localPosition = Vector3.zero;
        return go;
    }

    public void dealView()
    {
        open("Global/ui/deal/dealView").GetComponent<dealViewCon>();
    }

    public void receiveDeal()
    {
        open("Global/ui/deal/requestDeal").GetComponent<requestDealCon>();
    }

    public void openSignInView()
    {
        open("Global/ui/signInAwardParfab/signInAward").GetComponent<signInAwardCon>();
    }

    public void creatAddFriend()
    {
        open("Global/ui/friend/addFriend").GetComponent<addFriendCon>();
    }

    public void creatGoldRecharge()
    {
        open("Global/ui/shop/goldRecharge").GetComponent<shopRechargecon>();
    }

    public void creatJineng()
    {
        open("Global/ui/skill/skill").GetComponent<SkillConPanel>();
    }

    public void chatButtonInit()
    {
        open("Global/ui/chat/chat").GetComponent<chatCon>();
    }

    public void createNotice()
    {
        open("Global/ui/notice/notice").GetComponent<noticeShowcon>();
    }

    public void OpenShopView()
    {
        open("Global/ui/shop/shop").GetComponent<shopcon>();
    }

    public void PaoMaDeng(string value)
    {
        paoMaDengText.text = value;
    }

    public void OpenConfirmObjCon()
    {
        confirmObj.SetActive(true);
    }

    public void CloseConfirmObjCon()
    {
        confirmObj.SetActive(false);
    }

    public void setPackDetailsParentBool(bool isShow)
    {
        packDetailsParent.SetActive(isShow);
    }
}
