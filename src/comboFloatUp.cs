/*
 * Places a floating UI text at a target and sets its text. The two-argument init converts the
 * target's world position to screen space and destroys the object after one second. The
 * four-argument init uses the given position directly, nudges it away from the edges, and uses the
 * Spine skeleton on conAni to show a one- or two-digit combo count tinted by type. That object
 * then stays until xiaoshi plays the "xiaoshi" animation and destroys it 0.5 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class comboFloatUp : MonoBehaviour {

    BattleTurnSystem turnScript;
    Vector3 takeDamageUnit3DPosition;
    Vector2 takeDamageUnit2DPosition;

    public GameObject conAni;

    public int myType;  //0 是连击数    1 是buff  2是恢复hp  3是不小心伤害自己

    public void init(GameObject _currentActUnitTarget,string _attackData)
    {
        turnScript = GameObject.Find("BattleManager").GetComponent<BattleTurnSystem>();
        takeDamageUnit3DPosition =  _currentActUnitTarget.transform.position+new Vector3(0,0,0); ;
        takeDamageUnit2DPosition = Camera.main.WorldToScreenPoint(takeDamageUnit3DPosition);
        // The screen point is assigned as the RectTransform's position.
        this.gameObject.GetComponent<RectTransform>().position = takeDamageUnit2DPosition;
        this.gameObject.GetComponent<Text>().text = _attackData;
        StartCoroutine("WaitAndDestory");
    }
    //combo结算
    public void init(Vector3 _currentActUnitTarget, string _attackData,string countStr,int type)
    {
        myType = type;
        turnScript = GameObject.Find("BattleManager").GetComponent<BattleTurnSystem>();
        takeDamageUnit2DPosition = Camera.main.WorldToScreenPoint(_currentActUnitTarget);
        // Placement uses the passed vector as is; the screen point computed above is not applied
        // here.
        this.gameObject.GetComponent<RectTransform>().position = _currentActUnitTarget;

        // At x <= -1.5 the text shifts right by 0.3. At x >= 3.5 it shifts left by 0.75 for one
        // digit or 1.15 for two, so x = 4 with "12" ends at 2.85. Other lengths and middle
        // positions are left alone.
        if (this.gameObject.GetComponent<RectTransform>().localPosition.x <= -1.5f)
        {
            GetComponent<RectTransform>().localPosition += new Vector3(0.3f, 0, 0);
        }
        else if (this.gameObject.GetComponent<RectTransform>().localPosition.x >= 3.5f)
        {
            if (countStr.Length == 1)
            {
                GetComponent<RectTransform>().localPosition -= new Vector3(0.75f, 0, 0);
            }
            else if (countStr.Length == 2)
            {
                GetComponent<RectTransform>().localPosition -= new Vector3(1.15f, 0, 0);
            }
        }

    
        this.gameObject.GetComponent<Text>().text = _attackData;

        if (countStr.Length == 1)
        {
            var skeletonAnim = conAni.GetComponent<Spine.Unity.SkeletonAnimation>();
            Texture2D texture = (Texture2D)Resources.Load("UI/comboNum/combo" + countStr[0]);
            // The single digit goes on the "dan" slot, and the "shuang" attachment is removed so
            // no second digit shows.
            conAni.AddComponent<spineChange>().change(texture, texture, "dan");
            skeletonAnim.Skeleton.SetAttachment("shuang", null);
            Color color = WW.GameColor.HexToColor(padGameSet.setComboColorString(type));
            Spine.Unity.SkeletonExtensions.SetColor(skeletonAnim.Skeleton, color);
            // Sorting order equals the combo count, so "7" gives 7 and higher counts draw above
            // lower ones.
            conAni.GetComponent<MeshRenderer>().sortingOrder = int.Parse(countStr);
        }
        else if (countStr.Length == 2)
        {
            var skeletonAnim = conAni.GetComponent<Spine.Unity.SkeletonAnimation>();
            Texture2D texture = (Texture2D)Resources.Load("UI/comboNum/combo" + countStr[0]);
            Texture2D texture1 = (Texture2D)Resources.Load("UI/comboNum/combo" + countStr[1]);
            // Two spineChange components are added, one per slot: the first digit on "dan", the
            // second on "shuang".
            conAni.AddComponent<spineChange>().change(texture, texture, "dan");
            conAni.AddComponent<spineChange>().change(texture1, texture1, "shuang");
            Color color = WW.GameColor.HexToColor(padGameSet.setComboColorString(type));
            Spine.Unity.SkeletonExtensions.SetColor(skeletonAnim.Skeleton, color);
            conAni.GetComponent<MeshRenderer>().sortingOrder = int.Parse(countStr);


        }
    }

    public void  xiaoshi()
    {
        conAni.GetComponent<Spine.Unity.SkeletonAnimation>().AnimationState.SetAnimation(0, "xiaoshi", false);
        // The null check skips Destroy if the object was already destroyed before the delay ended.
        DTime.ExecuteAfterSeconds(0.5f, () => {
            if (this.gameObject != null)
            {
                Destroy(this.gameObject);
            }
        });
    }

    private void Update()
    {
    }
    /// <summary>
    /// Used only by the two-argument init; the combo version is removed through xiaoshi instead.
    /// </summary>
    private IEnumerator WaitAndDestory()
    {
        yield return new WaitForSeconds(1f);
        Destroy(this.gameObject);
    }



}
