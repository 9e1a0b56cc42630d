/*
 * Converts between integer RGBA values, named palette entries, hex strings and Unity Color, and
 * wraps text in color markup for NGUI labels and for UGUI rich text. Palette lookups go through
 * getColorInt, which maps a colorType to a 0–255 RGBA array, and getColor divides each part by
 * 255. getColorsString turns a Color back into six lowercase hex digits, which the label methods
 * place inside their tags.
 */
using UnityEngine;

namespace WW
{
    public class GameColor
    {
        /// <summary>
        /// Expects at least four entries, in the order r, g, b, a, each from 0 to 255; fewer
        /// entries throw IndexOutOfRangeException, and values outside 0–255 are not clamped here.
        /// Example: 102 becomes 0.4 and 51 becomes 0.2.
        /// </summary>
        public static Color getColor(int[] intColor)
        {
            return new Color() { r = intColor[0] / 255.0f, g = intColor[1] / 255.0f, b = intColor[2] / 255.0f, a = intColor[3] / 255.0f };
        }

        public static Color getColor(colorType color)
        {
            int[] temp = getColorInt(color);
            return new Color() { r = temp[0] / 255.0f, g = temp[1] / 255.0f, b = temp[2] / 255.0f, a = temp[3] / 255.0f };
        }
        /// <summary>
        /// Any colorType not matched below falls through to opaque white, the same value that White
        /// itself returns; every entry here has alpha 255.
        /// </summary>
        private static int[] getColorInt(colorType color)
        {
            if (color == colorType.White)
            {
                return new int[] { 255, 255, 255, 255 };
            }
            else if (color == colorType.Green)
            {
                return new int[] { 102, 255, 51, 255 };
            }
            else if (color == colorType.Blue)
            {
                return new int[] { 0, 196, 255, 255 };
            }
            else if (color == colorType.Purple)
            {
                return new int[] { 234, 59, 253, 255 };
            }
            else if (color == colorType.Orange)
            {
                return new int[] { 252, 190, 0, 255 };
            }
            else if (color == colorType.Gray)
            {
                return new int[] { 125, 125, 125, 255 };
            }
            else if (color == colorType.Red)
            {
                return new int[] { 255, 0, 0, 255 };
            }
            else if (color == colorType.Red2)
            {
                return new int[] { 255, 102, 102, 255 };
            }
            else if (color == colorType.Yellow)
            {
                return new int[] { 255, 255, 0, 255 };
            }
            else if (color == colorType.MilkYellow)
            {
                return new int[] { 255, 247, 153, 255 };
            }
            else if (color == colorType.Aqua)
            {
                return new int[] { 0, 255, 255, 255 };
            }
            else if (color == colorType.Black)
            {
                return new int[] { 0, 0, 0, 255 };
            }
            else if (color == colorType.Red3)
            {
                return new int[] { 255, 6, 6, 255 };
            }
            else if (color == colorType.ChatHuiZhang)
            {
                return new int[] { 255, 159, 1, 255 };
            }
            else if (color == colorType.ChatFuHuiZhang)
            {
                return new int[] { 243, 109, 255, 255 };
            }
            else if (color == colorType.ChatChengYuan)
            {
                return new int[] { 148, 216, 255, 255 };
            }
            else if (color == colorType.JiaShiSai)
            {
                return new int[] { 144, 112, 27, 255 };
            }
            else if (color == colorType.HuiSe)
            {
                return new int[] { 183, 183, 183, 255 };
            }
            else if (color == colorType.DarkGreen)
            {
                return new int[] { 0, 255, 0, 255 };
            }
            else if (color == colorType.BaiMiao)
            {
                return new int[] { 110, 110, 110, 255 };
            }
            else if (color == colorType.LanMiao)
            {
                return new int[] { 0, 35, 137, 255 };
            }
            else if (color == colorType.ZiMiao)
            {
                return new int[] { 108, 28, 164, 255 };
            }
            else if (color == colorType.ChengMiao)
            {
                return new int[] { 110, 70, 0, 255 };
            }
            else if (color == colorType.BuleButton)
            {
                return new int[] { 21, 104, 159, 255 };
            }
            else if (color == colorType.yellowButtonBai)
            {
                return new int[] { 167, 107, 0, 255 };
            }
            else if (color == colorType.yellowButtonHuang)
            {
                return new int[] { 139, 99, 16, 255 };
            }
            else if (color == colorType.yellowHuangSe)
            {
                return new int[] { 255, 255, 93, 255 };
            }
            else if (color == colorType.miaoBianLv)
            {
                return new int[] { 9, 120, 0, 255 };
            }
            else if (color == colorType.miaoBianHong)
            {
                return new int[] { 146, 0, 0, 255 };
            }
            else if (color == colorType.yellow_3)
            {
                return new int[] { 255, 222, 185, 255 };
            }
            else if (color == colorType.blue_2)
            {
                return new int[] { 70, 168, 188, 255 };
            }
            else if (color == colorType.pink_1)
            {
                return new int[] { 234, 122, 97, 255 };
            }
            return new int[] { 255, 255, 255, 255 };
        }

        /// <summary>
        /// Scales each channel by 255 and truncates it, and drops alpha: 0.5 gives (int)127.5 =
        /// 127, written as "7f". A channel above 1 can produce more than two digits.
        /// </summary>
        private static string getColorsString(UnityEngine.Color tempColor)
        {
            int colorR = (int)(tempColor.r * 255);
            int colorG = (int)(tempColor.g * 255);
            int colorB = (int)(tempColor.b * 255);
            return colorR.ToString("x2") + colorG.ToString("x2") + colorB.ToString("x2");
        }

        /// <summary>
        /// 颜色类型16进制转Color
        /// </summary>
        /// <param name="hex">colorTypeToHex</param>
        public static Color HexToColor(string hex)
        {
            // Every '#' is removed, not only a leading one. The first six characters are then read
            // as RR, GG and BB, and anything after them is ignored. Fewer than six characters
            // throw from Substring, and non-hex characters throw FormatException. Example:
            // "#FF8000" gives r 1, g 128/255 (about 0.502), b 0 and a 1.
            if (hex.Contains("#"))
            {
                hex = hex.Replace("#", "");
            }
            var r = byte.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
            var g = byte.Parse(hex.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
            var b = byte.Parse(hex.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
            var color = new Color();

            color.r = (float)r / 255;
            color.g = (float)g / 255;
            color.b = (float)b / 255;
            color.a = 1;

            return color;
        }

        /// <summary>
        /// Returns only the NGUI opening tag, such as "[ff0000]" for Red; the caller must close it
        /// with "[-]".
        /// </summary>
        public static string getQualityColorsStringLable(colorType Quality)
        {
            Color temp = getColor(Quality);
            return "[" + getColorsString(temp) + "]";
        }
        /// <summary>
        /// Returns full NGUI markup: Red with "hit" gives "[ff0000]hit[-]".
        /// </summary>
        public static string getQualityColorsStringLable(colorType Quality, string str)
        {
            Color temp = getColor(Quality);
            return "[" + getColorsString(temp) + "]" + str + "[-]";
        }

        /// <summary>
        /// UGUI rich-text form: Red with "ok" gives "&lt;color=#ff0000&gt;ok&lt;/color&gt;".
        /// </summary>
        public static string getQualityColorsUGUIStringLable(colorType Quality, string str)
        {
            Color temp = getColor(Quality);
            return "<color=#" + getColorsString(temp) + ">" + str + "</color>";
        }
        /// <summary>
        /// Same as above but takes a Color directly; its alpha does not appear in the tag.
        /// </summary>
        public static string getQualityColorsUGUIStringLable_2(Color Quality, string str)
        {
            return "<color=#" + getColorsString(Quality) + ">" + str + "</color>";
        }

        // 4c7edd
        public static string getQualityColorsUGUIStringLable_3(string Quality, string str)
        {
            // Wraps str in the color parsed from the hex literal here.
            Color mycolor = GameColor.HexToColor("4c7edd");
            return "<color=#" + getColorsString(mycolor) + ">" + str + "</color>";
        }
    }
}
