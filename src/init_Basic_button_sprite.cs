using UnityEngine;

/// <summary>
/// Setters over the sprite, label, button and collider assigned in the inspector; each needs its
/// field set.
/// </summary>
public class init_Basic_button_sprite : MonoBehaviour
{
   // Background Image 
   public UISprite button_pic;

   // Button Label 
   public UILabel button_Label;

   //This button script  is bind 
   public UIButton  this_button_Script;

   public BoxCollider this_BoxCollider;

    //开始时必须执行的方法
    void Start()
    {

    }

    //每时执行首次之后
    void Update()
    {
        
    }

    //设置UISPRITE背景图片
    public void set_button_pic(string pic_Name)
    {
          WW.UtilPic.setUISprite(pic_Name,button_pic);
    }

    //设置背景图图片的尺寸
    public void set_button_pic_Size(int width,int height)
    {
          button_pic.width=width;
          button_pic.height=height;
    }

    //设置UILabel标签上的文字
    public void set_button_Label(string text)
    {
        button_Label.text=text;
    }
     

     //设置开关，true 打开 false 关闭
    public void set_button_ED(bool isOpen)
    {
          this_button_Script.isEnabled=isOpen;
          
    }
    //设置按钮的 EventDelegate 用来处理 按钮 执行的方法和参数
    public void set_button_EventDelegate(EventDelegate ED){

            // Clearing first leaves exactly this delegate on the button, dropping handlers from
            // earlier calls.
            this_button_Script.onClick.Clear();

            this_button_Script.onClick.Add(ED);
            

    }

    //动态可设置 碰撞体的依次位置和尺寸
    public void set_this_BoxCollider(Vector3 center_XX,Vector3 size_XX)
    {
        this_BoxCollider.center=center_XX;
        this_BoxCollider.size=size_XX;
        
    }

}
