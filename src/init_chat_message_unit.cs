using UnityEngine;
using WW;
/// <summary>
/// 对话单元
/// </summary>
public class init_chat_message_unit : MonoBehaviour
{
    //角色头像  // 图片接收容器
    public GameObject user_head_portrait;
    //角色头像 挂载 插座
    public GameObject user_head_portrait_socket;
    /// <summary>
    /// 角色头像 缓存
    /// </summary>
    GameObject user_head_portrait_cache = null;

    //聊天框
    public GameObject Chats_plate;

    public UISprite Chats_plate_pic;

    public UILabel Cahts_Labe;

    public BoxCollider BoxCollider_XX;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void init()
    {
        add_user_head_portrait();
    }

    /// <summary>
    /// 获取当前单元的高度
    /// </summary>
    public int get_unit_height()
    {
        // Unit height is the bubble height plus 40 for the surrounding space, e.g. a 60 high
        // bubble gives 100.
        return Chats_plate_pic.height + 40;
    }

    /// <summary>
    /// 增加角色头像
    /// </summary>
    public void add_user_head_portrait()
    {
        if (user_head_portrait_socket != null)
        {
            // Each call adds another portrait child; only the latest is kept in the cache.
            user_head_portrait_cache = NGUITools.AddChild(user_head_portrait_socket, user_head_portrait);
            init_user_head_portrait tempInit = user_head_portrait_cache.GetComponent<init_user_head_portrait>();
        }
        else
        {
            Log.warn("接收物体不是有效对象");
        }
    }

    //对话内容标签

    public void set_Cahts_Labe(string content)
    {
        Cahts_Labe.text = content;
        // Must follow setting the text, since the bubble size is read from the label's resulting
        // height.
        set_Chats_plate_pic();
    }

    /// <summary>
    /// 修改背景板+ 尺寸
    /// </summary>
    public void set_Chats_plate_pic()
    {
        int height = Cahts_Labe.height;
        // Bubble is 30 taller than the text; the collider is 50 taller than the bubble, e.g. text
        // 40 gives bubble 70 and collider 120.
        height += 30;

        Chats_plate_pic.height = height;
        BoxCollider_XX.size = new Vector3(340, height + 50, 0);
        BoxCollider_XX.center = new Vector3(126.3f, 0, 0);
    }
}
