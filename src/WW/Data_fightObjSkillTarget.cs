/*
 * Plain data holder for a skill target: an id, a point and an integer skill type, each behind an
 * unchecked get/set property.
 */
using UnityEngine;

namespace WW{
	public class Data_fightObjSkillTarget:WWObject
	{
		private int id;
		private Vector3 point ;
		private int skillTypeInt;

		public int Id {
			get {
				return this.id;
			}
			set {
				id = value;
			}
		}

		public Vector3 Point {
			get {
				return this.point;
			}
			set {
				point = value;
			}
		}

		public int SkillTypeInt {
			get {
				return this.skillTypeInt;
			}
			set {
				skillTypeInt = value;
			}
		}
	}
}
