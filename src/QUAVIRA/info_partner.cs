/*
 * Describes one partner record read from a single SQLite row: readFromReader fills the scalar
 * fields, parses list columns into arrays or TypeValue lists through UtilTools, and casts the type
 * column to partner_type. The stat columns each become a float array split on '|'. The ids columns
 * do not all share a separator: skillList uses '|', while passiveIDList and skills use ','. The
 * properties only store and return the fields, so readFromReader must run first for them to carry
 * row data.
 */
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using System.Data;

namespace QUAVIRA
{
    public class info_partner : WWObject, IReadSql
    {
        int id;
        string name;
        string desc;
        /// <summary>
        /// Set by casting the column's integer. A C# enum cast does not check the value, so a
        /// number with no partner_type member is stored without error.
        /// </summary>
        partner_type type;
        string pic;
        int model;
        /// <summary>
        /// Parsed with '|' and '#' as separators and int as the value type.
        /// </summary>
        List<TypeValue>  unlockSilver;
        /// <summary>
        /// skillList is split on '|', but skills and passiveIDList below are split on ','. The
        /// column text must use the separator passed for that column.
        /// </summary>
        int[] skillList;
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
        public string Desc
        {
            get
            {
                return desc;
            }
            set
            {
                desc=value;
            }
        }
        public partner_type Type
        {
            get
            {
                return type;
            }
            set
            {
                type=value;
            }
        }
        public string Pic
        {
            get
            {
                return pic;
            }
            set
            {
                pic=value;
            }
        }
        public int Model
        {
            get
            {
                return model;
            }
            set
            {
                model=value;
            }
        }
        public List<TypeValue>  UnlockSilver
        {
            get
            {
                return unlockSilver;
            }
            set
            {
                unlockSilver=value;
            }
        }
        /// <summary>
        /// Array properties return the stored array itself, and setters store the given array
        /// without copying, so writing an element through either side changes this record.
        /// </summary>
        public int[] SkillList
        {
            get
            {
                return skillList;
            }
            set
            {
                skillList=value;
            }
        }
        /// <summary>
        /// commonSkill and talentSkill are single integer columns, unlike the skill lists.
        /// </summary>
        int commonSkill;
        int talentSkill;
        int[] passiveIDList;
        public int CommonSkill
        {
            get
            {
                return commonSkill;
            }
            set
            {
                commonSkill=value;
            }
        }
        public int TalentSkill
        {
            get
            {
                return talentSkill;
            }
            set
            {
                talentSkill=value;
            }
        }
        public int[] PassiveIDList
        {
            get
            {
                return passiveIDList;
            }
            set
            {
                passiveIDList=value;
            }
        }
        int[] skills;
        public int[] Skills
        {
            get
            {
                return skills;
            }
            set
            {
                skills=value;
            }
        }
        /// <summary>
        /// Each stat array comes from its own column, split on '|' with empty entries removed.
        /// Nothing here checks that the arrays have the same length, so code that indexes two of
        /// them by the same position must not assume they line up.
        /// </summary>
        float[] hP;
        float[] mP;
        float[] physicAtt;
        float[] magicAtt;
        float[] magicDef;
        float[] phycDef;
        float[] speed;
        float[] crit;
        float[] disCrit;
        float[] shoot;
        float[] miss;
        float[] hpAdd;
        float[] skillStop;
        float[] skillDis;
        public float[] HP
        {
            get
            {
                return hP;
            }
            set
            {
                hP=value;
            }
        }
        public float[] MP
        {
            get
            {
                return mP;
            }
            set
            {
                mP=value;
            }
        }
        public float[] PhysicAtt
        {
            get
            {
                return physicAtt;
            }
            set
            {
                physicAtt=value;
            }
        }
        public float[] MagicAtt
        {
            get
            {
                return magicAtt;
            }
            set
            {
                magicAtt=value;
            }
        }
        public float[] MagicDef
        {
            get
            {
                return magicDef;
            }
            set
            {
                magicDef=value;
            }
        }
        public float[] PhycDef
        {
            get
            {
                return phycDef;
            }
            set
            {
                phycDef=value;
            }
        }
        public float[] Speed
        {
            get
            {
                return speed;
            }
            set
            {
                speed=value;
            }
        }
        public float[] Crit
        {
            get
            {
                return crit;
            }
            set
            {
                crit=value;
            }
        }
        public float[] DisCrit
        {
            get
            {
                return disCrit;
            }
            set
            {
                disCrit=value;
            }
        }
        public float[] Shoot
        {
            get
            {
                return shoot;
            }
            set
            {
                shoot=value;
            }
        }
        public float[] Miss
        {
            get
            {
                return miss;
            }
            set
            {
                miss=value;
            }
        }
        public float[] HpAdd
        {
            get
            {
                return hpAdd;
            }
            set
            {
                hpAdd=value;
            }
        }
        public float[] SkillStop
        {
            get
            {
                return skillStop;
            }
            set
            {
                skillStop=value;
            }
        }
        public float[] SkillDis
        {
            get
            {
                return skillDis;
            }
            set
            {
                skillDis=value;
            }
        }

        /// <summary>
        /// Reads one row into this object. Every column named below must exist in the result set,
        /// since GetOrdinal looks each one up by name. A failure partway leaves earlier fields
        /// updated and later ones unchanged.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            id=read.GetInt32(read.GetOrdinal("id"));
            // infoID, which is inherited rather than declared here, gets the same value as id.
            infoID=id;
            name=read.GetString(read.GetOrdinal("name"));
            desc=read.GetString(read.GetOrdinal("desc"));
            // The raw integer is cast with no range check.
            type=(partner_type)read.GetInt32(read.GetOrdinal("type"));
            pic=read.GetString(read.GetOrdinal("pic"));
            model=read.GetInt32(read.GetOrdinal("model"));
            // Unlike the other list columns, this one is parsed into TypeValue pairs instead of a
            // flat array.
            unlockSilver=UtilTools.splitTypeValue<int>(read.GetString(read.GetOrdinal("unlockSilver")),'|','#');
            skillList=UtilTools.splitInts(read.GetString(read.GetOrdinal("skillList")),'|',StringSplitOptions.RemoveEmptyEntries);
            commonSkill=read.GetInt32(read.GetOrdinal("commonSkill"));
            talentSkill=read.GetInt32(read.GetOrdinal("talentSkill"));
            // These two columns use ',' as the separator, not the '|' used by skillList and the
            // stat columns.
            passiveIDList=UtilTools.splitInts(read.GetString(read.GetOrdinal("passiveIDList")),',',StringSplitOptions.RemoveEmptyEntries);
            skills=UtilTools.splitInts(read.GetString(read.GetOrdinal("skills")),',',StringSplitOptions.RemoveEmptyEntries);
            // The column is named HP and MP in upper case, while the fields are hP and mP.
            hP=UtilTools.splitFloats(read.GetString(read.GetOrdinal("HP")),'|',StringSplitOptions.RemoveEmptyEntries);
            mP=UtilTools.splitFloats(read.GetString(read.GetOrdinal("MP")),'|',StringSplitOptions.RemoveEmptyEntries);
            physicAtt=UtilTools.splitFloats(read.GetString(read.GetOrdinal("physicAtt")),'|',StringSplitOptions.RemoveEmptyEntries);
            magicAtt=UtilTools.splitFloats(read.GetString(read.GetOrdinal("magicAtt")),'|',StringSplitOptions.RemoveEmptyEntries);
            magicDef=UtilTools.splitFloats(read.GetString(read.GetOrdinal("magicDef")),'|',StringSplitOptions.RemoveEmptyEntries);
            phycDef=UtilTools.splitFloats(read.GetString(read.GetOrdinal("phycDef")),'|',StringSplitOptions.RemoveEmptyEntries);
            speed=UtilTools.splitFloats(read.GetString(read.GetOrdinal("speed")),'|',StringSplitOptions.RemoveEmptyEntries);
            crit=UtilTools.splitFloats(read.GetString(read.GetOrdinal("crit")),'|',StringSplitOptions.RemoveEmptyEntries);
            disCrit=UtilTools.splitFloats(read.GetString(read.GetOrdinal("disCrit")),'|',StringSplitOptions.RemoveEmptyEntries);
            shoot=UtilTools.splitFloats(read.GetString(read.GetOrdinal("shoot")),'|',StringSplitOptions.RemoveEmptyEntries);
            miss=UtilTools.splitFloats(read.GetString(read.GetOrdinal("miss")),'|',StringSplitOptions.RemoveEmptyEntries);
            hpAdd=UtilTools.splitFloats(read.GetString(read.GetOrdinal("hpAdd")),'|',StringSplitOptions.RemoveEmptyEntries);
            skillStop=UtilTools.splitFloats(read.GetString(read.GetOrdinal("skillStop")),'|',StringSplitOptions.RemoveEmptyEntries);
            skillDis=UtilTools.splitFloats(read.GetString(read.GetOrdinal("skillDis")),'|',StringSplitOptions.RemoveEmptyEntries);
        }
        
    }
}
