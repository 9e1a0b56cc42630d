/*
 * Confirmation dialog with a message, two sprite buttons and a toggle. Start makes the right
 * button close the dialog; each SetValue resets the toggle to off, sets both button images by
 * sprite name and writes the toggle label.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using DG.Tweening;
using WW;

public class Square_6Con : MonoBehaviour {

    public Text des;

    public Button button_left;

    public Button button_right;
    
    public Toggle toggles;

    void Start()
    {
        button_right.onClick.AddListener(CloseOnClick);
    }
    public void SetValue(string dess,  string button_left_name, string togglesdes = "下线前不再提示", string button_right_name = "bigButton_30")
    {
        des.text = dess;
        Reftoggles();

        // Child 1 of each button holds its image and child 1 of the toggle holds its label.
        button_left.transform.GetChild(1).GetComponent<Image>().sprite = WW.UtilPic.setUGUISprite("Texture/ui/pictureUI/bigButton/" + button_left_name);
        button_right.transform.GetChild(1).GetComponent<Image>().sprite = WW.UtilPic.setUGUISprite("Texture/ui/pictureUI/bigButton/" + button_right_name);
        toggles.transform.GetChild(1).GetComponent<Text>().text = togglesdes;
    }





	/// <summary>
	/// Maps 0 to off and 1 to on; any other value, or a missing toggle, leaves the state as it is.
	/// </summary>
	public void setSoundSetting(int isShow)
	{
		if (toggles != null)
		{
			if (isShow == 0)
			{
				toggles.isOn = false;
			}
			else if (isShow == 1)
			{
				toggles.isOn = true;
			}
		}
	}


    public void Reftoggles()
    {
        setSoundSetting(0);
    }
    public void CloseOnClick()
    {
        gameObject.SetActive(false);
    }
}
