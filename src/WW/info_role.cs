/*
 * Holds one role row read from SQLite. readFromReader copies each named column into a property or
 * a private field, and copies the id into the inherited infoID as well. The sex-dependent lookups
 * read those private fields, so they return meaningful values only after readFromReader has run.
 * getModelStr also goes through GameData to turn the stored model id into an info_model entry's
 * Model string.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.Sqlite;
using LitJson;
using System.Text;
using UTable = System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>;

//**************************生物的基础属性
namespace WW
{
    public class info_role : WWObject, IReadSql
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Desc { get; set; }

        public int HP { get; set; }

        public int MP { get; set; }

        public int PhysicAtt { get; set; }

        public int MagicAtt { get; set; }

        public int MagicDef { get; set; }

        public int PhycDef { get; set; }

        public int Speed { get; set; }

        public int Crit { get; set; }

        public int CommonSkill { get; set; }

        public int TalentSkill { get; set; }

        public List<TypeValue> SkillList { get; set; }

        public int TiLiUp { get; set; }

        public int FaLiUp { get; set; }

        public int LiLiangUp { get; set; }

        public int NaLiUp { get; set; }

        public int MinJieUp { get; set; }

        public int Point { get; set; }
        public string Pic { get; set; }
        
        
        /// <summary>
        /// Model ids per sex, filled by readFromReader from the modelMan and modelWomen columns and
        /// resolved through the info_model table by getModelStr.
        /// </summary>
        private int modelMan;
        private int modelWomen;
        /// <summary>
        /// Head strings per sex, which getHeadStr returns exactly as stored.
        /// </summary>
        private string headMan;
        private string headWomen;


        /// <summary>
        /// Picks modelMan for sex_type.man and modelWomen for every other value, then looks that id
        /// up in the info_model table and returns its Model string.
        /// </summary>
        public string getModelStr(sex_type sex)
        {
            int modelID = 0;
            if (sex == sex_type.man)
            {
                modelID = modelMan;
            }
            else
            {
                modelID = modelWomen;
            }
            return GameData.getInstance.getTableByID<info_model>(TABLE_NAME.info_model, modelID).Model;
        }

        /// <summary>
        /// Uses the same split as getModelStr but returns the stored head string directly, with no
        /// table lookup.
        /// </summary>
        public string getHeadStr(sex_type sex)
        {
            if (sex == sex_type.man)
            {
                return headMan;
            }
            return headWomen;
        }
        public void readFromReader(SqliteDataReader read)
        {
            Id = read.GetInt32(read.GetOrdinal("id"));
            // infoID is not declared in this class, so it comes from WWObject; setting it here
            // keeps it equal to Id.
            infoID = Id;
            Pic = read.GetString(read.GetOrdinal("pic"));
            headMan = read.GetString(read.GetOrdinal("headMan"));
            headWomen = read.GetString(read.GetOrdinal("headWomen"));
            Name = read.GetString(read.GetOrdinal("name"));
            Desc = read.GetString(read.GetOrdinal("desc"));
            HP = read.GetInt32(read.GetOrdinal("HP"));
            MP = read.GetInt32(read.GetOrdinal("MP"));
            PhysicAtt = read.GetInt32(read.GetOrdinal("physicAtt"));
            MagicAtt = read.GetInt32(read.GetOrdinal("magicAtt"));
            MagicDef = read.GetInt32(read.GetOrdinal("magicDef"));
            PhycDef = read.GetInt32(read.GetOrdinal("phycDef"));
            Speed = read.GetInt32(read.GetOrdinal("speed"));
            Crit = read.GetInt32(read.GetOrdinal("crit"));
            CommonSkill = read.GetInt32(read.GetOrdinal("commonSkill"));
            TalentSkill = read.GetInt32(read.GetOrdinal("talentSkill"));
            // The skillList text column is parsed into TypeValue entries, with '|' and '#' passed
            // as the two separators.
            SkillList = UtilTools.splitTypeValue<int>(read.GetString(read.GetOrdinal("skillList")),'|', '#');
            TiLiUp = read.GetInt32(read.GetOrdinal("tiLiUp"));
            FaLiUp = read.GetInt32(read.GetOrdinal("faLiUp"));
            LiLiangUp = read.GetInt32(read.GetOrdinal("liLiangUp"));
            NaLiUp = read.GetInt32(read.GetOrdinal("naLiUp"));
            MinJieUp = read.GetInt32(read.GetOrdinal("minJieUp"));
            Point = read.GetInt32(read.GetOrdinal("point"));
            modelMan = read.GetInt32(read.GetOrdinal("modelMan"));
            modelWomen = read.GetInt32(read.GetOrdinal("modelWomen"));
        }
    }
}
