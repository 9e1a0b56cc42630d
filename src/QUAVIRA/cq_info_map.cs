/*
 * Holds one map row read from SQLite. readFromReader copies each column into a private field and
 * mirrors id into the inherited InfoID, and the public properties return the stored values.
 * TeleportationId, MapCenter and Size keep the raw column text and parse it through UtilTools on
 * every read, so nothing parsed is cached between accesses. readFromReader must run before those
 * getters are used, because until then the stored strings are still null.
 */
using Mono.Data.Sqlite;
using System;
using System.Text;
using UnityEngine;
namespace WW
{
    public class cq_info_map : WWObject, IReadSql
    {
        private int id;
        private string name;
        private string mapPic;
        private int mapType;
        private int reviveMapId;
        private string reviveCoordinate;
        private string scene;
        /// <summary>
        /// Raw '|'-separated text; TeleportationId turns it into an int array each time it is read.
        /// </summary>
        private string teleportationId;
        private string randomTeleportation;
        /// <summary>
        /// Raw text split on '#', not the '|' used by teleportationId and size; MapCenter parses it
        /// into a Vector3.
        /// </summary>
        private string mapCenter;
        private string size;
        private string smallMapName;
        private float zoom;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string MapPic
        {
            get { return mapPic; }
            set { mapPic = value; }
        }
        public int MapType
        {
            get { return mapType; }
            set { mapType = value; }
        }
        public int ReviveMapId
        {
            get { return reviveMapId; }
            set { reviveMapId = value; }
        }
        public string ReviveCoordinate
        {
            get { return reviveCoordinate; }
            set { reviveCoordinate = value; }
        }
        public string Scene
        {
            get { return scene; }
            set { scene = value; }
        }
        public int[] TeleportationId
        {
            // Each get calls splitInts again on the stored text and keeps no cache, so hold the
            // result in a local when it is needed several times.
            get { return UtilTools.splitInts(teleportationId, '|', StringSplitOptions.RemoveEmptyEntries); }
        }
        public string RandomTeleportation
        {
            get { return randomTeleportation; }
            set { randomTeleportation = value; }
        }
        public Vector3 MapCenter
        {
            // Uses splitVector3Ver with '#', so the mapCenter column must separate its parts with
            // '#' rather than commas.
            get { return UtilTools.splitVector3Ver(mapCenter, '#', StringSplitOptions.RemoveEmptyEntries); }
        }
        public float[] Size
        {
            get { return UtilTools.splitFloats(size, '|', StringSplitOptions.RemoveEmptyEntries); }
        }
        public string SmallMapName
        {
            get { return smallMapName; }
        }
        public float Zoom
        {
            get { return zoom; }
            set { zoom = value; }
        }

        /// <summary>
        /// Looks up every column by name with GetOrdinal, so column order in the table does not
        /// matter, but a renamed column makes that lookup fail. Some lines write fields directly
        /// and others go through property setters; the two are equivalent only while the setters
        /// stay plain assignments.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            id = read.GetInt32(read.GetOrdinal("id"));
            // Copies the row id into the inherited InfoID right after reading it.
            this.InfoID = id;
            name = read.GetString(read.GetOrdinal("name"));
            mapPic = read.GetString(read.GetOrdinal("mapPic"));
            mapType = read.GetInt32(read.GetOrdinal("mapType"));
            ReviveCoordinate = read.GetString(read.GetOrdinal("reviveCoordinate"));
            scene = read.GetString(read.GetOrdinal("scene"));
            teleportationId = read.GetString(read.GetOrdinal("teleportationId"));
            RandomTeleportation = read.GetString(read.GetOrdinal("randomTeleportation"));
            mapCenter = read.GetString(read.GetOrdinal("mapCenter"));
            size = read.GetString(read.GetOrdinal("size"));
            smallMapName = read.GetString(read.GetOrdinal("smallMapName"));
            zoom = read.GetFloat(read.GetOrdinal("zoom"));
        }
    }

}
