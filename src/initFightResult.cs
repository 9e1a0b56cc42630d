using UnityEngine;
using WW;

/// <summary>
/// The end of a match (the theEndIcon prefab): shows the gold and score the player's own result
/// (slot 1 of the end lists, stored by the endRoleA/endRoleB replies) brings.
/// </summary>
public class initFightResult : MonoBehaviour
{
    public UILabel goldLabel;

    public UILabel scoreLabel;

    void Start()
    {
        endList own = GameVariable.Roler.Ex.getEndList(1);
        goldLabel.text = own.AddGold.ToString();
        scoreLabel.text = own.AddScore.ToString();
    }
}
