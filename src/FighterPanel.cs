/*
 * Holds inspector references for a match panel's background, offence icon, name label and victory
 * label.
 */
using UnityEngine;

/// <summary>
/// 比赛公会面板信息脚本
/// </summary>
public class FighterPanel : MonoBehaviour {

    public UISprite bgSprite;
    public UISprite offenceIcon;
    public UILabel nameLabel;
    public UILabel victoryLabel;

    void Start() {

    }

    public void init(bool isUp, bool isOffence, string nameLabel, bool victory) {
    }
}
