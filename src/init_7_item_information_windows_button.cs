/*
 * Controls one button of the item information window: it raises the button's draw depth, replaces
 * its click handler and sets its text.
 */
using UnityEngine;

public class init_7_item_information_windows_button : MonoBehaviour
{

    public UISprite Background;      //背景

    public UILabel button_Label;     //功能

    public UIButton this_Button;     //按钮本身

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void set_depth(int number)
    {
        // Adds to the current depths rather than setting them, so two calls with 3 raise both
        // widgets by 6.
        Background.depth += number;
        button_Label.depth += number;
    }

    public void set_button_BlackCall(EventDelegate ED)
    {
        // Clearing before adding leaves ED as the only click handler.
        this_Button.onClick.Clear();
        this_Button.onClick.Add(ED);
    }

    public void set_button_Label(string text)
    {
        this.button_Label.text = text;
    }
}
