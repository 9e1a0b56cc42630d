/*
 * Holds the two sides of a fight, own units and enemy units, along with a fight id and an
 * already-randomized flag. Both lists start empty. addSelfUnit and addEnemyUnit append to
 * whichever list is currently assigned, duplicates included, and the list setters replace the
 * lists outright.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

namespace WW
{
	//startfight时候得到的数据
	public class FightUserData
	{
		//已经换位完成
		private bool isAlreadyRandom = false;
		public bool IsAlreadyRandom {
			get{return this.isAlreadyRandom;}
			set{ this.isAlreadyRandom = value;}
		}

		private List<FightUnit> selfUnits = new List<FightUnit>();
		private List<FightUnit> enemyUnits = new List<FightUnit>();
		private int fightID = 0;
		public int FightID {
			get{return this.fightID;}
			set{ this.fightID = value;}
		}

		public List<FightUnit> SelfUnits {
			get{return this.selfUnits;}
			set{ this.selfUnits = value;}
		}

		public List<FightUnit> EnemyUnits {
			get{return this.enemyUnits;}
			set{ this.enemyUnits = value;}
		}

		public void addEnemyUnit(FightUnit unit){
			enemyUnits.Add (unit);
		}

		public void addSelfUnit(FightUnit unit){
			selfUnits.Add (unit);
		}
		
	}
}
