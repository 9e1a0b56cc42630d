/*
 * One row in the skill list: Init copies the SkillConData's icon, name and level into the row, and
 * pressing xuanzhongbut makes that data SkillConPanel's current skill and redraws its detail area.
 */
using WW;
using UnityEngine;
using UnityEngine.UI;

public class Skillchengyuan : MonoBehaviour
{
    public SkillConData _skillConData;
    public Image touxiang;
    public Text text;
    public Button xuanzhongbut;
    public Text level;
    // Start is called before the first frame update
    public void Start()
    {
        xuanzhongbut.onClick.AddListener(xuanzhong);
    }

    public void Init(SkillConData _data)
    {
        _skillConData = _data;
        touxiang.sprite = _skillConData.SpriteSkill;
        text.text = _skillConData.SkillName;
        level.text = _skillConData.Level.ToString();
    }
    public void xuanzhong()
    {
        SkillConPanel.Instance.currentSkillData = _skillConData;
        SkillConPanel.Instance.InitPeizhi();
    }
}
