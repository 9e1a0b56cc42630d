/*
 * Shows tip messages through one lazily loaded tips prefab. readTipsGOB loads the prefab on first
 * use. When GameVariable.tips exists, it places the prefab under that object's UIPanel at zero
 * position and unit scale, and sets the layer. Later calls reuse the cached object. The array
 * overloads show each entry in order through the single-item overloads.
 */
using System;
using UnityEngine;

namespace WW
{
    public class UtilTips
    {

        public static void showSysTips(string name)
        {
            system_tips tips = UtilTools.getTipsStr(name);
            // Only tips whose Type is 1 are shown; all others are ignored.
            if (tips.Type == 1)
                showTips(tips.Desc);
        }

        static GameObject tipsGOB;
        static void readTipsGOB()
        {
            if (tipsGOB == null)
            {
                tipsGOB = GameAuxiliary.getPrefabGlobal("ngui_tips/99_Tips");//加载预设
                if (GameVariable.tips != null)
                {
                    UIPanel tips = GameVariable.tips.GetComponentInChildren<UIPanel>();
                    // Reparenting happens only on first load, so if GameVariable.tips was null
                    // then, the prefab is never moved later.
                    tipsGOB.gameObject.transform.parent = tips.gameObject.transform;
                    tipsGOB.gameObject.transform.position = new Vector3(0, 0, 0);
                    tipsGOB.gameObject.transform.localScale = new Vector3(1, 1, 1);
                    UtilTools.setLayer(GameVariable.tips, layer.Tips);
                }

            }
        }

        public static void showTips(string tips, bool isShowBG = true)
        {
            readTipsGOB();
            tipsGOB.GetComponentInChildren<AddUITips>().showTips(tips, isShowBG);
        }
        public static void showTips(string[] tips, bool isShowBG)
        {
            foreach (var Tip in tips)
            {
                showTips(Tip, isShowBG);
            }
        }

        public static void showTips(UILabel showLabel, bool isShowBG)
        {
            readTipsGOB();
            // Unlike the string overload, which searches children, this overload needs AddUITips
            // on the root object itself.
            tipsGOB.GetComponent<AddUITips>().showTips(showLabel, isShowBG);
        }

        public static void showTips(UILabel[] showLabel, bool isShowBG)
        {
            foreach (var label in showLabel)
            {
                showTips(label, isShowBG);
            }
        }
    }
}
