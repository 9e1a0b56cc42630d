/*
 * Shows one chapter node on the map: init sets its picture, position and names, and derives a
 * state from PadGameVariable.checkpointIdList, where 1 is locked, 2 is open and 3 has a progress
 * record. Clicking a locked node shows a tip; otherwise it asks checkpoint to show the entry panel
 * and passes the chapter and state to checkpointEnter.init.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using QUAVIRA;

public class checkpointItem : MonoBehaviour
{
	public Button selfButton;

	public Image backImage;

	public Text checkNumText;

	public Text nameText;

	public Image checkpointStateTextIcon;

	public Text checkpointNum;

	private DBInfochapter myDBInfochapter;

	public int checkpointStateEnum = 1;

	public List<Image> setXunZhangList;

	public int myCheckId;

	public Image jiantou;

	private void Start()
	{
		if (selfButton != null)
		{
			selfButton.onClick.AddListener(selfButtonInit);
		}
	}

	public void init(DBInfochapter itDBInfochapter)
	{
		myCheckId = itDBInfochapter.id;
		myDBInfochapter = itDBInfochapter;
		checkNumText.text = itDBInfochapter.name2;
		backImage.gameObject.transform.localPosition = padGameSet.strReturnVector(itDBInfochapter.scale);
		backImage.sprite = UtilPic.setUGUISprite("ui/chapterUI/" + itDBInfochapter.chapPic);
		checkpointStateTextIcon.sprite = UtilPic.setUGUISprite("ui/chapterUI/gq_banzi");
		nameText.text = itDBInfochapter.name;
		// A progress record wins; otherwise the node opens when openType is 0 or when the chapter
		// named by openValue has a record, e.g. openValue 91001 with a record for 91001 gives
		// state 2.
		if (PadGameVariable.checkpointIdList.ContainsKey(itDBInfochapter.id))
		{
			checkpointStateEnum = 3;
		}
		else if (itDBInfochapter.openType == 0)
		{
			checkpointStateEnum = 2;
		}
		else if (PadGameVariable.checkpointIdList.ContainsKey(itDBInfochapter.openValue))
		{
			checkpointStateEnum = 2;
		}
		else
		{
			checkpointStateEnum = 1;
		}
		if (checkpointStateEnum == 1)
		{
			// Locked nodes use the sprite names with an "H" suffix.
			backImage.sprite = UtilPic.setUGUISprite("ui/chapterUI/" + itDBInfochapter.chapPic + "H");
			checkpointStateTextIcon.sprite = UtilPic.setUGUISprite("ui/chapterUI/gq_banzi_H");
			setXunZhang(isShow: false, isShow_2: false, isShow_3: false);
			jiantou.gameObject.SetActive(value: false);
		}
		else if (checkpointStateEnum == 2)
		{
			setXunZhang(isShow: false, isShow_2: false, isShow_3: false);
			jiantou.gameObject.SetActive(value: true);
		}
		else if (checkpointStateEnum == 3)
		{
			jiantou.gameObject.SetActive(value: false);
			int num = PadGameVariable.checkpointIdList[myCheckId].Star_1 + PadGameVariable.checkpointIdList[myCheckId].Star_2 + PadGameVariable.checkpointIdList[myCheckId].Star_3;
			// A star sum outside 1 to 3, such as 0, calls no setXunZhang, so the medals keep
			// whatever state they had.
			switch (num)
			{
			case 1:
				setXunZhang(isShow: true, isShow_2: false, isShow_3: false);
				break;
			case 2:
				setXunZhang(isShow: true, isShow_2: true, isShow_3: false);
				break;
			case 3:
				setXunZhang(isShow: true, isShow_2: true, isShow_3: true);
				break;
			}
		}
		backImage.SetNativeSize();
	}

	public void selfButtonInit()
	{
		SoundManager.Instance.PlayAudioEffect(1);
		if (checkpointStateEnum == 1)
		{
			UGUIUtilTips.showTips(GameMoreLanguage.getTranslationStrId(30), true);
			return;
		}
		SdkManager.Instance.CountUmeng(2);
		// setCheckpointEnterGameBool runs before the search because FindObjectOfType skips
		// inactive objects; if the entry panel is still inactive at the search, init is not
		// called.
		checkpoint checkpoint = Object.FindObjectOfType<checkpoint>();
		if (checkpoint != null)
		{
			checkpoint.setCheckpointEnterGameBool(isShow: true);
		}
		checkpointEnter checkpointEnter = Object.FindObjectOfType<checkpointEnter>();
		if (checkpointEnter != null)
		{
			checkpointEnter.init(myDBInfochapter, checkpointStateEnum);
		}
	}

	public void setXunZhang(bool isShow, bool isShow_2, bool isShow_3)
	{
		setXunZhangList[0].gameObject.SetActive(isShow);
		setXunZhangList[1].gameObject.SetActive(isShow_2);
		setXunZhangList[2].gameObject.SetActive(isShow_3);
	}
}
