/*
 * Holds one map's settings read from a single SQLite row: readFromReader fills every field from
 * the row's columns, and the properties then expose them. Most columns are text that UtilTools
 * turns into lists of TypeValueFloat, split on '|' and '#'. Four columns are kept as raw strings;
 * openEvent is parsed again on every read of OpenEvent rather than once at load. The class is an
 * IReadSql, so readFromReader must run before the other members carry row data; until then the
 * fields hold their defaults (null lists and strings, zero ints).
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using System.Data;

namespace QUAVIRA
{
    public class info_map_drop : WWObject, IReadSql
    {
        /// <summary>
        /// Each TypeValueFloat list is assigned only in readFromReader, from the column of the same
        /// name, or through its setter. Getters hand out the stored list itself, so a caller that
        /// adds to or removes from it changes this record for every other holder of the same
        /// object.
        /// </summary>
        List<TypeValueFloat>  a_base;
        List<TypeValueFloat>  a_left;
        List<TypeValueFloat>  a_right;
        List<TypeValueFloat>  b_base;
        List<TypeValueFloat>  b_left;
        List<TypeValueFloat>  b_right;
        /// <summary>
        /// Setters in this class store the given reference as is, with no copy and no null check,
        /// and the next readFromReader call replaces whatever was set.
        /// </summary>
        public List<TypeValueFloat>  A_base
        {
            get
            {
                return a_base;
            }
            set
            {
                a_base=value;
            }
        }
        public List<TypeValueFloat>  A_left
        {
            get
            {
                return a_left;
            }
            set
            {
                a_left=value;
            }
        }
        public List<TypeValueFloat>  A_right
        {
            get
            {
                return a_right;
            }
            set
            {
                a_right=value;
            }
        }
        public List<TypeValueFloat>  B_base
        {
            get
            {
                return b_base;
            }
            set
            {
                b_base=value;
            }
        }
        public List<TypeValueFloat>  B_left
        {
            get
            {
                return b_left;
            }
            set
            {
                b_left=value;
            }
        }
        public List<TypeValueFloat>  B_right
        {
            get
            {
                return b_right;
            }
            set
            {
                b_right=value;
            }
        }
        string name;
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name=value;
            }
        }
        int map_scale;
        public int Map_scale
        {
            get
            {
                return map_scale;
            }
            set
            {
                map_scale=value;
            }
        }
        int move_next_length;
        public int Move_next_length
        {
            get
            {
                return move_next_length;
            }
            set
            {
                move_next_length=value;
            }
        }
        /// <summary>
        /// readFromReader writes the same column into this field and into infoID, but the Id setter
        /// changes only this field, so after a set the two can differ.
        /// </summary>
        int id;
        List<TypeValueFloat>  no_move_drop;
        public List<TypeValueFloat>  No_move_drop
        {
            get
            {
                return no_move_drop;
            }
            set
            {
                no_move_drop=value;
            }
        }
        List<TypeValueFloat>  a_right_bottom;
        public List<TypeValueFloat>  A_right_bottom
        {
            get
            {
                return a_right_bottom;
            }
            set
            {
                a_right_bottom=value;
            }
        }
        List<TypeValueFloat>  a_right_up;
        public List<TypeValueFloat>  A_right_up
        {
            get
            {
                return a_right_up;
            }
            set
            {
                a_right_up=value;
            }
        }
        List<TypeValueFloat>  a_left_bottom;
        public List<TypeValueFloat>  A_left_bottom
        {
            get
            {
                return a_left_bottom;
            }
            set
            {
                a_left_bottom=value;
            }
        }
        List<TypeValueFloat>  a_left_up;
        public List<TypeValueFloat>  A_left_up
        {
            get
            {
                return a_left_up;
            }
            set
            {
                a_left_up=value;
            }
        }
        List<TypeValueFloat>  b_right_bottom;
        public List<TypeValueFloat>  B_right_bottom
        {
            get
            {
                return b_right_bottom;
            }
            set
            {
                b_right_bottom=value;
            }
        }
        List<TypeValueFloat>  b_right_up;
        public List<TypeValueFloat>  B_right_up
        {
            get
            {
                return b_right_up;
            }
            set
            {
                b_right_up=value;
            }
        }
        List<TypeValueFloat>  b_left_bottom;
        public List<TypeValueFloat>  B_left_bottom
        {
            get
            {
                return b_left_bottom;
            }
            set
            {
                b_left_bottom=value;
            }
        }
        List<TypeValueFloat>  b_left_up;
        public List<TypeValueFloat>  B_left_up
        {
            get
            {
                return b_left_up;
            }
            set
            {
                b_left_up=value;
            }
        }
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id=value;
            }
        }
        /// <summary>
        /// map_collision, openArea and coordinateOff keep the column text unchanged; nothing in
        /// this class parses them.
        /// </summary>
        string map_collision;
        string openArea;
        /// <summary>
        /// Kept as raw text and parsed only when OpenEvent is read.
        /// </summary>
        string openEvent;
        public string OpenArea
        {
            get
            {
                return this.openArea;
            }
            set
            {
                this.openArea=value;
            }
        }
        /// <summary>
        /// Maps each id listed in openEvent to its 1-based position in the list. It has no setter,
        /// so the only way to change it is to change openEvent by reading a new row.
        /// </summary>
        public Dictionary<int,int> OpenEvent
        {
            get
            {
                // A new dictionary is built and the string is parsed again on every access, so
                // edits to the result are not kept, and a loop should read it once into a local.
                var dic=new Dictionary<int, int>();
                int[] eles=UtilTools.splitInts(openEvent,'|',StringSplitOptions.RemoveEmptyEntries);
            
                for(int i=0;i<eles.Length;i++)
                {
                    // Positions start at 1. If splitInts returns [5, 9, 2], the result is {5:1,
                    // 9:2, 2:3}. A repeated id makes Dictionary.Add throw ArgumentException, and
                    // if splitInts returns an empty array the dictionary is empty.
                    dic.Add(eles[i],i+1);
                }
                return dic;
            }
        }
        string coordinateOff;
        public string Map_collision
        {
            get
            {
                return this.map_collision;
            }
            set
            {
                this.map_collision=value;
            }
        }
        public string CoordinateOff
        {
            get
            {
                return this.coordinateOff;
            }
            set
            {
                this.coordinateOff=value;
            }
        }

        /// <summary>
        /// Reads one row into this object. Each column is found by name through GetOrdinal, so
        /// every name listed must be in the query's result set, and GetInt32 or GetString must
        /// match the stored type. The steps do not depend on one another, but a failing lookup
        /// stops the method partway: fields assigned before it keep the new row's values and later
        /// ones keep their old ones.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            id=read.GetInt32(read.GetOrdinal("id"));
            // The one id column feeds both the local id and the inherited infoID.
            infoID=read.GetInt32(read.GetOrdinal("id"));
            // Every list column is passed the same pair of separators, '|' then '#', so table data
            // must use that format for all of them.
            a_base=UtilTools.splitTypeValueFloat(read.GetString(read.GetOrdinal("a_base")),'|','#');
            a_left=UtilTools.splitTypeValueFloat(read.GetString(read.GetOrdinal("a_left")),'|','#');
            a_right=UtilTools.splitTypeValueFloat(read.GetString(read.GetOrdinal("a_right")),'|','#');
            b_base=UtilTools.splitTypeValueFloat(read.GetString(read.GetOrdinal("b_base")),'|','#');
            b_left=UtilTools.splitTypeValueFloat(read.GetString(read.GetOrdinal("b_left")),'|','#');
            b_right=UtilTools.splitTypeValueFloat(read.GetString(read.GetOrdinal("b_right")),'|','#');
            map_scale=read.GetInt32(read.GetOrdinal("map_scale"));
            move_next_length=read.GetInt32(read.GetOrdinal("move_next_length"));
            name=read.GetString(read.GetOrdinal("name"));
            no_move_drop=UtilTools.splitTypeValueFloat(read.GetString(read.GetOrdinal("no_move_drop")),'|','#');
            a_right_bottom=UtilTools.splitTypeValueFloat(read.GetString(read.GetOrdinal("a_right_bottom")),'|','#');
            a_right_up=UtilTools.splitTypeValueFloat(read.GetString(read.GetOrdinal("a_right_up")),'|','#');
            a_left_bottom=UtilTools.splitTypeValueFloat(read.GetString(read.GetOrdinal("a_left_bottom")),'|','#');
            a_left_up=UtilTools.splitTypeValueFloat(read.GetString(read.GetOrdinal("a_left_up")),'|','#');
            // The b_ corner columns are read in a different order from the a_ ones. That is
            // harmless, because each assignment stands alone.
            b_right_up=UtilTools.splitTypeValueFloat(read.GetString(read.GetOrdinal("b_right_up")),'|','#');
            b_right_bottom=UtilTools.splitTypeValueFloat(read.GetString(read.GetOrdinal("b_right_bottom")),'|','#');
            b_left_up=UtilTools.splitTypeValueFloat(read.GetString(read.GetOrdinal("b_left_up")),'|','#');
            b_left_bottom=UtilTools.splitTypeValueFloat(read.GetString(read.GetOrdinal("b_left_bottom")),'|','#');
          
            // These four columns are copied as plain strings with no parsing or checking.
            openArea  =read.GetString(read.GetOrdinal("openArea"));
            openEvent=read.GetString(read.GetOrdinal("openEvent"));
            map_collision=read.GetString(read.GetOrdinal("map_collision"));
            coordinateOff=read.GetString(read.GetOrdinal("coordinateOff"));
        }
        
    }
}
