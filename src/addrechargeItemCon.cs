/*
 * Fills one recharge item row: a description text, the label Text on the button's own object, and
 * a sprite loaded by name from the prop texture folder.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class addrechargeItemCon : MonoBehaviour
{
	public Image image;
	public Text Text_1;
	public Button button;

	public void SetValue(string images, string text_1, string buttons)
    {
		Text_1.text = text_1;
		button.GetComponent<Text>().text = buttons;
		image.sprite = UtilPic.setUGUISprite("Texture/prop/" + images);
	}
}
