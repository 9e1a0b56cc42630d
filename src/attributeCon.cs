/*
 * Drives a character attribute panel with three tabs. Each time the panel is shown, it resets the
 * title, selects the first tab and hides pack details. On first start it wires the tab toggles and
 * the close button, and fills the level, class and attack-type labels from
 * CQGameVariable._cqRoleBase. A tab click flows from the toggle's onValueChanged through
 * setToggleValue, which sets all three toggles and shows the matching page in toggleGameList. The
 * pack-details and warehouse views are prefabs loaded on first show and parented under their
 * containers. After that, the same instances are only made active or inactive.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using WW;
using UnityEngine.EventSystems;

public class attributeCon : MonoBehaviour
{
    public Button closeButton;
    public Text playerLevel;
    public Text playerType;
    public Text attackType;
    public Text tableText;
    public Toggle toggle_1;
    public Toggle toggle_2;
    public Toggle toggle_3;

    /// <summary>
    /// Pages for tabs one to three; setToogleGame indexes 0 to 2 directly, so the list needs at
    /// least three entries.
    /// </summary>
    public List<GameObject> toggleGameList;
     /// <summary>
     /// Title labels recoloured by setLabelColor, which indexes 0 to 3, so four entries are
     /// required.
     /// </summary>
     public List<Text> titleList;

    public GameObject packDetailsGame;

    /// <summary>
    /// Pack-details instance; null until setBoolPack(true) first loads it, then reused on later
    /// shows.
    /// </summary>
    GameObject itGame;

    public GameObject warehouse;
    /// <summary>
    /// Warehouse instance; null until setWarehouse(true) first loads it, then reused.
    /// </summary>
    GameObject itGameWarehouse;

    

    /// <summary>
    /// On the first enable this runs before Start, so the isOn changes here happen before any
    /// listener is added and trigger no callbacks.
    /// </summary>
    void OnEnable()
    {
        tableText.text = "属性";
        //复位
        setToggleValue(true,false,false);
        setBoolPack(false);
    }

    void Start()
    {
       
        toggle_1.onValueChanged.AddListener(toggleButton);
        toggle_2.onValueChanged.AddListener(toggleButton_2);
        toggle_3.onValueChanged.AddListener(toggleButton_3);



        closeButton.onClick.AddListener(closeButtonOnClick);
        // Runs once per component lifetime, unlike the reset in OnEnable, which repeats on every
        // show.
        setInitAttribute();

    }

    public void OnPointerDownDelegate(PointerEventData data)
    {
        Debug.Log("OnPointerDownDelegate called.");
    }

    void setInitAttribute() 
    { 
        var be = CQGameVariable._cqRoleBase;

        playerLevel.text = be.Level + "级";

        playerType.text = setPalyerType(be.job);
        attackType.text = "攻击类型："+ setPalyerTypeTf(be.job);
    }

    //职业
    string setPalyerType(int type)
    {
        // Job codes come in pairs: 1 or 2, 3 or 4, and 5 or 6 each map to one class name; any
        // other code, including 0, yields an empty string.
        if (type == 1 || type == 2)
        {
            return "战士";
        }
        else if (type == 3 || type == 4)
        {
            return "法师";
        }
        else if (type == 5 || type == 6)
        {
            return "道士";
        }

        return "";
    }

    string setPalyerTypeTf(int type) 
    {
        // Uses the same pairs as setPalyerType: codes 1–2 give the melee text and 3–6 the ranged
        // text; any other code gives an empty string.
        if (type == 1 || type == 2)
        {
            return "近战";
        }
        else if (type == 3 || type == 4)
        {
            return "远攻";
        }
        else if (type == 5 || type == 6)
        {
            return "远攻";
        }

        return "";
    }

    void closeButtonOnClick()
    {
        // Only deactivates the panel; OnEnable restores the first tab when it is shown again.
        if (gameObject != null)
        {
            gameObject.SetActive(false);
        }

    }


    /// <summary>
    /// 叫我人物按钮触发
    /// </summary>
    public void toggleButton(bool arg0)
    {
        // onValueChanged also fires with false when setToggleValue turns this toggle off; acting
        // only on true keeps that callback from re-entering setToggleValue.
        if (arg0)
        {
            Log.log("toggle");

            setToggleValue(true,false,false);   
        }
    }

    public void toggleButton_2(bool arg0)
    {
        if (arg0)
        {       
            setToggleValue(false, true, false);
        }
      
    }
    public void toggleButton_3(bool arg0)
    {
        if (arg0)
        {          
            setToggleValue(false, false, true);
        }

    }

    public void toggleButton_4(bool arg0)
    {
        if (arg0)
        {          
            // Turns every tab and page off and re-enables all three toggles.
            setToggleValue(false, false, false);
        }
    }


    void setToggleValue(bool boolOn_1,bool boolOn_2,bool boolOn_3) 
    {
        //toggle
        toggle_1.isOn = boolOn_1;
        // Clicking tab 2 calls setToggleValue(false,true,false): toggle_2 is already on, so
        // nothing fires for it, and turning toggle_1 off calls toggleButton(false), which does
        // nothing.
        toggle_2.isOn = boolOn_2;
        toggle_3.isOn = boolOn_3;

        // The selected toggle is disabled so a second click cannot switch it off and leave no page
        // visible; the other two stay clickable.
        toggle_1.enabled = !boolOn_1;
        toggle_2.enabled = !boolOn_2;
        toggle_3.enabled = !boolOn_3;



        //toggle对应游戏出现
        setToogleGame(boolOn_1, boolOn_2,boolOn_3);
    }

    public void setToogleGame(bool boolOn_1, bool boolOn_2, bool boolOn_3)
    {       
        toggleGameList[0].SetActive(boolOn_1);
        toggleGameList[1].SetActive(boolOn_2);
        toggleGameList[2].SetActive(boolOn_3);
    }

 
    public void setBoolPack(bool isShow)
    {
        if (isShow)
        {
            if (itGame == null)
            {
                itGame = GameAuxiliary.getPrefab("Global/ui/equipUp/packDetails");
               itGame.name = "packDetails";
              RectTransform  ContentList = packDetailsGame.GetComponent<RectTransform>();
                // SetParent keeps the world position by default, so the local position and scale
                // are reset next to place the view at the container origin at unit scale.
                itGame.transform.SetParent(ContentList);
               
                GameObject itgo = itGame.gameObject;
                itgo.transform.localPosition = new Vector3(0, 0, 0);
                itgo.transform.localScale = new Vector3(1, 1, 1);

                itGame.SetActive(true);
            }
            else
            {
                itGame.SetActive(true);
            }
            // Applied on every show, so the view returns to this offset each time; the z of the
            // Vector3 is dropped because anchoredPosition is a Vector2.
            itGame.GetComponent<UnityEngine.RectTransform>().anchoredPosition = new Vector3(80, 0, -300);
        }
        else
        {
            if (itGame != null)
            {
                itGame.SetActive(false);
            }
        }
    }



    public void setLabelColor(bool isShow_1, bool isShow_2, bool isShow_3, bool isShow_4) 
    {
        // Each flag colours its title yellow_3 when true and blue_2 when false; for example,
        // (true,false,false,false) highlights only the first title.
        if (isShow_1)
        {
            titleList[0].color = GameColor.getColor(colorType.yellow_3);
        }
        else
        {
            titleList[0].color = GameColor.getColor(colorType.blue_2);
        }

        if (isShow_2)
        {
            titleList[1].color = GameColor.getColor(colorType.yellow_3);
        }
        else
        {
            titleList[1].color = GameColor.getColor(colorType.blue_2);
        }

        if (isShow_3)
        {
            titleList[2].color = GameColor.getColor(colorType.yellow_3);
        }
        else
        {
            titleList[2].color = GameColor.getColor(colorType.blue_2);
        }

        if (isShow_4)
        {
            titleList[3].color = GameColor.getColor(colorType.yellow_3);
        }
        else
        {
            titleList[3].color = GameColor.getColor(colorType.blue_2);
        }

    }

    /// <summary>
    /// 打开和关闭仓库
    /// </summary>
    /// <param name="isShow"></param>
    public void setWarehouse(bool isShow)
    {
        if (isShow)
        {
            if (itGameWarehouse == null)
            {
                // Loaded once and parented under the warehouse container; on later shows the same
                // instance is only reactivated.
                itGameWarehouse = GameAuxiliary.getPrefab("Global/ui/warehouse/warehouse");

                itGameWarehouse.name = "warehouse";
                RectTransform ContentList = warehouse.GetComponent<RectTransform>();
                itGameWarehouse.transform.SetParent(ContentList);

                GameObject itgo = itGameWarehouse.gameObject;
                itgo.transform.localPosition = new Vector3(0, 0, 0);
                itgo.transform.localScale = new Vector3(1, 1, 1);

            }
            else
            {
                itGameWarehouse.SetActive(true);
            }
        }
        else
        {
            if (itGameWarehouse != null)
            {
                itGameWarehouse.SetActive(false);
            }
        }
    }



}
