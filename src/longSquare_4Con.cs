/*
 * Another reward row, with one main item and up to three sub items, each having text, a sprite and
 * a quality. SetValue fills every part and then calls refPic to colour the texts by quality.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class longSquare_4Con : MonoBehaviour
{
	public GameObject[] objList_1;
	public Text[] desList;
	public Image[] imgList;
	/// <summary>
	/// SetBool adds the button of each shown sub item here.
	/// </summary>
	public List<Button> objActList = new List<Button>();
	public Button button;
	public Image button_name;
	public Image image_one;
	public Text des_1;
	public Button itembgBtn;

	


	public List<string> des_1List = new List<string>();
	public List<int> qualityIdLists = new List<int>();
	private int qualityids;
	/// <summary>
	/// des_1Lists, imgStrings and qualityIdList are parallel lists, and their length sets how many
	/// of the three sub slots are shown.
	/// </summary>
	public void SetValue(int qualityid, List<int> qualityIdList, string des_1s, string imgstring, List<string> des_1Lists, List<string> imgStrings, string button_names) {
        qualityids = qualityid;
        des_1List = des_1Lists;
        qualityIdLists = qualityIdList;
        button_name.sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/bigButton/" + button_names);
        des_1.text = des_1s;        
		image_one.sprite = UtilPic.setUGUISprite("Texture/prop/" + imgstring);
		SetBool(des_1Lists.Count);
		// A quality of 0 or less skips the main item's quality animation and colouring.
		if (qualityid > 0) {
			image_one.transform.GetChild(0).GetComponent<SpriteAnimator>().Init(qualityid);
            // Quality 1 resets the animation child to unit scale.
            if (qualityid==1)
            {
                image_one.transform.GetChild(0).localScale = new Vector3(1f, 1f, 1f);
            }
		}
		for (int i = 0; i < des_1Lists.Count; i++)
		{
			desList [i].text = des_1Lists[i];
			imgList [i].sprite = UtilPic.setUGUISprite("Texture/prop/" + imgStrings[i]);
			imgList [i].transform.GetChild(0).GetComponent<SpriteAnimator>().Init(qualityIdList[i]);
            if (qualityIdList[i] == 1)
            {
                imgList[i].transform.GetChild(0).localScale = new Vector3(1f, 1f, 1f);
            }
		}
        refPic();
	}

	/// <summary>
	/// Walks three slots; for example, num 2 shows slots 0 and 1, hides slot 2, and adds two
	/// buttons to objActList.
	/// </summary>
	void SetBool(int num) {
		for (int i = 0; i < 3; i++)
		{
            if (i < num)
            {
				objList_1[i].gameObject.SetActive(true);
                Button btn_3 = imgList[i].GetComponent<Button>();
				objActList.Add(btn_3);
			}
            else
            {
				objList_1[i].gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Wraps the current texts in their quality colours and re-initialises each quality animation;
	/// the main item is included only when its quality is above 0.
	/// </summary>
	public void refPic() {
		if (qualityids > 0) {
			image_one.transform.GetChild(0).GetComponent<SpriteAnimator>().Init(qualityids);
			string de = des_1.text;
			des_1.text = GameColor.getQualityColorsUGUIStringLable((colorType)qualityids, de);
        }
		for (int i = 0; i < des_1List.Count; i++)
		{
			imgList[i].transform.GetChild(0).GetComponent<SpriteAnimator>().Init(qualityIdLists[i]);
			string de = desList[i].GetComponent<Text>().text;
			desList[i].GetComponent<Text>().text = GameColor.getQualityColorsUGUIStringLable((colorType)qualityIdLists[i], de);
		}
	}
}
