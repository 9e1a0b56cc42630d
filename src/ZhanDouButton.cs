/*
 * Skill button that shows a background sprite, a foreground sprite and a name label, loading
 * sprites by name through UtilPic. A skill ID can be stored, and click handlers are attached by
 * target and method name. In Awake, either sprite without an atlas is reloaded from its current
 * spriteName.
 */
using System;

using UnityEngine;

using WW;
using WW.BuffSkill.RunTime;

public class ZhanDouButton : MonoBehaviour
{
    /// <summary>
    /// 背景Sprite
    /// </summary>
    public UISprite bg;

    /// <summary>
    /// 前景Sprite
    /// </summary>
    public UISprite sp;

    /// <summary>
    /// 名字
    /// </summary>
    public UILabel label;

    public int buttonType;


    public info_skill skill;

    private Int32 skillId = 0;

    void Awake()
    {
        if (bg.atlas == null)
            UtilPic.setUISprite(bg.spriteName, bg);
        if (sp.atlas == null)
            UtilPic.setUISprite(sp.spriteName, sp);
    }

    public void init(string bgName, string spName, string label)
    {

        UtilPic.setUISprite(bgName, bg);
        UtilPic.setUISprite(spName, sp);


        this.label.text = label;

    }

    public void saveSkillId(Int32 skillId)
    {
        this.skillId = skillId;
    }

    /// <summary>
    /// Appends to UIButton.onClick, so two calls register two handlers. A UIButton must be on this
    /// same GameObject.
    /// </summary>
    public void initOnClick(MonoBehaviour go, string func)
    {

        EventDelegate ed = new EventDelegate(go, func);

        this.GetComponent<UIButton>().onClick.Add(ed);
    }



    /// <summary>
    /// Logs the clicked button's name through LogError.
    /// </summary>
    void OnClick1(UIButton button)
    {
        Debug.LogError(button.name);
    }
}
