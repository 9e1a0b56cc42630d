/*
 * Drives one item icon. init stores the Item and environment, then Load_logic picks a handler
 * component from the item's table type. That handler fills the count and takes over the button's
 * click. Load_logic then loads the item picture. The handler components reach back into this
 * console for itemData, Work_Environment, the count label and the button. set_depth shifts all
 * three widgets together so overlapping icons can be reordered.
 */
using UnityEngine;

public class icon_goods_console : MonoBehaviour
{

   //UI 用来区别 装备 材料 消耗物品 的一级区域 底色图片
   public UISprite floor_Pic;

   //用来加载道具本身的图片
   //当道具被解析完成之后,根据服务器的数据动态加载
   public UITexture item_Pic;

   //封装对底层加载的数量内容的修改
   public UILabel item_number_Label;

   /// <summary>
   /// The per-type handlers replace this button's onClick through set_Button_BlackCall.
   /// </summary>
   public UIButton this_Button;


    // 准备声明 那些 物品类型是需要 单价单击 事件 的黑空
    public delegate void This_buton_BlackCall_01();
    public This_buton_BlackCall_01 button_BlackCall_01;

    // 准备声明 那些 物品类型是需要 双击/长按 事件按钮 的黑空
    public delegate void This_buton_BlackCall_02(int number_01,int number_02);
    public This_buton_BlackCall_01 button_BlackCall_02;


    //道具类型在 默认未进行赋值的 时候
    public WW.PROP_TYPE item_type =WW.PROP_TYPE.No_Seting;

    //设置当前的道具实例要 出现在什么环境,以达到出现出现对应的效果
    public WW.Work_Environment_Enum Work_Environment =WW.Work_Environment_Enum.No_Seting;

    /// <summary>
    /// Set by init; each handler component copies it when it binds.
    /// </summary>
    public Item itemData;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    //最终 添加强制对外的 底层初始化 物品描述业务数据
    public void init(Item data,WW.Work_Environment_Enum Environment)
    {
       // A null item stops init before any field changes, so the icon keeps its previous item,
       // type and handler.
       if(data==null)
       {   
           WW.Log.warn("数据是无效的初始化终止");
           return ;
       }

       // itemData and item_type must be set before Load_logic, because it switches on item_type
       // and reads itemData.Data.Pic.
       this.itemData=data;
       this.item_type=itemData.Data.Type;
       this.Work_Environment=Environment;
   
       Load_logic();
    }
    
    // 公共按钮回调
    public void this_button_BlakcCall()
    {
        // Only logs; the handlers set by Load_logic replace the button's click list, so this
        // method runs only if something adds it.
        WW.Log.warn("自身按钮回调");

    }


    /// <summary>
    /// Removes only the Coin, METERIAL and Common handler components; handlers of the other types
    /// stay attached. Unity destroys components at the end of the frame, so GetComponent in the
    /// same frame still finds them.
    /// </summary>
    public void removeALL()
    {
        Destroy(this.gameObject.GetComponent<icon_goods_GT_Coin>());
        Destroy(this.gameObject.GetComponent<icon_goods_GT_METERIAL>());
        Destroy(this.gameObject.GetComponent<icon_goods_GT_Common>());
    }

    //根据 样式的类型加载 脚本
    public void Load_logic()
    {
        // Each case reuses that type's handler component or adds one, then calls its init. If the
        // type changes between calls, the old handler component stays on the object. The button
        // still runs only the newest handler, because set_Button_BlackCall clears onClick first.
        switch(item_type)
        {

            //货币
            case WW.PROP_TYPE.GT_Coin:
                WW.Log.warn("道具类型: 货币");

                if(this.gameObject.GetComponent<icon_goods_GT_Coin>() == null){
                     this.gameObject.AddComponent<icon_goods_GT_Coin>().init(this);
                }else{
                     this.gameObject.GetComponent<icon_goods_GT_Coin>().init(this);
                }

         
              
            break;

            //宠物
             case WW.PROP_TYPE.GT_Pet:
                WW.Log.warn("道具类型: 宠物");

                if(this.gameObject.GetComponent<icon_goods_GT_Pet>() == null){
                     this.gameObject.AddComponent<icon_goods_GT_Pet>().init(this);
                }else{
                     this.gameObject.GetComponent<icon_goods_GT_Pet>().init(this);
                }
                
         
              
            break;

            //装备
            case WW.PROP_TYPE.GT_EQUIP:
                WW.Log.warn("道具类型: 装备");

                 if(this.gameObject.GetComponent<icon_goods_GT_EQUIP>() == null){
                     this.gameObject.AddComponent<icon_goods_GT_EQUIP>().init(this);
                }else{
                         this.gameObject.GetComponent<icon_goods_GT_EQUIP>().init(this);
                }
                
         
              
            break;
            //坐骑
             case WW.PROP_TYPE.GT_Mounts:
                WW.Log.warn("道具类型: 坐骑");

                 if(this.gameObject.GetComponent<icon_goods_GT_Mounts>() == null){
                     this.gameObject.AddComponent<icon_goods_GT_Mounts>().init(this);
                }else{
                    this.gameObject.GetComponent<icon_goods_GT_Mounts>().init(this);
                }
                
         
              
            break;

            //普通道具
            case WW.PROP_TYPE.GT_Common:

                WW.Log.warn("道具类型: 普通道具");

                 if(this.gameObject.GetComponent<icon_goods_GT_Common>() == null){
                     this.gameObject.AddComponent<icon_goods_GT_Common>().init(this);
                }else{
                    this.GetComponent<icon_goods_GT_Common>().init(this);
                }      
       
            break;

            //材料
            case WW.PROP_TYPE.GT_METERIAL:

                if(this.gameObject.GetComponent<icon_goods_GT_METERIAL>() == null){
                     this.gameObject.AddComponent<icon_goods_GT_METERIAL>().init(this);
                }else{
                     this.GetComponent<icon_goods_GT_METERIAL>().init(this);
                }
            break;
            
            //固定礼包
            case WW.PROP_TYPE.GT_Gift:

                if(this.gameObject.GetComponent<icon_goods_GT_Gift>() == null){
                     this.gameObject.AddComponent<icon_goods_GT_Gift>().init(this);
                }else{
                     this.GetComponent<icon_goods_GT_Gift>().init(this);
                }
            break;

            //随机宝箱
            case WW.PROP_TYPE.GT_Rad_Box:
                WW.Log.warn("道具类型: 随机宝箱");

                 if(this.gameObject.GetComponent<icon_goods_GT_Rad_Box>() == null){
                     this.gameObject.AddComponent<icon_goods_GT_Rad_Box>().init(this);
                }else{
                     this.GetComponent<icon_goods_GT_Rad_Box>().init(this);
                }
              
            break;

            //任务道具
            case WW.PROP_TYPE.GT_Task:
                WW.Log.warn("道具类型: 任务道具");

                if(this.gameObject.GetComponent<icon_goods_GT_Task>() == null){
                     this.gameObject.AddComponent<icon_goods_GT_Task>().init(this);
                }else{
                     this.GetComponent<icon_goods_GT_Task>().init(this);
                }
            break;

            //宠物技能书
            case WW.PROP_TYPE.GT_Pet_SkillBook:

                WW.Log.warn("道具类型: 宠物技能书");

                if(this.gameObject.GetComponent<icon_goods_GT_Pet_SkillBook>() == null){
                     this.gameObject.AddComponent<icon_goods_GT_Pet_SkillBook>().init(this);
                }else{
                     this.GetComponent<icon_goods_GT_Pet_SkillBook>().init(this);
                }
            break;

            case WW.PROP_TYPE.GT_Eqiup_Soul:

                WW.Log.warn("道具类型: 装备灵魂");

                 if(this.gameObject.GetComponent<icon_goods_GT_Eqiup_Soul>() == null){
                     this.gameObject.AddComponent<icon_goods_GT_Eqiup_Soul>().init(this);
                }else{
                     this.GetComponent<icon_goods_GT_Eqiup_Soul>().init(this);
                }
            break;



            //还没设置 (默认的道具)
            case WW.PROP_TYPE.No_Seting:
                
                // No handler is added, so the button keeps whatever onClick it already had; the
                // picture is still loaded below.
                break;

            default :
                // Unknown types also get no handler but still reach the picture step.
                WW.Log.warn("还未声明的类型");
                break;


        }

        //设置道具图片
         WW.Log.warn("itemData.Data.Pic "+itemData.Data.Pic);
        // Runs for every item type, so Load_logic needs itemData set first; called before init,
        // itemData is null here.
        set_item_Pic(itemData.Data.Pic);
    }

     //设置This Button 激活搜索 默认为 True
    public void set_this_Button_isEnabled(bool isOk)
    {
        // Turns the whole icon button on or off without changing its handlers.
        this_Button.isEnabled=isOk;
    }

    //设置 最外的一个 背底 floor_Pic Pic 更换地板图片
    public void set_floor_Pic(string pic_name)
    {
          WW.UtilPic.setUISprite(pic_name,floor_Pic);
    }

    // 设置道具图片
    public void set_item_Pic(string pic_Name){
      
        
        WW.Log.warn("pic_Name "+pic_Name);
        // A null texture leaves the previous picture and size untouched. Otherwise item_Pic takes
        // the texture's own pixel size; for example, a 64×64 texture makes the widget 64 by 64.
        Texture2D texture2D =WW.UtilPic.setTextureByPicName(pic_Name);
        if(texture2D!=null){
            item_Pic.mainTexture=texture2D;
            item_Pic.width=texture2D.width;
            item_Pic.height=texture2D.height;
        }
    }

    // 设置 底层加载的数量 文本内容
    public void set_item_number_Label(int number)
    {
        // The count is shown as plain decimal text; zero shows as "0", nothing hides the label.
        item_number_Label.text=number+"";

    }

    // 可供其他类调用的 设置按钮黑空的方法
    public void set_Button_BlackCall(EventDelegate ED)
    {
       
       // Clearing first makes each call replace the handler rather than add another, so the last
       // handler to bind is the one that runs.
       this_Button.onClick.Clear();

       this_Button.onClick.Add(ED);

    }


    // 统一的按钮黑空回调的方法 此方法需要 放在 控制台的回调上
    public void set_Button_BlackCall_My()
    {

    }


    //设置偏移值来修改这个实例的内容排序
    public void set_depth(int number)
    {

        // Adds to the current depths instead of setting them. Calling set_depth(2) twice raises
        // each widget by 4, while a negative number lowers them. The three widgets keep their
        // relative order.
        floor_Pic.depth +=number;
        item_Pic.depth +=number;
        item_number_Label.depth +=number;
    }
}
