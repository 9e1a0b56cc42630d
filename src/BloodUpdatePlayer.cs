/*
 * Pins a player unit's portrait badge above its owner. After init looks up the battle camera, the
 * DBInfocardnew record and the head sprite from its pic field, Update moves the RectTransform each
 * frame to the camera's screen point of the owner plus the hpPos offset. Update hides the badge
 * once the owner is gone or dead.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

/// <summary>
/// UI角色头像更新.
/// 血量显示,血条显示,这里考虑后期是否区分小怪和boss等
/// </summary>
#region 默认
public class BloodUpdatePlayer : MonoBehaviour
{
    public GameObject viewGame;

    public GameObject owner;

    private BattleUIManager uiManager;

    private Vector3 playerBlood3DPosition;
    private Vector2 playerBlood2DPosition;

    private Camera battleCamera;

    private DBInfocardnew itDBInfocardnew;

    public Image itDBPadbeadImage;
    public Text nameText;

    /// <summary>
    /// Must run before Update can place the badge; until then battleCamera is null, so Update logs
    /// and returns every frame.
    /// </summary>
    public void init()
    {
        UnitStats myUnitStats = owner.GetComponent<UnitStats>();

        uiManager = GameObject.Find("BattleUIManager").GetComponent<BattleUIManager>();
        battleCamera = GameObject.Find("Camera").GetComponent<Camera>();

        // owner must carry UnitStats, otherwise reading heroId throws.
        itDBInfocardnew = DBInfocardnew.Get(myUnitStats.heroId);
        DBPadbead itDBPadbead = DBPadbead.Get(30000 + itDBInfocardnew.arms);


        itDBPadbeadImage.sprite = UtilPic.setUGUISprite("UI/head/" + itDBInfocardnew.pic);
    }

    private void Update()
    {
        if (owner == null)
        {
            gameObject.SetActive(false);
            return;
        }

        if(owner.tag == "PlayerUnit" || owner.tag == "EnemyUnit")
        {
            // 世界坐标转屏幕坐标
            if (battleCamera == null)
            {
                Log.log("battleCamera == null");
                return;
            }

            // 坐标刷新
            Vector3 itPos = new Vector3(0,0,0);
            if(itDBInfocardnew != null)
            {
                itPos = padGameSet.strReturnVector(itDBInfocardnew.hpPos);
            }

            // Without a card record, the offset stays zero.
            playerBlood3DPosition = owner.transform.position + new Vector3(itPos.x, itPos.y, itPos.z);


            Vector3 playerBlood2DPositionNew = battleCamera.WorldToScreenPoint(playerBlood3DPosition);
            (gameObject.GetComponent<RectTransform>()).position = playerBlood2DPositionNew;

        }

        // 单位销毁时，UI组件从队列移除，id置空
        if (owner.GetComponent<UnitStats>().IsDead() || owner == null)
        {
            gameObject.SetActive(false);
        }
    }

    public Vector3 _bloodOffeset;
}
#endregion
