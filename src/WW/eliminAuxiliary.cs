/*
 * Inspects a flat int array that encodes a board of colored cells, six per row, where each value
 * is a color. The checks find cells with a same-color orthogonal neighbour, straight runs of
 * three, and colors that appear fewer than twice. Each check returns a cell index, or 0 when
 * nothing is found. Counts and matching colors live in static dictionaries that each call clears
 * and refills, and the index arithmetic assumes at least 30 cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace WW
{
    public class eliminAuxiliary
    {
        /// <summary>
        /// 用于判断相连两个的相同颜色
        /// </summary>
        public static Dictionary<int, int> boolColorTwoList = new Dictionary<int, int>();
        private static Dictionary<int, int> allColorTypeNumList = new Dictionary<int, int>();
        public static int colorTwoRow(int[] theInitialEliminateList)
        {
            boolColorTwoList.Clear();
            for (int i = 0; i < theInitialEliminateList.Length; i++)
            {
                // boolColorTwo returns the index on a match and 0 otherwise, so cell 0 never adds
                // its color here.
                if (boolColorTwo(theInitialEliminateList, i) >= 1)
                {
                    if (boolColorTwoList.ContainsKey(theInitialEliminateList[i]) == false)
                    {
                        boolColorTwoList.Add(theInitialEliminateList[i], theInitialEliminateList[i]);
                    }
                }
            }
            // If fewer than two distinct colors have an adjacent pair, the result is a random
            // index. The int overload of Random.Range excludes its maximum, so the index lies in
            // 2..28. Otherwise 0 is returned.
            if (boolColorTwoList.Count < 2)
            {
                return UnityEngine.Random.Range(2, 29);
            }
            return 0;
        }
        public static int boolColorTwo(int[] theInitialEliminateList, int count)
        {
            // flag is the 1-based column, with the last column as 0: index 6 gives 1 and index 11
            // gives 0. totalNum is count + 7, so totalNum > 12 means count >= 6 (count - 6 is
            // valid), and totalNum < 31 means count <= 23 (count + 6 is at most 29).
            int flag = (count + 1) % 6;
            int totalNum = (count + 1) + 6;

            if (totalNum > 12)
            {//下边
                if (theInitialEliminateList[count] == theInitialEliminateList[count - 6])
                {
                    return count;
                }
            }
            if (totalNum < 31)
            {//上边
                if (theInitialEliminateList[count] == theInitialEliminateList[count + 6])
                {
                    return count;
                }
            }


            // Column 1 has no left neighbour and column 0 (the last column) has no right one.
            // Without these tests, count - 1 or count + 1 would wrap into another row.
            if (flag != 1)
            {//左边是否可以
                if (theInitialEliminateList[count] == theInitialEliminateList[count - 1])
                {
                    return count;
                }
            }
            if (flag != 0)
            {//右边是否可以
                if (theInitialEliminateList[count] == theInitialEliminateList[count + 1])
                {
                    return count;
                }
            }
            return 0;
        }

        /// <summary>
        /// 获取出现次数少于两次的颜色第一次出现的位置
        /// </summary>
        /// <param name="theInitialEliminateList"></param>
        /// <returns></returns>
        public static int allColorTwo(int[] theInitialEliminateList)
        {
            allColorTypeNum(theInitialEliminateList);
            // Colors 0 to 5 are tried in order, and the first one counted fewer than twice, or
            // absent, decides the result. For example, counts {0:4, 1:1} return the first index
            // holding color 1.
            if (!allColorTypeNumList.ContainsKey(0) || allColorTypeNumList[0] < 2)
            {
                return theInitialEliminateCount(theInitialEliminateList, 0);
            }
            if (!allColorTypeNumList.ContainsKey(1) || allColorTypeNumList[1] < 2)
            {
                return theInitialEliminateCount(theInitialEliminateList, 1);
            }
            if (!allColorTypeNumList.ContainsKey(2) || allColorTypeNumList[2] < 2)
            {
                return theInitialEliminateCount(theInitialEliminateList, 2);
            }
            if (!allColorTypeNumList.ContainsKey(3) || allColorTypeNumList[3] < 2)
            {
                return theInitialEliminateCount(theInitialEliminateList, 3);
            }
            if (!allColorTypeNumList.ContainsKey(4) || allColorTypeNumList[4] < 2)
            {
                return theInitialEliminateCount(theInitialEliminateList, 4);
            }
            if (!allColorTypeNumList.ContainsKey(5) || allColorTypeNumList[5] < 2)
            {
                return theInitialEliminateCount(theInitialEliminateList, 5);
            }
            // 0 means colors 0 to 5 all appear at least twice, but a missing color, or one first
            // found at cell 0, also gives 0.
            return 0;
        }
        /// <summary>
        /// 获取某种颜色第一次出现的位置
        /// </summary>
        /// <param name="theInitialEliminateList"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        public static int theInitialEliminateCount(int[] theInitialEliminateList, int colorType)
        {
            for (int i = 0; i < theInitialEliminateList.Length; i++)
            {
                if (theInitialEliminateList[i] == colorType)
                {
                    return i;
                }
            }
            return 0;
        }
        /// <summary>
        /// 获取所有颜色种数
        /// </summary>
        /// <param name="theInitialEliminateList"></param>
        public static void allColorTypeNum(int[] theInitialEliminateList)
        {
            allColorTypeNumList.Clear();
            for (int i = 0; i < theInitialEliminateList.Length; i++)
            {
                if (allColorTypeNumList.ContainsKey(theInitialEliminateList[i]))
                {
                    allColorTypeNumList[theInitialEliminateList[i]] = allColorTypeNumList[theInitialEliminateList[i]] + 1;
                }
                else
                {
                    allColorTypeNumList.Add(theInitialEliminateList[i], 1);
                }
            }

        }

        /// <summary>
        /// 判断排除三个相同颜色
        /// </summary>
        /// <param name="theInitialEliminateList"></param>
        /// <returns></returns>
        public static int noColorThree(int[] theInitialEliminateList)
        {
            for (int i = 0; i < theInitialEliminateList.Length; i++)
            {
                int tripleIndex = boolColorThree(theInitialEliminateList, i);
                // Only indexes above 1 count, so a run anchored at cell 0 or 1 is not reported,
                // and the lowest qualifying index wins.
                if (tripleIndex > 1)
                {
                    return tripleIndex;
                }
            }
            return 0;
        }
        public static int boolColorThree(int[] theInitialEliminateList, int count)
        {
            // This uses the same column scheme as boolColorTwo. totalNum > 18 means count >= 12,
            // so count - 12 is valid, and totalNum < 24 means count <= 16, so count + 12 is at
            // most 28. Example: cells 12, 13 and 14 share a color; at 12, flag is 1, so the left
            // test is skipped, the right test matches, and 12 is returned.
            int flag = (count + 1) % 6;
            int totalNum = (count + 1) + 6;
            if (totalNum > 18)
            {//下边
                if (theInitialEliminateList[count] == theInitialEliminateList[count - 6] && theInitialEliminateList[count] == theInitialEliminateList[count - 12])
                {
                    return count;
                }
            }
            if (totalNum < 24)
            {//上边

                if (theInitialEliminateList[count] == theInitialEliminateList[count + 6] && theInitialEliminateList[count] == theInitialEliminateList[count + 12])
                {
                    return count;
                }
            }

            // Columns 1 and 2 skip the leftward run and columns 5 and 0 skip the rightward one,
            // which keeps count - 2 and count + 2 in the same row.
            if (flag != 2 && flag != 1)
            {//左边是否可以
                if (theInitialEliminateList[count] == theInitialEliminateList[count - 1] && theInitialEliminateList[count] == theInitialEliminateList[count - 2])
                {
                    return count;
                }
            }            
            if (flag != 0 && flag != 5)
            {//右边是否可以
                if (theInitialEliminateList[count] == theInitialEliminateList[count + 1] && theInitialEliminateList[count] == theInitialEliminateList[count + 2])
                {
                    return count;
                }
            }
            return 0;
        }

    }
}
