/*
 * Describes one monster spawn entry read from SQLite: the monster info id and map id it refers to,
 * a position and an angle, plus refresh and scaling settings. readFromReader stores the raw column
 * values and mirrors id into InfoID. Pos and Angle keep comma-separated text and parse it into a
 * Vector3 through UtilTools every time they are read.
 */
using Mono.Data.Sqlite;
using System;
using System.Text;
using UnityEngine;
namespace QUAVIRA
{
    public class cq_info_monsterborn : WWObject, IReadSql
    {
        private int id;
        private int monsterInfoId;
        private int mapId;
        /// <summary>
        /// Comma-separated text such as '10,0,25', parsed by Pos; map rows use '#' for their center
        /// instead, so the two text formats are not interchangeable.
        /// </summary>
        private string pos;
        private int refreshTime;
        private int refreshCond;
        private int monsterDio;
        private string dropId;
        /// <summary>
        /// modelZoom, hpZoom and modelCor are kept as strings and returned without parsing.
        /// </summary>
        private string modelZoom;
        private string hpZoom;
        private string modelCor;
        private string angle;
        public int MapId
        {
            get { return mapId; }
            set { mapId = value; }
        }
        public Vector3 Pos
        {
            get { return UtilTools.splitVector3(pos, ',', StringSplitOptions.RemoveEmptyEntries); }
        }
        public Vector3 Angle
        {
            get { return UtilTools.splitVector3(angle, ',', StringSplitOptions.RemoveEmptyEntries); }
        }
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public int RefreshTime
        {
            get { return refreshTime; }
            set { refreshTime = value; }
        }
        public int RefreshCond
        {
            get { return refreshCond; }
            set { refreshCond = value; }
        }
        public int MonsterDio
        {
            get { return monsterDio; }
            set { monsterDio = value; }
        }
        public string DropId
        {
            get { return dropId; }
            set { dropId = value; }
        }
        public string ModelZoom
        {
            get { return modelZoom; }
            set { modelZoom = value; }
        }

        public string HpZoom
        {
            get { return hpZoom; }
            set { hpZoom = value; }
        }

        public string ModelCor
        {
            get { return modelCor; }
            set { modelCor = value; }
        }


        public int MonsterInfoId
        {
            get { return monsterInfoId; }
            set { monsterInfoId = value; }
        }

        /// <summary>
        /// Implemented explicitly, so it can be called only through an IReadSql reference, not on a
        /// plain cq_info_monsterborn variable. The pos and angle strings are stored as read, so a
        /// badly formed value surfaces only when Pos or Angle is first read.
        /// </summary>
        void IReadSql.readFromReader(SqliteDataReader read)
        {
            this.id = read.GetInt32(read.GetOrdinal("id"));
            this.InfoID = id;
            this.monsterInfoId = read.GetInt32(read.GetOrdinal("monsterInfoId"));
            this.mapId = read.GetInt32(read.GetOrdinal("mapId"));
            this.pos = read.GetString(read.GetOrdinal("pos"));
            this.angle = read.GetString(read.GetOrdinal("angle"));
            this.refreshTime = read.GetInt32(read.GetOrdinal("refreshTime"));
            this.refreshCond = read.GetInt32(read.GetOrdinal("refreshCond"));
            this.monsterDio = read.GetInt32(read.GetOrdinal("monsterDio"));
            this.modelZoom = read.GetString(read.GetOrdinal("modelZoom"));
            this.hpZoom = read.GetString(read.GetOrdinal("hpZoom"));
            this.modelCor = read.GetString(read.GetOrdinal("modelCor"));
        }
    }

}
