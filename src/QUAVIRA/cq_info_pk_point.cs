/*
 * Holds one row of PK-point settings read from SQLite. readFromReader copies the id into InfoID
 * and reads twelve more integer columns through the matching setters. The properties simply return
 * those ints: no thresholds are compared, no drop chance is computed and no order among the
 * yellow, red and maximum values is enforced here.
 */
using Mono.Data.Sqlite;
using UnityEngine;
namespace QUAVIRA
{
    public class cq_info_pk_point : WWObject, IReadSql
    { 
        private int id;
        private int killerPkPoint;
        private int pkPointDecrease;
        private int maxPkPoint;
        /// <summary>
        /// yellowPkPoint, redPkPoint and maxPkPoint are independent columns; a row where the yellow
        /// value exceeds the red one still loads without complaint.
        /// </summary>
        private int yellowPkPoint;
        private int redPkPoint;
        /// <summary>
        /// Six drop fields, a plain and a bag variant for each of white, yellow and red, all stored
        /// as whole numbers with no unit conversion.
        /// </summary>
        private int whiteDrop;
        private int whiteBagDrop;
        private int yellowDrop;
        private int yellowBagDrop;
        private int redDrop;
        private int redBagDrop;
        private int grayClearTime;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public int KillerPkPoint
        {
            get { return killerPkPoint; }
            set { killerPkPoint = value; }
        }
        public int PkPointDecrease
        {
            get { return pkPointDecrease; }
            set { pkPointDecrease = value; }
        }
        public int MaxPkPoint
        {
            get { return maxPkPoint; }
            set { maxPkPoint = value; }
        }
        public int YellowPkPoint
        {
            get { return yellowPkPoint; }
            set { yellowPkPoint = value; }
        }
        public int RedPkPoint
        {
            get { return redPkPoint; }
            set { redPkPoint = value; }
        }
        public int WhiteDrop
        {
            get { return whiteDrop; }
            set { whiteDrop = value; }
        }
        public int WhiteBagDrop
        {
            get { return whiteBagDrop; }
            set { whiteBagDrop = value; }
        }
        public int YellowDrop
        {
            get { return yellowDrop; }
            set { yellowDrop = value; }
        }
        public int YellowBagDrop
        {
            get { return yellowBagDrop; }
            set { yellowBagDrop = value; }
        }
        public int RedDrop
        {
            get { return redDrop; }
            set { redDrop = value; }
        }
        public int RedBagDrop
        {
            get { return redBagDrop; }
            set { redBagDrop = value; }
        }
        public int GrayClearTime
        {
            get { return grayClearTime; }
            set { grayClearTime = value; }
        }

        /// <summary>
        /// All columns are fetched by name with GetInt32, so each must hold an integer that fits in
        /// 32 bits. Going through the setters means any logic later added to them also runs during
        /// load.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            this.Id = read.GetInt32(read.GetOrdinal("id"));
            this.InfoID = Id;
            this.KillerPkPoint = read.GetInt32(read.GetOrdinal("killerPkPoint"));
            this.PkPointDecrease = read.GetInt32(read.GetOrdinal("pkPointDecrease"));
            this.MaxPkPoint = read.GetInt32(read.GetOrdinal("maxPkPoint"));
            this.YellowPkPoint = read.GetInt32(read.GetOrdinal("yellowPkPoint"));
            this.RedPkPoint = read.GetInt32(read.GetOrdinal("redPkPoint"));
            this.WhiteDrop = read.GetInt32(read.GetOrdinal("whiteDrop"));
            this.WhiteBagDrop = read.GetInt32(read.GetOrdinal("whiteBagDrop"));
            this.YellowDrop = read.GetInt32(read.GetOrdinal("yellowDrop"));
            this.YellowBagDrop = read.GetInt32(read.GetOrdinal("yellowBagDrop"));
            this.RedDrop = read.GetInt32(read.GetOrdinal("redDrop"));
            this.RedBagDrop = read.GetInt32(read.GetOrdinal("redBagDrop"));
            // grayClearTime is stored exactly as read; this class does not decide its unit or
            // interpret it.
            this.GrayClearTime = read.GetInt32(read.GetOrdinal("grayClearTime"));
        }
    }

}
