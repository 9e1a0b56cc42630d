/*
 * Equipment item type built on PropProto. It adds an advancement target, a required role level,
 * material text, a starting soul id and an auto-swap flag, each with a plain property.
 */
namespace WW
{
	public class info_goods_equip : PropProto, IReadSql
	{
		private int advancedEequipID;	//进阶可转换的物品id
		private int advancedRoleLevel;	//进阶所需的角色等级
		private string advancedMaterial;	//进阶的材料数组，减少角色财富表money
		private int orginEquipSoulID;	//初始器魂的id
		private bool isAutoChange;	//是否默认交换器魂

		public int AdvancedEequipID {
			get {
				return advancedEequipID;
			}
			set {
				advancedEequipID = value;
			}
		}
		public int AdvancedRoleLevel {
			get {
				return advancedRoleLevel;
			}
			set {
				advancedRoleLevel = value;
			}
		}
		public string AdvancedMaterial {
			get {
				return advancedMaterial;
			}
			set {
				advancedMaterial = value;
			}
		}
		public int OrginEquipSoulID {
			get {
				return orginEquipSoulID;
			}
			set {
				orginEquipSoulID = value;
			}
		}
		public bool IsAutoChange {
			get {
				return isAutoChange;
			}
			set {
				isAutoChange = value;
			}
		}

		/// <summary>
		/// Reads no columns, so these five fields are set only through their setters.
		/// </summary>
		public override void readFromReaderExtra(Mono.Data.Sqlite.SqliteDataReader read)
		{	
		}
	}
}
