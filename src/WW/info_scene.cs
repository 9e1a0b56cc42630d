/*
 * Builds one scene entry from SQLite. Plain columns are copied directly, but the collision grid
 * comes from a second table. readFromReader parses mapdrop as an integer id and fetches that
 * info_map_drop entry through GameData. It then splits the entry's Map_collision string into the
 * MapStr grid and the MaxX/MaxY bounds, so that table must be readable whenever a scene row is
 * loaded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.Sqlite;
using LitJson;
using System.Text;
using UTable = System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>;

//**************************场景
namespace WW
{
    public class info_scene : WWObject, IReadSql
    {
        public int Id { get; set; }


        public string Name { get; set; }

        public int Height { get; set; }

        public int Width { get; set; }

        public string Building { get; set; }

        public string AttackRobot { get; set; }

        public string DefenceRobot { get; set; }

        /// <summary>
        /// Grid parsed from the collision string, with rows separated by '|' and cells by ','.
        /// </summary>
        public int[,] MapStr { get; set; }
        public double Rate { get; set; }

        public int MaxY { set; get; }

        public int MaxX { set; get; }

        /// <summary>
        /// Hex colour text; MapColor converts it with GameColor.HexToColor on every read instead of
        /// caching a Color.
        /// </summary>
        private string mapColor;

        private string mapName;

        public string MapName
        {
            get
            {
                return mapName;
            }
            set
            {
                mapName = value;
            }
        }
        

        public Color MapColor
        {
            get
            {
                return GameColor.HexToColor(mapColor);
            }
        }

        string mapdrop;

        public string Mapdrop
        {
            get
            {
                return mapdrop;
            }
            set
            {
                mapdrop = value;
            }
        }


        public void readFromReader(SqliteDataReader read)
        {
            Id = read.GetInt32(read.GetOrdinal("id"));
            infoID = Id;
            Name = read.GetString(read.GetOrdinal("name"));
            Height = read.GetInt32(read.GetOrdinal("height"));
            Width = read.GetInt32(read.GetOrdinal("width"));
            Rate = read.GetDouble(read.GetOrdinal("rate"));
            MapName = read.GetString(read.GetOrdinal("mapName"));
            AttackRobot = read.GetString(read.GetOrdinal("attackRobot"));
            DefenceRobot = read.GetString(read.GetOrdinal("defenceRobot"));
            mapdrop = read.GetString(read.GetOrdinal("mapdrop"));
            // int.Parse throws if the mapdrop column does not hold an integer string.
            string mapStr_temp = GameData.getInstance.getTableByID<info_map_drop>(TABLE_NAME.info_map_drop, int.Parse(mapdrop)).Map_collision;
            mapColor = read.GetString(read.GetOrdinal("mapColor"));
            MapStr = UtilTools.splitMapInt(mapStr_temp, '|', ',');
            string[] arr = UtilTools.splitStrs(mapStr_temp,'|', StringSplitOptions.RemoveEmptyEntries);
            int[] arr_ = UtilTools.splitInts(arr[0], ',', StringSplitOptions.RemoveEmptyEntries);
            // Each bound is a count times 3: the row count for MaxY and the first row's cell count
            // for MaxX. For example, "0,1,0|1,1,0" has 2 rows of 3 cells, giving MaxY 6 and MaxX
            // 9. If splitting yields no rows, arr[0] throws.
            MaxY = arr.Length * 3;

            MaxX = arr_.Length * 3;
        }
    }
}
