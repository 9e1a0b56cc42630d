/*
 * Turns a Color_TYPE value into a fixed Unity Color and then into text. getColors picks the
 * channels through a chain of enum comparisons, and getColorsString2 turns a Color into six
 * lowercase hex digits. getColorsString chains the two, and getColorsLabelString wraps that result
 * in square brackets. Nothing is cached or shared, so every call rebuilds both the Color and the
 * string.
 */
using UnityEngine;

namespace WW
{
    /// <summary>
    /// 字符颜色设置类
    /// </summary>
    public class Util_string_color
    {

        /// <summary>
        /// 获取颜色对应的颜色值字符串
        /// </summary>
        /// <param name="tempColor"></param>
        /// <returns></returns>
        public static string getColorsString2(Color tempColor)
        {

            // Each channel is scaled from 0..1 to 0..255, and the cast truncates toward zero
            // rather than rounding: 0.4f * 255 is 102.0000015, which becomes 102, written as 66. A
            // channel outside 0..1 gives a number that does not fit in two hex digits, e.g. 1.5
            // gives 382, written as 17e.
            int coler_R = (int)(tempColor.r * 255);
            int coler_G = (int)(tempColor.g * 255);
            int coler_B = (int)(tempColor.b * 255);
            // The output is RRGGBB with no leading '#' and no alpha, so colors that differ only in
            // alpha, such as Black and BlackNoAlpha, both give 000000.
            return coler_R.ToString("x2") + coler_G.ToString("x2") + coler_B.ToString("x2");

        }


        /// <summary>
        /// 获取颜色类型对应的颜色值字符串
        /// </summary>
        /// <param name="types"></param>
        /// <returns></returns>
        public static string getColorsString(Color_TYPE types)
        {
            // A type with no branch in getColors comes back with all channels at zero, so the
            // string for it is 000000.
            return getColorsString2(getColors(types));
        }




        /// <summary>
        /// 获取颜色类型对应的颜色标签字符串
        /// </summary>
        /// <param name="types"></param>
        /// <returns></returns>
        public static string getColorsLabelString(Color_TYPE types)
        {

            // For YELLOW, getColors gives (1,1,0), which becomes ff ff 00 and is returned as
            // [ffff00].
            return "[" + getColorsString(types) + "]";

        }

        /// <summary>
        /// 获取颜色类型对应的颜色值
        /// </summary>
        /// <param name="types"></param>
        /// <returns></returns>
        public static Color getColors(Color_TYPE types)
        {

            // default(Color) has all four channels at 0, so a type that matches no branch below is
            // returned as fully transparent black.
            Color tempColor = default(Color);

            // This test stands apart from the chain that follows. The chain still runs afterwards,
            // and any later branch that also matches would overwrite these values.
            if (types == Color_TYPE.WHITE)
            {
                tempColor.r = 1;
                tempColor.g = 1;
                tempColor.b = 1;
                tempColor.a = 1;
            }
            // An enum value of 0 also gives opaque white, whichever named member that is. This
            // test heads the else-if chain, so at most one of the branches below runs.
            if ((int)types == 0)
            {
                tempColor.r = 1;
                tempColor.g = 1;
                tempColor.b = 1;
                tempColor.a = 1;
            }
            else if (types == Color_TYPE.Black)
            {
                // Black is opaque here, unlike BlackNoAlpha.
                tempColor.r = 0;
                tempColor.g = 0;
                tempColor.b = 0;
                tempColor.a = 1;
            }
            else if (types == Color_TYPE.BLUE)
            {
                tempColor.r = 0;
                tempColor.g = 0.5647059f;
                tempColor.b = 1;
                tempColor.a = 1;
            }
            else if (types == Color_TYPE.TitleBlue)
            {
                tempColor.r = 0;
                tempColor.g = 183f/255f;
                tempColor.b = 238f/255f;
                tempColor.a = 1;
            }
            else if (types == Color_TYPE.YELLOW)
            {
                tempColor.r = 1;
                tempColor.g = 1;
                tempColor.b = 0;
                tempColor.a = 1;
            }
            else if (types == Color_TYPE.PURPLE)
            {
                tempColor.r = 0.972549f;
                tempColor.g = 0.16862746f;
                tempColor.b = 0.99215686f;
                tempColor.a = 1;
            }
            else if (types == Color_TYPE.ORANGE)
            {
                tempColor.r = 1;
                tempColor.g = 0.627451f;
                tempColor.b = 0;
                tempColor.a = 1;
            }
            else if (types == Color_TYPE.RED)
            {
                tempColor.r = 1;
                tempColor.g = 0.4f;
                tempColor.b = 0.4f;
                tempColor.a = 1;
            }
            else if (types == Color_TYPE.MilkYellow)
            {
                tempColor.r = 1f;
                tempColor.g = 247f / 255f;
                tempColor.b = 0.6f;
                tempColor.a = 1;
            }
            else if (types == Color_TYPE.Green)
            {
                tempColor.r = 0.4f;
                tempColor.g = 1f;
                tempColor.b = 0.2f;
                tempColor.a = 1;
            }
            else if (types == Color_TYPE.Gray)
            {
                tempColor.r = 0.49019608f;
                tempColor.g = 0.49019608f;
                tempColor.b = 0.49019608f;
                tempColor.a = 1;
            }
            else if (types == Color_TYPE.BlackNoAlpha)
            {
                // BlackNoAlpha is the only branch that sets alpha to 0, so it renders fully
                // transparent even though its RGB matches Black.
                tempColor.r = 0;
                tempColor.g = 0;
                tempColor.b = 0;
                tempColor.a = 0;
            }
            else if (types == Color_TYPE.HurtRedTop)
            {
                // 198f / 255 divides a float by an int, which promotes the int, so the result is
                // the same fraction as 198f / 255f.
                tempColor.r = 198f / 255;
                tempColor.g = 0;
                tempColor.b = 0;
                tempColor.a = 1;
            }
            else if (types == Color_TYPE.HurtRedBottom)
            {
                tempColor.r = 1;
                tempColor.g = 0;
                tempColor.b = 0;
                tempColor.a = 1;
            }
            else if (types == Color_TYPE.HurtGreenTop)
            {
                tempColor.r = 4f / 255f;
                tempColor.g = 176f / 255f;
                tempColor.b = 0;
                tempColor.a = 1;
            }
            else if (types == Color_TYPE.HurtGreenBottom)
            {
                tempColor.r = 7f / 255f;
                tempColor.g = 1;
                tempColor.b = 0;
                tempColor.a = 1;
            }
            else if (types == Color_TYPE.HurtYellowTop)
            {
                tempColor.r = 0.87058824f;
                tempColor.g = 0.5372549f;
                tempColor.b = 0;
                tempColor.a = 1;
            }
            else if (types == Color_TYPE.HurtYellowBottom)
            {
                tempColor.r = 1;
                tempColor.g = 0.8627451f;
                tempColor.b = 0;
                tempColor.a = 1;
            }
            else if (types == Color_TYPE.HurtRED)
            {
                tempColor.r = 1;
                tempColor.g = 0;
                tempColor.b = 0;
                tempColor.a = 1;
            }
            else if(types == Color_TYPE.GrayWhite)
            {
                tempColor.r = 160f/255f;
                tempColor.g = 160f / 255f; ;
                tempColor.b = 160f / 255f; ;
                tempColor.a = 1;

            }
            else if (types == Color_TYPE.WoodYellow)
            {
                tempColor.r = 254f / 255f;
                tempColor.g = 0.8f;
                tempColor.b = 176f / 255f;
                tempColor.a = 1;
            }




            return tempColor;
        }







    }
}
