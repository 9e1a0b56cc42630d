/*
 * Turns numeric text ids into strings for the current language and picks a font for that language,
 * all through static state shared by every caller. translation holds the current language key,
 * which ChangeLanguage replaces; getTranslationStr reads that key's column from the translation
 * table, which it loads into list on its first call. getFont prefers a font registered for the key
 * through setFontList, and setFontByGob pushes getFont's result onto the UILabels under a
 * GameObject. The quality, army type and stack type helpers map small codes to fixed text ids or
 * image names.
 */
using UnityEngine;
using QUAVIRA;
using System.Collections.Generic;
using System;

public class GameTranslation : MonoBehaviour
{
    /// <summary>
    /// Language key used both to pick the text column in getTranslationStr and as the key into
    /// fontList.
    /// </summary>
    static string translation = "简体中文";
    static Dictionary<int, IReadSql> list;
    static Dictionary<string, UnityEngine.Font> fontList;  //按语言缓存字体
    static string[] tuPian = new string[] { "msg_041_1", "msg_041_2", "msg_041_3" };
    /// <summary>
    /// 获得字体
    /// </summary>
    /// <returns></returns>
    public static UnityEngine.Font getFont()
    {
        // A font registered with setFontList for the current key wins; otherwise a new Font is
        // built on every call and is not stored, so reuse needs an earlier setFontList.
        if (fontList != null && fontList.ContainsKey(translation))
        {
            return fontList[translation];
        }
        UnityEngine.Font lang;
        if (translation.Equals("简体中文"))
        {
            lang = new Font("FZDHTJW");
        }
        else
        {
            lang = new Font("FZDHTJW");
        }
        return lang;
    }
    /// <summary>
    /// 设置字体缓存
    /// </summary>
    /// <param name="str"></param>
    /// <param name="font"></param>
    public static void setFontList(string str, Font font)
    {
        if (fontList == null)
        {
            fontList = new Dictionary<string, UnityEngine.Font>();
        }
        if (fontList.ContainsKey(str))
        {
            fontList[str] = font;
        }
        else
        {
            fontList.Add(str, font);
        }
    }
    /// <summary>
    /// 用于文本的实时翻译修改
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static string getTranslationStr(int id)
    {
        // The table is read on first use; ids it lacks give "" and an error line.
        if (list == null)
        {
            // Reads the language table (its rows name the text columns) and the translation table once.
            GameData.getInstance.loadTableAll<info_languages>(TABLE_NAME.info_languages);
            GameData.getInstance.loadTableAll<info_translation>(TABLE_NAME.info_translation);
            list = GameData.getInstance.getTableAllData(TABLE_NAME.info_translation);
        }
        if (list.ContainsKey(id))
        {
            string name = (list[id] as info_translation).getStr(translation);
            // A '|' marks a line break: "A|B|C" becomes "A\nB\nC", with no newline after the last
            // part.
            if (name.Contains("|"))
            {
                Log.error("进来");
                string[] namesStr = name.Split(new char[] { '|' });
                System.Text.StringBuilder strbder = new System.Text.StringBuilder();
                for (int i = 0; i < namesStr.Length; i++)
                {
                    if (i < namesStr.Length - 1)
                    {
                        strbder.Append((namesStr[i] + "\n"));
                    }
                    else
                    {
                        strbder.Append((namesStr[i]));
                    }
                }
                return strbder.ToString();
            }
            else
            {
                return name;
            }
        }
        else
        {
            Log.error("语言库里没有这条语言" + MonoHelper.PrintLog + id);
            return "";
        }
    }
    /// <summary>
    /// 修改语言
    /// </summary>
    /// <param name="str"></param>
    public static void ChangeLanguage(string str)
    {
        // Only the key changes; texts and fonts already on labels keep their values until
        // getTranslationStr, getFont or setFontByGob run again.
        translation = str;
        Log.log(translation + MonoHelper.PrintLog);
    }
    public static void setFontByGob(GameObject gob)
    {
        // Without the include-inactive flag, labels on inactive objects are skipped; each label
        // makes its own getFont call, so with no cached font every label gets a separately created
        // Font.
        UILabel[] labels = gob.GetComponentsInChildren<UILabel>();
        if (labels != null)
        {
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].trueTypeFont = GameTranslation.getFont();
            }
        }
    }
    /// <summary>
    /// 获得品质翻译
    /// </summary>
    /// <param name="Quality"></param>
    /// <returns></returns>
    public static string getQualityStr(int Quality)
    {
        // Qualities 1 to 4 map to fixed text ids; any other value leaves n at 0 and looks up id 0,
        // which yields "" unless the table holds that id.
        int n = 0;
        if (Quality == 1)
        {
            n = 100002;
        }
        else if (Quality == 2)
        {
            n = 100003;
        }
        else if (Quality == 3)
        {
            n = 100004;
        }
        else if (Quality == 4)
        {
            n = 700042;
        }
        return getTranslationStr(n);
    }
    /// <summary>
    /// 获得类型翻译
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static string getArmyTypeStr(int type)
    {
        // Types 2 and 3 share one text, 1, 5 and 6 share another, and every other type, 4
        // included, falls to the third.
        int n = 0;

        //兵种类型，1：前卫，2：物理后排；3：魔法后排；4：ad坦克；5：物理前排；6侠客
        if (type == 2 || type == 3)
        {
            n = 100005;
        }
        else if (type == 1 || type == 5 || type == 6)
        {
            n = 100006;
        }
        else
        {
            n = 100007;
        }
        return getTranslationStr(n);
    }
    /// <summary>
    /// 获得堆叠类型图片资源
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static string getGroudTypeStr(int type)
    {

        // Returns an image name, not text: 1 and 2 pick the first two entries of tuPian, and any
        // other value picks the third.
        if (type == 1)
        {
            return tuPian[0];

        }
        else if (type == 2)
        {
            return tuPian[1];

        }
        else
        {
            return tuPian[2];

        }

    }
}
