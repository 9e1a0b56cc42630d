/*
 * Extends the shared attribute row with monster-specific columns. readFromReader lets
 * cq_info_AttributeBase read its own columns first, then reads the name, model, behaviour flags,
 * death sound, model colour text and model scale from the same SQLite row. The properties return
 * the stored values unchanged, and the int flags are not checked against the codes noted beside
 * their fields.
 */
using Mono.Data.Sqlite;
using System.Text;
using UnityEngine;
namespace QUAVIRA
{
    public class cq_info_monsteratt : cq_info_AttributeBase
    {
        private string name;
        private string monsterModle;
        private int monsterType; //=0,野外怪物  =1，宠物
        private int monsterQua; //0，不明，1物理,2魔法
        private int defenceField; //怪物防御领域 =0，不攻击  =1，攻击（直接攻击角色） =2，防御（被攻击后，会迎击）
        private int chase; //是否具有追击能力 =0，无 =1，有
        private int follow; //是否跟随 =0，无 =1，有
        private int useAi; //是否使用ai脚本 =0，无 =1，有
        private string deadMusic;
        /// <summary>
        /// Float scale read with GetFloat; a 0 in the table stays 0, because no fallback value is
        /// applied.
        /// </summary>
        private float modleScale;
        private string modelCor;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string MonsterModle
        {
            get { return monsterModle; }
            set { monsterModle = value; }
        }
        public int MonsterType
        {
            get { return monsterType; }
            set { monsterType = value; }
        }
        public int MonsterQua
        {
            get { return monsterQua; }
            set { monsterQua = value; }
        }
        public int DefenceField
        {
            get { return defenceField; }
            set { defenceField = value; }
        }
        public int Chase
        {
            get { return chase; }
            set { chase = value; }
        }
        public int Follow
        {
            get { return follow; }
            set { follow = value; }
        }
        public int UseAi
        {
            get { return useAi; }
            set { useAi = value; }
        }
        public string DeadMusic
        {
            get { return deadMusic; }
            set { deadMusic = value; }
        }
        public float ModleScale
        {
            get { return modleScale; }
            set { modleScale = value; }
        }
        public string ModelCor
        {
            get { return modelCor; }
            set { modelCor = value; }
        }

        /// <summary>
        /// Calls base.readFromReader first so the inherited columns are filled before the subclass
        /// columns; without that call the base attributes would keep their default values. The last
        /// three columns are written straight to fields, which skips the setters used on the lines
        /// above.
        /// </summary>
        public override void readFromReader(SqliteDataReader read)
        {
            base.readFromReader(read);
            this.Name = read.GetString(read.GetOrdinal("name"));
            this.MonsterModle = read.GetString(read.GetOrdinal("monsterModle"));
            this.MonsterType = read.GetInt32(read.GetOrdinal("monsterType"));
            this.MonsterQua = read.GetInt32(read.GetOrdinal("monsterQua"));
            this.DefenceField = read.GetInt32(read.GetOrdinal("defenceField"));
            this.Chase = read.GetInt32(read.GetOrdinal("chase"));
            this.Follow = read.GetInt32(read.GetOrdinal("follow"));
            this.deadMusic = read.GetString(read.GetOrdinal("deadMusic"));
            this.modelCor = read.GetString(read.GetOrdinal("modelCor"));
            this.modleScale = read.GetFloat(read.GetOrdinal("modleScale"));
        }
    }

}
