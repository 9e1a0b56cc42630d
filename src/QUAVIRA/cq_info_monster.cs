/*
 * Holds one monster stat row read from SQLite. readFromReader fetches each column by name and
 * stores it through the matching property setter, and the properties return the stored name and
 * ints unchanged. Every stat is a plain int with no range checks, derived values or parsing, so
 * callers see exactly what the table holds. This reader takes no id column and does not assign
 * InfoID.
 */
using Mono.Data.Sqlite;
using System.Text;
using UnityEngine;
namespace QUAVIRA
{
    public class cq_info_monster : WWObject, IReadSql
    {
        private string name;
        private int race;
        private int raceImg;
        private int appr;
        private int lvl;
        private int undead;
        private int coolEye;
        private int exp;
        private int hP;
        private int mP;
        private int aC;
        private int mAC;
        /// <summary>
        /// dc and dCMAX are separate columns; nothing here relates them or checks one against the
        /// other, so a row may hold any pair of values.
        /// </summary>
        private int dc;
        private int dCMAX;
        private int mC;
        private int sC;
        private int sPEED;
        private int hIT;
        private int wALK_SPD;
        private int walkStep;
        private int walkWait;
        /// <summary>
        /// SPEED, WALK_SPD and ATTACK_SPD are three distinct columns; each is copied into its own
        /// field with no conversion between them.
        /// </summary>
        private int aTTACK_SPD;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public int Race
        {
            get { return race; }
            set { race = value; }
        }
        public int RaceImg
        {
            get { return raceImg; }
            set { raceImg = value; }
        }
        public int Appr
        {
            get { return appr; }
            set { appr = value; }
        }
        public int Lvl
        {
            get { return lvl; }
            set { lvl = value; }
        }
        public int Undead
        {
            get { return undead; }
            set { undead = value; }
        }
        public int CoolEye
        {
            get { return coolEye; }
            set { coolEye = value; }
        }
        public int Exp
        {
            get { return exp; }
            set { exp = value; }
        }
        public int HP
        {
            get { return hP; }
            set { hP = value; }
        }
        public int MP
        {
            get { return mP; }
            set { mP = value; }
        }
        public int AC
        {
            get { return aC; }
            set { aC = value; }
        }
        public int MAC
        {
            get { return mAC; }
            set { mAC = value; }
        }
        public int Dc
        {
            get { return dc; }
            set { dc = value; }
        }
        public int DCMAX
        {
            get { return dCMAX; }
            set { dCMAX = value; }
        }
        public int MC
        {
            get { return mC; }
            set { mC = value; }
        }
        public int SC
        {
            get { return sC; }
            set { sC = value; }
        }
        public int SPEED
        {
            get { return sPEED; }
            set { sPEED = value; }
        }
        public int HIT
        {
            get { return hIT; }
            set { hIT = value; }
        }
        public int WALK_SPD
        {
            get { return wALK_SPD; }
            set { wALK_SPD = value; }
        }
        public int WalkStep
        {
            get { return walkStep; }
            set { walkStep = value; }
        }
        public int WalkWait
        {
            get { return walkWait; }
            set { walkWait = value; }
        }
        public int ATTACK_SPD
        {
            get { return aTTACK_SPD; }
            set { aTTACK_SPD = value; }
        }

        /// <summary>
        /// Each assignment goes through the public setter rather than the field, so any logic later
        /// added to a setter also runs while loading. Column names are looked up as written here,
        /// for example 'WALK_SPD' and 'ATTACK_SPD', and GetOrdinal fails when a name is absent from
        /// the result set.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            // Name is read with GetString and every other column with GetInt32, so the query has
            // to return text for the first and integers for the rest.
            this.Name = read.GetString(read.GetOrdinal("Name"));
            this.Race = read.GetInt32(read.GetOrdinal("Race"));
            this.RaceImg = read.GetInt32(read.GetOrdinal("RaceImg"));
            this.Appr = read.GetInt32(read.GetOrdinal("Appr"));
            this.Lvl = read.GetInt32(read.GetOrdinal("Lvl"));
            this.Undead = read.GetInt32(read.GetOrdinal("Undead"));
            this.CoolEye = read.GetInt32(read.GetOrdinal("CoolEye"));
            this.Exp = read.GetInt32(read.GetOrdinal("Exp"));
            // HP and MP are stored as read, with no clamping to a minimum or maximum.
            this.HP = read.GetInt32(read.GetOrdinal("HP"));
            this.MP = read.GetInt32(read.GetOrdinal("MP"));
            this.AC = read.GetInt32(read.GetOrdinal("AC"));
            this.MAC = read.GetInt32(read.GetOrdinal("MAC"));
            this.Dc = read.GetInt32(read.GetOrdinal("Dc"));
            this.DCMAX = read.GetInt32(read.GetOrdinal("DCMAX"));
            this.MC = read.GetInt32(read.GetOrdinal("MC"));
            this.SC = read.GetInt32(read.GetOrdinal("SC"));
            this.SPEED = read.GetInt32(read.GetOrdinal("SPEED"));
            this.HIT = read.GetInt32(read.GetOrdinal("HIT"));
            this.WALK_SPD = read.GetInt32(read.GetOrdinal("WALK_SPD"));
            this.WalkStep = read.GetInt32(read.GetOrdinal("WalkStep"));
            this.ATTACK_SPD = read.GetInt32(read.GetOrdinal("ATTACK_SPD"));
        }
    }

}
