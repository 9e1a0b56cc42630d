/*
 * Turns pages in whichever scene sceneName names, driven either by a drag gesture or by the left
 * and right buttons. Each input sets number to -1 or 1. loadNext dispatches it to a per-scene
 * handler, which finds the scene's controller with FindObjectOfType, asks isGo whether an edge has
 * been reached, and then changes CurrPage and calls changePage. OnDrag records the gesture
 * direction in isLeft or isRight, and OnPress turns it into number and resets the flags, so each
 * gesture needs them in that order. A leftward drag moves forward, the same as the right button.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;
using System;

public class ScrollviewUI : MonoBehaviour {

    // 分页内容
    public string sceneName;//接收的名字

    bool isTouch;

    bool isRight;
    bool isLeft;
    bool isOnDrag;

    /// <summary>
    /// delta.x must go beyond this value in either direction for a drag to count as a swipe.
    /// </summary>
    int distance = 20;
    int number;

    void Start() {
        Log.log(isOnDrag);
    }

    public void OnDrag(Vector2 delta) {
        // Only the first drag delta after a reset is judged, because isTouch becomes true even
        // when that delta is too small. For example, a first delta of 10 followed by 30 turns no
        // page.
        if (!isTouch) {
            if (delta.x > distance) {
                isRight = true;
                isOnDrag = true;
            } else if (delta.x < -distance) {
                isLeft = true;
                isOnDrag = true;
            }
            isTouch = true;
        }
    }


    public void OnPress() {
        number = 0;
        // A leftward swipe means next page (1), and a rightward swipe means previous page (-1).
        if (isLeft) {
            number = 1;
        }

        if (isRight) {
            number = -1;
        }

        // The flags are cleared before loading so the next gesture starts fresh. A press without a
        // qualifying swipe leaves number at 0 and turns nothing.
        isTouch = false;
        isLeft = false;
        isRight = false;

        if (number == 0) {
            return;
        }
        loadNext();
    }

    public void buttonLeft() {
        Log.warn("左侧翻页");
        number = -1;
        loadNext();
    }

    public void buttonRight() {
        Log.warn("右侧翻页");
        number = 1;

        loadNext();
    }

    public void loadNext() {
        // A sceneName that matches none of the branches below also turns nothing.
        if (number == 0) {
            return;
        }



        if (sceneName == "4_Server_selection") {
            Log.warn("开始执行 4号板块的翻页逻辑");
            Have_Role_windows_4(number);
        } else if (sceneName == "7_Backpack") {
            Log.warn("开始执行 == 背包 ==  板块的翻页逻辑");
            paging_7_Backpack(number);
        } else if (sceneName == "9_Fighting_partner") {
            Log.warn("开始执行 == 战斗伙伴 ==  板块的翻页逻辑");
            paging_9_Backpack(number);
        } else if (sceneName == "6_Create_the_role") {
            Log.warn("开始执行 == 战斗伙伴 ==  板块的翻页逻辑");
            paging_6_Create_the_role(number);
        } else if (sceneName == "jobsTips") {
            Log.warn("开始执行 == jobsTips");
            paging_initJobsTips(number);
        }
    }


    // ----------------------------------------------------------
    /// <summary>
    /// 提示页数已经到达最大值
    /// </summary>
    // ----------------------------------------------------------
    void showMaxTips() {
        UtilTips.showTips(GameTranslation.getTranslationStr(800092), false);
    }


    // ----------------------------------------------------------
    /// <summary>
    /// 提示页数已经到达最小值
    /// </summary>
    // ----------------------------------------------------------
    void showMinTips() {
        UtilTips.showTips(GameTranslation.getTranslationStr(800093), false);
    }


    // ----------------------------------------------------------
    /// <summary>
    /// 是否能翻页
    /// </summary>
    /// <returns></returns>
    // ----------------------------------------------------------
    bool isGo(int showID, int CurrPage, int MaxPage) {
        // Example: page 1 with -1 shows the minimum tip, and page MaxPage with 1 shows the maximum
        // tip. When MaxPage is 1, both directions are refused.
        if (CurrPage == 1 && showID == -1) {
            showMinTips();
            return false;
        }else if (CurrPage == MaxPage && showID == 1) {
            showMaxTips();
            return false;
        }
        return true;
    }


    // ----------------------------------------------------------
    // 宠物职业翻页
    // ----------------------------------------------------------
    public void paging_initJobsTips(int showID) {
        // This handler skips isGo and passes the raw direction straight to
        // initJobsTips.changePage.
        var initmain = UnityEngine.Object.FindObjectOfType<initJobsTips>();
        initmain.changePage(showID);
    }


    // ----------------------------------------------------------
    // 角色创建翻页
    // ----------------------------------------------------------
    public void paging_6_Create_the_role(int showID) {
        var initmain = UnityEngine.Object.FindObjectOfType<init_6_Create_the_role>();
        if (initmain != null) {
            if (isGo(showID, initmain.CurrPage, initmain.MaxPage)) {
                initmain.CurrPage += showID;
                initmain.changePage();
            }else {
                if (showID == -1) {
                    initmain.CurrPage = initmain.MaxPage;
                } else if (showID == 1) {
                    initmain.CurrPage = 1;
                }
                initmain.changePage();
            }
        }
    }


    // ----------------------------------------------------------
    //  对物品栏进行翻页
    // ----------------------------------------------------------
    public void paging_7_Backpack(int showID) {
        var initmain = UnityEngine.Object.FindObjectOfType<init_7_Backpack>();
        if (initmain != null) {
            // The backpack, role window and pet selector handlers stop at the edges instead of
            // wrapping.
            if (isGo(showID, initmain.CurrPage, initmain.MaxPage)) {
                initmain.CurrPage += showID;
                initmain.changePage();
            }
        }
    }

    // ----------------------------------------------------------
    //  角色界面
    // ----------------------------------------------------------
    public void Have_Role_windows_4(int showID) {
        init_4_Server_selection windows = UnityEngine.Object.FindObjectOfType<init_4_Server_selection>();
        if (windows != null) {
            if (isGo(showID, windows.CurrPage, windows.MaxPage)) {
                windows.CurrPage += showID;
                windows.changePage();
            }
            
        }else {
            Log.warn("获取目标控制脚本失败");
        }
    }


    // ----------------------------------------------------------
    /// <summary>
    /// 翻页方法(宠物选择器中的)
    /// </summary>
    /// <param name="showID"></param>
    // ----------------------------------------------------------
    public void paging_9_Backpack(int showID) {
        var initmain = UnityEngine.Object.FindObjectOfType<init_9_Function_Layer_01>();
        if (initmain != null) {
            if (isGo(showID, initmain.CurrPage, initmain.MaxPage)) {
                initmain.CurrPage += showID;
                initmain.changePage();
            }
        }
    }
}
