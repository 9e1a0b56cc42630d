using UnityEngine;

/// <summary>
/// Selectable button. IsOk holds the chosen state, and State_Pic is shown only while it is chosen,
/// when the state is changed through set_button_State.
/// </summary>
public class init_State_Switch_Button_Sprite : MonoBehaviour
{
      //底层按钮框框Frame 图片
      public UISprite  Frame_Pic;

      //选中状态 或 不选中状态 的状态图片
      public UISprite  State_Pic;

       //这个脚本绑定的的UIButton 
      public UIButton  oneself_button;

       //自定义 黑空回调
      public button_BlackCall this_button_BlackCall;

      // 这个 UILabel 显示当前的内容
      public UILabel content_label;

      //指定状态
      private bool isOk=false;// false=no_choose true=choose
      public bool IsOk{
          get{return isOk;}
          set{isOk=value;}
      }

      // 按钮包 有同一个 自定义黑空回调 
      //当前实例对象 黑空 调用
      public void this_Button_BlackCall()
      {     
            // Passes this GameObject so one callback shared by a group of buttons can tell which
            // was clicked.
            this_button_BlackCall(this.gameObject);    
      }

      // 设置 UILabel 显示的内容
      public void set_content_Label(string count)
       {
            content_label.text=count;

       }

       // 按钮状态的 底层边框图片
       public void set_Frame_Pic(string Pic_name,int Depth)
       {   
            // A null or empty name keeps the current sprite; the depth is applied either way.
            if(Pic_name!=null && !Pic_name.Equals("")){
                 
                WW.UtilPic.setUISprite( Pic_name, Frame_Pic);
            }
            Frame_Pic.depth=Depth;
       }

       // 按钮状态的 选中状态状态图片
       public void set_State_Pic(string pic_Name ,int Depth)
       {
            if(pic_Name!=null && !pic_Name.Equals("")){
                 
                WW.UtilPic.setUISprite( pic_Name, State_Pic);
            }

            State_Pic.depth=Depth;
       }


        // 按钮自定义黑空 通过传递 EventDelegate
       public void set_button_OnClick(EventDelegate Event_Data)
       {
            if(Event_Data==null){ 
                WW.Log.warn("事件代理是无效的");
            }

            // onClick is not cleared here, so each call adds one more handler.
            oneself_button.onClick.Add(Event_Data);
       }

       // 按钮 EventDelegate Add 执行当前 this_Button_BlackCall
       public void set_button_OnClick_This()
       {
           EventDelegate ED= new EventDelegate (this,"this_Button_BlackCall");
           
           oneself_button.onClick.Add(ED);

       }


       // 动态切换按钮状态 true 选中 false 没有选中
       public void set_button_State(bool typ)
       {
            this.IsOk=typ;
            //打开选中状态
            NGUITools.SetActive(State_Pic.gameObject, typ);
       }


        //自定义回调脚本 传递 给方法 操作自己本身  
       public delegate void button_BlackCall(GameObject objd);


}
