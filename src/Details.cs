/*
 * Fills an item detail panel with a prop sprite, a name, a description and up to four property
 * lines. The property lines are parsed from a '|'-separated list of 'id#value' entries. When that
 * list is empty, the property block is hidden and the price text shows a fixed label instead.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class Details : MonoBehaviour
{
	public Image image;
	public Text nameText;
	public Text des;
	public Text priceText;
	public GameObject[] propertyTextList;
	public GameObject propertyTextObj;

	public void SetValue(string images, string names, string dess, string priceTexts)
	{
		image.sprite = UtilPic.setUGUISprite("Texture/prop/" + images);
		nameText.text = names;
        // A description of "0" means there is none, so the name is shown in its place.
        if (dess != "0")
        {
            des.text = dess;
        }
        else {
            des.text = names;
        }
		

		string[] strList = UtilTools.splitStrs(priceTexts, '|', System.StringSplitOptions.RemoveEmptyEntries);
		if (strList.Length != 0)
		{
			propertyTextObj.SetActive(true);
			priceText.gameObject.SetActive(false);
			int index = 0;
			int lengths = strList.Length;
			// Only four property slots exist, so any entries past the fourth are dropped.
			if (lengths > 4) {
				lengths = 4;
			}
			for (int i = 0; i < lengths; i++)
			{
				int[] propertyList = UtilTools.splitInts(strList[i], '#', System.StringSplitOptions.RemoveEmptyEntries);
				string des = "";
				// These property ids are shown as percentages.
				if (propertyList[0]==101 || propertyList[0]== 103 || propertyList[0] == 112 || propertyList[0] == 114 || propertyList[0] == 116 || propertyList[0] == 118 || propertyList[0] == 120 || propertyList[0] == 300 || propertyList[0] == 301 || propertyList[0] == 208 || propertyList[0] == 209 || propertyList[0] == 1001 || propertyList[0] == 112)
				{
					des = "%";
				}
				else
				{
					des = "";
				}
				propertyTextList[i].SetActive(true);
				// For example, the entry "101#5" becomes the enum name for 101, then ":5", then
				// "%".
				propertyTextList[i].GetComponent<Text>().text = ((propertyEnumStr)propertyList[0]).ToString() + ":" + propertyList[1].ToString() + des;
				propertyTextList[i].GetComponent<Text>().color = GameColor.getColor(colorType.White);
				index++;
			}
			
			// Slots beyond the number of entries are hidden.
			for (int j = strList.Length; j < 4; j++)
			{
				propertyTextList[j].SetActive(false);
			}
		}
		else
		{
			propertyTextObj.SetActive(false);
			priceText.gameObject.SetActive(true);
			// No entries at all, so the fixed label replaces the property lines.
			priceText.text = "无属性";
		}
	}
}
