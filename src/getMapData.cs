/*
 * Builds a 34-row by 18-column map of cell codes from rectangle strings and logs each stage.
 * getIntArrByString turns the rectangles into a grid of one code, with -100 marking uncovered
 * cells, and goIntArray layers two grids, keeping the first grid's codes. test lays the river,
 * then the bridges, then the side A and side B drop zones, and logScaledMap logs a copy where each
 * cell becomes a scaleXY-square block.
 */
using UnityEngine;
using System;
using WWUI;
using WW;


public class getMapData
{
    /// <summary>
    /// Not initialized, so it stays 0 unless set, which gives river cells code 0.
    /// </summary>
    int mapNoPassNoDrop;//地图--不可行走不可掉落

    void logScaledMap(int[,] go) 
    {
        // The scaled size is y*scaleXY rows by x*scaleXY columns, 340 by 180 here.
        int height = y * scaleXY;
        int wigth = x * scaleXY;
        Debug.LogWarning("abcY " + height + " abcX " + wigth);
        int[,] zhi1 = new int[height, wigth];
        Debug.LogWarning("goScale1111 " + intArrayToStr(zhi1, height, wigth));
        for (int i = 0; i < y; i++)
        {

            for (int j = 0; j < x; j++)
            {
                int cellValue = go[i, j];

                for (int x1 = 0; x1 < scaleXY; x1++)
                {
                    for (int z1 = 0; z1 < scaleXY; z1++)
                    {
                        // Cell (i,j) fills the block starting at (i*scaleXY, j*scaleXY), so with
                        // scale 10, cell (2,3) covers rows 20-29 and columns 30-39.
                        zhi1[i * scaleXY + x1, j * scaleXY + z1] = cellValue;
                    }
                }
            }
        }
        intArrayToStr(zhi1, height, wigth);
        Debug.LogWarning("goScale1111 " + intArrayToStr(zhi1, height, wigth));
    }

    public void test() 
    {

        // The code-1 river grid feeds only the scaled log; the layered map below starts again from
        // the river with mapNoPassNoDrop.
        int[,] goMapInt = getIntArrByString(riverXY, 1);
        Debug.LogWarning("goMapInt " + intArrayToStr(goMapInt, 34, 18));

        logScaledMap(goMapInt);

        int[,] riverXYInt = getIntArrByString(riverXY, mapNoPassNoDrop);
        Debug.LogWarning("riverXYInt " + intArrayToStr(riverXYInt, 34, 18));

        int[,] bridgeXYInt = getIntArrByString(bridgeXY, mapPassNoDrop);
        Debug.LogWarning("bridgeXYInt " + intArrayToStr(bridgeXYInt, 34, 18));

        // Bridge columns 3 and 14 sit between the river columns, so rows 16-17 end up covered
        // across all 18 columns.
        int[,] go = goIntArray(riverXYInt, bridgeXYInt);
        Debug.LogWarning("go " + intArrayToStr(go, 34, 18));

        int[,] aDropInt = getIntArrByString(aDrop, AmapPassDrop);
        Debug.LogWarning("aDrop " + intArrayToStr(aDropInt, 34, 18));

        // Drop codes fill only cells still at -100, so rows 16-17 keep their river and bridge
        // codes, side A takes rows 0-15 and side B takes rows 18-33.
        go = goIntArray(go, aDropInt);
        Debug.LogWarning("go " + intArrayToStr(go, 34, 18));

        int[,] bDropInt = getIntArrByString(bDrop, BmapPassDrop);
        Debug.LogWarning("bDrop " + intArrayToStr(bDropInt, 34, 18));
        go = goIntArray(go, bDropInt);
        Debug.LogWarning("go " + intArrayToStr(go, 34, 18));

    }




    /// <summary>
    /// 获取map整数数组
    /// </summary>
    /// <param name="str">map字符串</param>
    /// <param name="hei">默认填充的数字</param>
    /// <returns></returns>
    int[,] getIntArrByString(string str, int hei)
    {

        int[,] goInt = initIntArray();
        // Each '|' segment has the form 'x0-x1#y0-y1': a column range, then a row range.
        string[] riverXY1 = WW.UtilTools.splitStrs(str, '|', StringSplitOptions.RemoveEmptyEntries);
        foreach (string segment in riverXY1)
        {
            string[] riverXY2 = WW.UtilTools.splitStrs(segment, '#', StringSplitOptions.RemoveEmptyEntries);
            int[] riverXY3 = WW.UtilTools.splitInts(riverXY2[0], '-', StringSplitOptions.RemoveEmptyEntries);
            int X0 = riverXY3[0];
            int X1 = riverXY3[1];

            int[] riverXY4 = WW.UtilTools.splitInts(riverXY2[1], '-', StringSplitOptions.RemoveEmptyEntries);
            int Y0 = riverXY4[0];
            int Y1 = riverXY4[1];
            // Ranges are inclusive and the grid is indexed [row, column], so '4-13#16-17' sets 20
            // cells; any index past column 17 or row 33 throws IndexOutOfRangeException.
            for (int i = X0; i <= X1; i++)
            {
                for (int j = Y0; j <= Y1; j++)
                {
                    goInt[j, i] = hei;
                }
            }
        }

        return goInt;
    }

    /// <summary>
    /// 叠加两个整数数组
    /// </summary>
    /// <param name="a">默认的第1个数组</param>
    /// <param name="b">默认的第2个数组</param>
    /// <returns></returns>
    int[,] goIntArray(int[,] a, int[,] b)
    {
        int[,] goInt = initIntArray();
        for (int i = 0; i < y; i++)
        {
            for (int j = 0; j < x; j++)
            {
                int d = a[i, j];
                int e = b[i, j];
                // -100 means empty: a wins wherever it is set, b fills only cells empty in a, and
                // cells empty in both stay -100.
                if (d != -100)
                {
                    goInt[i, j] = d;
                }
                else if (e != -100)
                {
                    goInt[i, j] = e;
                }
            }

        }
        return goInt;
    }

    /// <summary>
    /// 初始化整数数组(用-100作为标记)
    /// </summary>
    /// <returns></returns>
    int[,] initIntArray()
    {
        // Every layer grid is y rows by x columns, 34 by 18, so both grids given to goIntArray
        // must be at least that size.
        int[,] goInt = new int[y, x];
        for (int i = 0; i < y; i++)
        {
            for (int j = 0; j < x; j++)
            {
                goInt[i, j] = -100;
            }
        }
        return goInt;    
    }



    /// <summary>
    /// 遍历整数数组
    /// </summary>
    /// <param name="grid"></param>
    /// <param name="y1"></param>
    /// <param name="x1"></param>
    /// <returns></returns>
    string intArrayToStr(int[,] grid,int y1=34, int x1=18)
    {
        // Rows become comma-separated values joined by '|', so a 2x2 grid of 1,2 over 3,4 gives
        // "1,2|3,4"; a size larger than the grid throws.
        string mapText = "";
        for (int i = 0; i < y1; i++)
        {
            string rowText = "";
            for (int j = 0; j < x1; j++)
            {
                if (rowText.Length > 0)
                {
                    rowText = rowText + "," + grid[i, j];
                }
                else
                {
                    rowText = "" + grid[i, j];
                }
            }
            if (mapText.Length > 0)
            {
                mapText = mapText + "|" + rowText;
            }
            else
            {
                mapText = rowText;
            }
        }
        return mapText;
    }

	  int scaleXY = 10;//放大排数
    int x = 18;
    int y = 34;

     string riverXY = "0-2#16-17|4-13#16-17|15-17#16-17";
     string bridgeXY = "3-3#16-17|14-14#16-17";
     string aDrop = "0-17#0-15";
     string bDrop = "0-17#18-33";
     int mapPassNoDrop = 11;//地图--可行走不可掉落
     /// <summary>
     /// Side A uses code 1 and side B uses -1, both distinct from the -100 empty marker.
     /// </summary>
     int AmapPassDrop = 1;
     int BmapPassDrop =-1;

}
