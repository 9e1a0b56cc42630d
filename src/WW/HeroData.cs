/*
 * Stores one hero's id, level and IsTheBattle value as integers; both constructors leave
 * IsTheBattle at zero until it is set.
 */
using UnityEngine;

namespace WW
{
	public class heroData
	{
	
		private int id;
		private int level;
		private int isTheBattle;
	
		public heroData(){}
	
		public heroData(int id, int level){
			this.Id = id;
			this.Level = level;
		}
		public int Id {
			get {
				return id;
			}
			set {
				id = value;
			}
		}
	
		public int Level {
			get {
				return level;
			}
			set {
				level = value;
			}
		}
	
		public int IsTheBattle {
			get {
				return isTheBattle;
			}
			set {
				isTheBattle = value;
			}
		}
	}
}
