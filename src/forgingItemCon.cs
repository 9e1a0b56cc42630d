/*
 * One forging list entry. init stores its cq_info_forge row and shows the row's name. A click
 * highlights the entry, passes its object to CQGameSet.initForgeItem and hands the row to the
 * forgingCon found in the scene.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using WW;

/// <summary>
/// 材料item
/// </summary>
public class forgingItemCon : MonoBehaviour
{
    /// <summary>
    /// 自己图标
    /// </summary>
    public Image equipIcon;

    /// <summary>
    /// 装备名称
    /// </summary>
    public Text nameText;

    /// <summary>
    /// 自己的按钮
    /// </summary>
    public Button selfButton;

    public Image chooseback;
    
    private cq_info_forge myForge;
    
    private void Start()
    {
        selfButton.onClick.AddListener(selfButtonInit);
        // Starts unhighlighted; the highlight appears only after a click.
        setChooseBackIsShow(false);
    }

    public void init(int i,cq_info_forge it_forge)
    {
        nameText.text = it_forge.Name;
        myForge = it_forge;
    }

    /// <summary>
    /// 自己的按钮监听
    /// </summary>
    public void selfButtonInit()
    {
        setChooseBackIsShow(true);
        CQGameSet.initForgeItem(this.gameObject);
        forgingCon forging = UnityEngine.Object.FindObjectOfType<forgingCon>();
        if (forging != null)
        {
            forging.setCoseEquipAttribute(myForge);
        }
    }

    public void setChooseBackIsShow(bool isShow)
    {
        chooseback.gameObject.SetActive(isShow);
    }
}
