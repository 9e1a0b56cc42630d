/*
 * Holds one skill configuration row, loaded from the current row of an open SQLite reader. The row
 * covers targeting, projectile, animation names and timings, damage values and naming data.
 * readFromReader fills most values through the property setters and a few raw fields directly. The
 * properties without setters (AttDistance, Position, MagicDistance, TriggerTime and Duration) can
 * therefore only return what was loaded. Several of these getters convert on every access, parsing
 * text into a float or a Vector3 or dividing a stored number by 1000, so repeated reads repeat the
 * work, and those raw forms are never exposed.
 */
using System;
using UnityEngine;
using Mono.Data.Sqlite;
using System.Text;
namespace WW
{
	/// <summary>
	/// Column values arrive as int, float or string according to the reader call used for each; the
	/// only unit change in this class is the division by 1000 in TriggerTime and Duration.
	/// </summary>
	public class cq_info_magicatt : WWObject,IReadSql
	{
		//魔法编号
		private int id;
		//魔法对象等级数
		private int maxLv;
		//魔法职业:1法师；2刺客；3剑士；4弓手；5牧师；6战士
		private int profession;
		//魔法类型:1法师魔法；2刺客魔法；3剑士魔法；4弓手魔法；5牧师魔法；6战士魔法
		private int type;
		//攻击范围
		private string attDistance;
		//飞行物:1 无；2 飞行物攻击 ；3碰撞；4定点
		private int aminitonType;
		//飞弹速度
		private int aminitonSpeed;
		//效果作用目标:1自己；2目标
		private int effectTarget;
		//效果作用对象:1敌人；2 同伴
		private int effectObject;
		//效果类型
		private int effectType;
		//魔法判定
		private string effectScale;
		//魔法影响数量
		private int effectNum;
		//默认伤害类型
		private int hurtType;
		//消耗HP
		private int hpCost;
		//伤害数值类型
		private int damageType;
		//BUFF效果加成
		private int buffEffects;
		//自身动画
		private string selfAnimation;
		//飞弹动画
		private string contrailAnimation;
		//作用范围
		private string radius;
		//战斗状态目标动画
		private string targetAnimation;
		//目标动画时间
		private int targetAnimationTime;
		//飞弹命中目标动画
		private string hitAnimation;
		//飞行物出现位置
		private string position;
		//飞行物持续时间
		private int contrailDelayTime;
		//飞行物运动速度
		private int contrailSpeed;
		//攻击动作
		private string attackAction;
		//攻击动画速度
		private int attackTime;
		//添加携带动画
		private int isAddModel;
		//自身动画在移动之后播放
		private int isSelfAnimationBeforeRun;
		//播放编号为2动画的时间同被击动画s
		private int objAnimatonWithAttack;
		//飞行物碰撞到目标之后去掉伤害效果时间(S)
		private int dropHPTime;
		//飞行物碰撞到目标之后是否消失
		private int isDelete;
		//自身动画播放时间(S)
		private int selfAnimationTime;
		//备注描述
		private int descId;
		//技能名称id
		private string showNameId;
		//技能名字
		private string skillNameposition;
		//衰减
		private float damageDegression;
		//技能名称偏移
		private int skillNameSize;
		//飞行物攻击颜色
		private string hitColor;
		//魔法作用时间
		private float triggerTime;
		//魔法持续时间
		private float duration;
		//影响范围
		private float magicDistance;
		//技能图标
		private string skillPic;
		//技能个性名称
		private string nameImage;
		//技能描述
		private string skillDesc;

		/// <summary>
		/// Every property here that has both get and set is a plain pass-through to its field, with
		/// no validation or conversion.
		/// </summary>
		public int Id
		{
			set { this.id = value; }
			get { return this.id; }
		}

		public int MaxLv
		{
			set { this.maxLv = value; }
			get { return this.maxLv; }
		}

		public int Profession
		{
			set { this.profession = value; }
			get { return this.profession; }
		}

		public int Type
		{
			set { this.type = value; }
			get { return this.type; }
		}
		//攻击范围
		public float AttDistance
		{
			get
			{
				// Parses the stored text on every call with Convert.ToSingle, which follows the
				// current culture. For example, "2.5" gives 2.5 where the decimal mark is a dot, a
				// null string gives 0, and text that is not a number throws FormatException.
				return Convert.ToSingle(attDistance);
			}
		}
		/// <summary>  
		///飞行物
		/// </summary>
		public int AminitonType
		{
			set { this.aminitonType = value; }
			get { return this.aminitonType; }
		}

		public int AminitonSpeed
		{
			set { this.aminitonSpeed = value; }
			get { return this.aminitonSpeed; }
		}

		public int EffectTarget
		{
			set { this.effectTarget = value; }
			get { return this.effectTarget; }
		}

		public int EffectObject
		{
			set { this.effectObject = value; }
			get { return this.effectObject; }
		}

		public int EffectType
		{
			set { this.effectType = value; }
			get { return this.effectType; }
		}

		public string EffectScale
		{
			set { this.effectScale = value; }
			get { return this.effectScale; }
		}

		public int EffectNum
		{
			set { this.effectNum = value; }
			get { return this.effectNum; }
		}

		public int HurtType
		{
			set { this.hurtType = value; }
			get { return this.hurtType; }
		}

		public int HpCost
		{
			set { this.hpCost = value; }
			get { return this.hpCost; }
		}

		public int DamageType
		{
			set { this.damageType = value; }
			get { return this.damageType; }
		}

		public int BuffEffects
		{
			set { this.buffEffects = value; }
			get { return this.buffEffects; }
		}

		public string SelfAnimation
		{
			set { this.selfAnimation = value; }
			get { return this.selfAnimation; }
		}

		public string ContrailAnimation
		{
			set { this.contrailAnimation = value; }
			get { return this.contrailAnimation; }
		}

		public string Radius
		{
			set { this.radius = value; }
			get { return this.radius; }
		}

		public string TargetAnimation
		{
			set { this.targetAnimation = value; }
			get { return this.targetAnimation; }
		}

		public int TargetAnimationTime
		{
			set { this.targetAnimationTime = value; }
			get { return this.targetAnimationTime; }
		}

		public string HitAnimation
		{
			set { this.hitAnimation = value; }
			get { return this.hitAnimation; }
		}
		//飞行物位置
		public Vector3 Position
		{
			get
			{
				// Passes the stored text to UtilTools.splitVector3Ver with '|' as the separator
				// and RemoveEmptyEntries, building a new Vector3 on each get. With string.Split,
				// those settings turn "1||2|3" into the three parts 1, 2 and 3.
				return UtilTools.splitVector3Ver(this.position, '|', StringSplitOptions.RemoveEmptyEntries);
			}
		}

		public int ContrailDelayTime
		{
			set { this.contrailDelayTime = value; }
			get { return this.contrailDelayTime; }
		}

		public int ContrailSpeed
		{
			set { this.contrailSpeed = value; }
			get { return this.contrailSpeed; }
		}

		public string AttackAction
		{
			set { this.attackAction = value; }
			get { return this.attackAction; }
		}

		public int AttackTime
		{
			set { this.attackTime = value; }
			get { return this.attackTime; }
		}

		public int IsAddModel
		{
			set { this.isAddModel = value; }
			get { return this.isAddModel; }
		}

		public int IsSelfAnimationBeforeRun
		{
			set { this.isSelfAnimationBeforeRun = value; }
			get { return this.isSelfAnimationBeforeRun; }
		}

		public int ObjAnimatonWithAttack
		{
			set { this.objAnimatonWithAttack = value; }
			get { return this.objAnimatonWithAttack; }
		}

		public int DropHPTime
		{
			set { this.dropHPTime = value; }
			get { return this.dropHPTime; }
		}

		public int IsDelete
		{
			set { this.isDelete = value; }
			get { return this.isDelete; }
		}

		public int SelfAnimationTime
		{
			set { this.selfAnimationTime = value; }
			get { return this.selfAnimationTime; }
		}

		public int DescId
		{
			set { this.descId = value; }
			get { return this.descId; }
		}

		public string ShowNameId
		{
			set { this.showNameId = value; }
			get { return this.showNameId; }
		}

		public string SkillNameposition
		{
			set { this.skillNameposition = value; }
			get { return this.skillNameposition; }
		}

		public int SkillNameSize
		{
			set { this.skillNameSize = value; }
			get { return this.skillNameSize; }
		}

		public string HitColor
		{
			set { this.hitColor = value; }
			get { return this.hitColor; }
		}

		public string SkillPic
		{
			set { this.skillPic = value; }
			get { return this.skillPic; }
		}


		public float DamageDegression
		{
			set { this.damageDegression = value; }
			get { return this.damageDegression; }
		}

		public string NameImage
		{
			set { this.nameImage = value; }
			get { return this.nameImage; }
		}

		public float MagicDistance
		{
			get
			{
				// Unlike TriggerTime and Duration, this getter applies no scaling; it returns the
				// float read from the magicDistance column as is.
				return magicDistance;
			}
		}

		public float TriggerTime
		{
			get
			{
				// Divides the stored number by 1000 on each read, so a column value of 1500 gives
				// 1.5. Float division keeps the fraction, so 250 gives 0.25.
				return triggerTime / 1000;
			}
		}

		public float Duration
		{
			get
			{
				// Uses the same scaling as TriggerTime: a stored 3000 comes back as 3.
				return duration / 1000;
			}
		}

		public string SkillDesc
		{
			set { this.skillDesc = value; }
			get { return this.skillDesc; }
		}
		/// <summary>
		/// Needs the reader on a row and every named column present, since each is found by name
		/// through GetOrdinal. Values go through a setter where one exists. attDistance, position,
		/// triggerTime, magicDistance and duration have no setter and are written straight to their
		/// fields.
		/// </summary>
		public void readFromReader (SqliteDataReader read)
		{
			id= read.GetInt32(read.GetOrdinal("id"));
			// InfoID is the property inherited from WWObject and receives the same value as id.
			InfoID = id;
			MaxLv = read.GetInt32(read.GetOrdinal("maxLv"));
			Profession = read.GetInt32(read.GetOrdinal("profession"));
			Type = read.GetInt32(read.GetOrdinal("profession"));
			// attDistance is kept as text and parsed only when AttDistance is read, so a value
			// that is not a number causes an error at that read rather than during loading.
			attDistance = read.GetString(read.GetOrdinal("attDistance"));
			AminitonType = read.GetInt32(read.GetOrdinal("aminitonType"));
			AminitonSpeed = read.GetInt32(read.GetOrdinal("aminitonSpeed"));
			EffectTarget = read.GetInt32(read.GetOrdinal("effectTarget"));
			EffectObject = read.GetInt32(read.GetOrdinal("effectObject"));
			EffectType = read.GetInt32(read.GetOrdinal("effectType"));
			EffectScale = read.GetString(read.GetOrdinal("effectScale"));
			EffectNum = read.GetInt32(read.GetOrdinal("effectNum"));
			HurtType = read.GetInt32(read.GetOrdinal("hurtType"));
			HpCost = read.GetInt32(read.GetOrdinal("hpCost"));
			DamageType = read.GetInt32(read.GetOrdinal("damageType"));
			// selfAnimation and contrailAnimation are assigned to their fields directly; their
			// setters do the same plain assignment, so the result is identical.
			selfAnimation = read.GetString(read.GetOrdinal("selfAnimation"));
			contrailAnimation = read.GetString(read.GetOrdinal("contrailAnimation"));
			Radius = read.GetString(read.GetOrdinal("radius"));
			TargetAnimation = read.GetString(read.GetOrdinal("targetAnimation"));
			TargetAnimationTime = read.GetInt32(read.GetOrdinal("targetAnimationTime"));
			HitAnimation = read.GetString(read.GetOrdinal("hitAnimation"));
			// position stays as raw text here, for Position to split each time it is read.
			position = read.GetString(read.GetOrdinal("position"));
			ContrailDelayTime = read.GetInt32(read.GetOrdinal("contrailDelayTime"));
			ContrailSpeed = read.GetInt32(read.GetOrdinal("contrailSpeed"));
			AttackAction = read.GetString(read.GetOrdinal("attackAction"));
			AttackTime = read.GetInt32(read.GetOrdinal("attackTime"));
			IsAddModel = read.GetInt32(read.GetOrdinal("isAddModel"));
			IsSelfAnimationBeforeRun = read.GetInt32(read.GetOrdinal("isSelfAnimationBeforeRun"));
			ObjAnimatonWithAttack = read.GetInt32(read.GetOrdinal("objAnimatonWithAttack"));
			DropHPTime = read.GetInt32(read.GetOrdinal("dropHPTime"));
			IsDelete = read.GetInt32(read.GetOrdinal("isDelete"));
			SelfAnimationTime = read.GetInt32(read.GetOrdinal("selfAnimationTime"));
			DescId = read.GetInt32(read.GetOrdinal("descId"));
			ShowNameId = read.GetString(read.GetOrdinal("showNameId"));
			SkillNameposition = read.GetString(read.GetOrdinal("skillNameposition"));
			SkillNameSize = read.GetInt32(read.GetOrdinal("skillNameSize"));
			HitColor = read.GetString(read.GetOrdinal("hitColor"));
			// triggerTime and duration are stored unscaled; the division by 1000 happens only in
			// their getters.
			triggerTime = read.GetFloat(read.GetOrdinal("triggerTime"));
			magicDistance = read.GetFloat(read.GetOrdinal("magicDistance"));
			duration = read.GetFloat(read.GetOrdinal("duration"));
			SkillPic = read.GetString(read.GetOrdinal("skillPic"));
            // skillDesc and nameImage also skip their setters, which would have made the same
            // assignment.
            skillDesc = read.GetString(read.GetOrdinal("skillDesc"));
			nameImage = read.GetString(read.GetOrdinal("nameImage"));
		}
	}
}
