/*
 * Plain data holder for one skill use in a fight: ids, channel, damage, speed, owner, a target
 * point and a nested Data_fightObjSkillTarget, each behind a get/set property with no checks.
 */
using UnityEngine;

namespace WW{
	public class Data_fightObjSkill:WWObject
	{

		int id;
		int channel;
		int dropHPTime;
		int fightObjectTypeInt;
		int hurt;
		int moveSpeed;
		string own;
		Vector2 point;
		int skillInfoId;
		int targetId;
		int targetType;
		Data_fightObjSkillTarget target;

		public int Channel {
			get {
				return this.channel;
			}
			set {
				channel = value;
			}
		}

		public int DropHPTime {
			get {
				return this.dropHPTime;
			}
			set {
				dropHPTime = value;
			}
		}

		public int FightObjectTypeInt {
			get {
				return this.fightObjectTypeInt;
			}
			set {
				fightObjectTypeInt = value;
			}
		}

		public int Hurt {
			get {
				return this.hurt;
			}
			set {
				hurt = value;
			}
		}

		public int MoveSpeed {
			get {
				return this.moveSpeed;
			}
			set {
				moveSpeed = value;
			}
		}

		public string Own {
			get {
				return this.own;
			}
			set {
				own = value;
			}
		}

		/// <summary>
		/// The backing field is a Vector2, so the z of an assigned Vector3 is dropped and reads
		/// return z as 0.
		/// </summary>
		public Vector3 Point {
			get {
				return this.point;
			}
			set {
				point = value;
			}
		}

		public int SkillInfoId {
			get {
				return this.skillInfoId;
			}
			set {
				skillInfoId = value;
			}
		}

		public int TargetId {
			get {
				return this.targetId;
			}
			set {
				targetId = value;
			}
		}

		public int TargetType {
			get {
				return this.targetType;
			}
			set {
				targetType = value;
			}
		}

		public Data_fightObjSkillTarget Target {
			get {
				return this.target;
			}
			set {
				target = value;
			}
		}

		public int Id {
			get {
				return this.id;
			}
			set {
				id = value;
			}
		}
	}
}
