/*
 * Shows one channel tab in the detailed chat window, swapping two sprites for its opened and
 * closed look. A click finds the chat window script, closes the tab it recorded as open, records
 * itself instead and shows its opened sprite. set_button_type is how the window and other tabs
 * flip this tab's state.
 */
using UnityEngine;

public class init_Details_chat_button : MonoBehaviour
{
    public UISprite button_pic_01;
    public UISprite button_pic_02;
    public UILabel button_Label;
    public bool isOpen;
    public WW.Chat_Channel_Type button_type;
	public void my_button_blackCall()
	{
        // Takes the first loaded instance in the scene; with several chat windows open only that
        // one is updated.
        init_Details_chat_windows_Laber scripts = GameObject.FindObjectOfType<init_Details_chat_windows_Laber>();

        if (scripts != null)
        {
            GameObject Using_channels_button = scripts.Using_channels_button1;

            // Clicking the tab that is already open skips the swap and just reapplies its opened
            // look; when no tab is recorded this one is not recorded either.
            if(Using_channels_button != this.gameObject && Using_channels_button != null)
            {
                // 处理 上一个 开启的按钮
                Using_channels_button.GetComponent<init_Details_chat_button>().set_button_type(false);

                // 备份 自己
                scripts.Using_channels_button1 = this.gameObject;
            }

            // 开启状态
            this.isOpen = true;
            NGUITools.SetActive(button_pic_01.gameObject, false);
            NGUITools.SetActive(button_pic_02.gameObject, true);
        }
        else
        {
            WW.Log.warn("init_Details_chat_windows_Laber 脚本获取失败!!");
        }
    }

    public void set_button_type(bool isOpen)
    {
        // 记录一下 开启状态
        this.isOpen = isOpen;

        // Sprite 02 is the opened look and sprite 01 the closed one; exactly one of the two is
        // active.
        if (isOpen)
        {
            NGUITools.SetActive(button_pic_01.gameObject, false);
            NGUITools.SetActive(button_pic_02.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(button_pic_01.gameObject, true);
            NGUITools.SetActive(button_pic_02.gameObject, false);
        }
    }

    public void set_button_Label(string content)
    {
        button_Label.text = content;
    }

    public void set_Chat_Channel_Type(WW.Chat_Channel_Type type)
    {
        button_type = type;
    }
}
