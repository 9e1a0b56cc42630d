/*
 * Holds one resource entry from a SQLite row, a pic string and an altas string, and puts the row
 * id into the inherited infoID.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using System.Data;
using System;

namespace QUAVIRA
{
    public class info_resource : WWObject, IReadSql
    {
        private String pic;
        private String altas;

        public String Pic
        {

            get
            {
                return pic;
            }

            set
            {
                pic = value;
            }
        }

        public String Altas
        {

            get
            {
                return altas;
            }

            set
            {
                altas = value;
            }
        }

        /// <summary>
        /// Needs id, pic and altas columns in the result set. The fields are copied as text with no
        /// checks.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            infoID=read.GetInt32(read.GetOrdinal("id"));
            pic=read.GetString(read.GetOrdinal("pic"));
            altas=read.GetString(read.GetOrdinal("altas"));
        }

    }
}
