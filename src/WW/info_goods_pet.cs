/*
 * Pet item type built on PropProto that carries a pet's base stat bonuses, five attribute
 * coefficients and five talents. It also holds talent and growth scaling, a skill list and a
 * shared skill, each with a plain get/set property. The overridden readFromReaderExtra fills 26 of
 * these values from columns with matching names. The scale and skill values stay as raw strings,
 * talentAdd, growth and growthAdd are read as doubles, and every other value is read as an int.
 */
namespace WW
{
	public class info_goods_pet : PropProto, IReadSql
	{
		private int id;	//编号
		/// <summary>
		/// Plain id number read from countInfoId; this class does not look it up in any other
		/// table.
		/// </summary>
		private int countInfoId;	//编队信息id
		private int hP;	//生命加成
		private int mP;	//魔法加成
		private int physicAtt;	//物理攻击加成
		private int magicAtt;	//魔法攻击加成
		private int phycDef;	//物理防御加成
		private int magicDef;	//魔法防御加成
		private int speed;	//速度加成
		private int crit;	//暴击几率加成
		/// <summary>
		/// The five coefficient fields from here to minJieUp are stored as ints, exactly as read,
		/// with no scaling applied here.
		/// </summary>
		private int tiLiUp;	//体力系数影响
		private int faLiUp;	//法力系数影响
		private int liLiangUp;	//力量系数影响
		private int naLiUp;	//耐力系数影响		
		private int minJieUp;	//敏捷系数影响
		/// <summary>
		/// The talent values are ints, while the talentAdd bonus below is a double.
		/// </summary>
		private int hPTalent;	//生命天赋
		private int mPTalent;	//魔法天赋
		private int attTalent;	//攻击天赋
		private int defTalent;	//防御天赋
		private int speedTalent;	//速度天赋
		/// <summary>
		/// Kept as raw text; this class does not split it into parts.
		/// </summary>
		private string talentScale;	//天赋比例
		private double talentAdd;	//生命天赋加成
		private double growth;	//成长值
		private string growthScale;	//成长值比例
		private double growthAdd;	//成长值比例加成
		/// <summary>
		/// Raw skill list text, left unparsed by this class.
		/// </summary>
		private string skillList;	//技能列表
		private int commonSkill;	//宠物共生技能
		
		public int Id {
			get {
				return id;
			}
			set {
				id = value;
			}
		}
		public int CountInfoId {
			get {
				return countInfoId;
			}
			set {
				countInfoId = value;
			}
		}
		public int HP {
			get {
				return hP;
			}
			set {
				hP = value;
			}
		}
		public int MP {
			get {
				return mP;
			}
			set {
				mP = value;
			}
		}
		public int PhysicAtt {
			get {
				return physicAtt;
			}
			set {
				physicAtt = value;
			}
		}
		public int MagicAtt {
			get {
				return magicAtt;
			}
			set {
				magicAtt = value;
			}
		}
		public int PhycDef {
			get {
				return phycDef;
			}
			set {
				phycDef = value;
			}
		}
		public int MagicDef {
			get {
				return magicDef;
			}
			set {
				magicDef = value;
			}
		}
		public int Speed {
			get {
				return speed;
			}
			set {
				speed = value;
			}
		}
		public int Crit {
			get {
				return crit;
			}
			set {
				crit = value;
			}
		}
		public int TiLiUp {
			get {
				return tiLiUp;
			}
			set {
				tiLiUp = value;
			}
		}
		public int FaLiUp {
			get {
				return faLiUp;
			}
			set {
				faLiUp = value;
			}
		}
		public int LiLiangUp {
			get {
				return liLiangUp;
			}
			set {
				liLiangUp = value;
			}
		}
		public int NaLiUp {
			get {
				return naLiUp;
			}
			set {
				naLiUp = value;
			}
		}
		public int MinJieUp {
			get {
				return minJieUp;
			}
			set {
				minJieUp = value;
			}
		}
		public int HPTalent {
			get {
				return hPTalent;
			}
			set {
				hPTalent = value;
			}
		}
		public int MPTalent {
			get {
				return mPTalent;
			}
			set {
				mPTalent = value;
			}
		}
		public int AttTalent {
			get {
				return attTalent;
			}
			set {
				attTalent = value;
			}
		}
		public int DefTalent {
			get {
				return defTalent;
			}
			set {
				defTalent = value;
			}
		}
		public int SpeedTalent {
			get {
				return speedTalent;
			}
			set {
				speedTalent = value;
			}
		}
		public string TalentScale {
			get {
				return talentScale;
			}
			set {
				talentScale = value;
			}
		}
		public double TalentAdd {
			get {
				return talentAdd;
			}
			set {
				talentAdd = value;
			}
		}
		public double Growth {
			get {
				return growth;
			}
			set {
				growth = value;
			}
		}
		public string GrowthScale {
			get {
				return growthScale;
			}
			set {
				growthScale = value;
			}
		}
		public double GrowthAdd {
			get {
				return growthAdd;
			}
			set {
				growthAdd = value;
			}
		}
		public string SkillList {
			get {
				return skillList;
			}
			set {
				skillList = value;
			}
		}
		public int CommonSkill {
			get {
				return commonSkill;
			}
			set {
				commonSkill = value;
			}
		}

		/// <summary>
		/// Reads each column by name, so column order in the table does not matter.
		/// </summary>
		public override void readFromReaderExtra(Mono.Data.Sqlite.SqliteDataReader read)
		{
			countInfoId = read.GetInt32(read.GetOrdinal ("countInfoId"));
			// Some lines assign through properties such as HP, and others write fields such as
			// physicAtt; because every setter only assigns, both forms store the same value.
			HP = read.GetInt32(read.GetOrdinal ("HP"));
			MP = read.GetInt32(read.GetOrdinal ("MP"));
			physicAtt = read.GetInt32(read.GetOrdinal ("physicAtt"));
			magicAtt = read.GetInt32(read.GetOrdinal ("magicAtt"));
			phycDef = read.GetInt32(read.GetOrdinal ("phycDef"));
			magicDef = read.GetInt32(read.GetOrdinal ("magicDef"));
			speed = read.GetInt32(read.GetOrdinal ("speed"));
			crit = read.GetInt32(read.GetOrdinal ("crit"));
			tiLiUp = read.GetInt32(read.GetOrdinal ("tiLiUp"));
			faLiUp = read.GetInt32(read.GetOrdinal ("faLiUp"));
			liLiangUp = read.GetInt32(read.GetOrdinal ("liLiangUp"));
			naLiUp = read.GetInt32(read.GetOrdinal ("naLiUp"));
			minJieUp = read.GetInt32(read.GetOrdinal ("minJieUp"));
			HPTalent = read.GetInt32(read.GetOrdinal ("HPTalent"));
			MPTalent = read.GetInt32(read.GetOrdinal ("MPTalent"));
			attTalent = read.GetInt32(read.GetOrdinal ("attTalent"));
			defTalent = read.GetInt32(read.GetOrdinal ("defTalent"));
			speedTalent = read.GetInt32(read.GetOrdinal ("speedTalent"));
			// talentScale and growthScale are read with GetString, so the text is stored exactly
			// as it appears in the table.
			talentScale = read.GetString(read.GetOrdinal ("talentScale"));
			// The three double columns use GetDouble, so a fractional bonus such as 0.5 keeps its
			// fraction.
			talentAdd = read.GetDouble(read.GetOrdinal ("talentAdd"));
			growth = read.GetDouble(read.GetOrdinal ("growth"));
			growthScale = read.GetString(read.GetOrdinal ("growthScale"));
			growthAdd = read.GetDouble(read.GetOrdinal ("growthAdd"));
			skillList = read.GetString(read.GetOrdinal ("skillList"));
			// commonSkill is the last column read; adding a column means adding a field, a
			// property and a line here.
			commonSkill = read.GetInt32(read.GetOrdinal ("commonSkill"));
		}
	}
}
