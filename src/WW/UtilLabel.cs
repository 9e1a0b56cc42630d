/*
 * Supplies display text for the UI. A static constructor fills allData with system_title entries
 * (id, key, text, font size) through addUILabel1. The getters look up a key and either return its
 * text or copy text and font size onto an NGUI UILabel, optionally after replacing a placeholder.
 * Separate methods map ATTRIBUTE values to display words and pick battle-button and attribute
 * captions from fixed arrays by index.
 */
using System;
using System.Collections.Generic;


namespace WW
{
	public class UtilLabel
	{
		/// <summary>
		/// Keyed by the label key; addUILabel1 fills it once, when the class is first used.
		/// </summary>
		private static Dictionary<string, system_title> allData =new Dictionary<string, system_title> ();

		/// <summary>
		/// The runtime runs this once, before the first use of any static member, so allData is
		/// full before any lookup. Because addUILabel1 is public, a second call would add the same
		/// keys again and throw.
		/// </summary>
		static UtilLabel ()
		{
			addUILabel1 ();
		}

		//=========================默认使用的方法，通用的方法=================
		public static void getUILabelByUIText (UILabel itUILabel, string labelText)
		{
			// Indexing the dictionary throws KeyNotFoundException for an unknown key; there is no
			// fallback text.
			system_title  itsystem_title= allData [labelText];
			itUILabel.text = itsystem_title.Desc;
			itUILabel.fontSize = itsystem_title.FontSize;
		}
		public static string get_UIText (string labelText)
		{
			// Same lookup as above but returns only the text; a missing key also throws
			// KeyNotFoundException.
			string itLabelContent = allData [labelText].Desc;
			return itLabelContent;
		}


		//=========================特殊的方法=================

		//动态替换文字，比如把 各自的数量 替换动态的数字
		public static void  getUILabelByUIText_replace(UILabel itUILabel,string labelText,string placeholder,string replace_coutent)
		{
			system_title  itsystem_title= allData [labelText];

			// The replacement works on the stored Desc, not on the label's current text.
			string itLabelContent  = itsystem_title.Desc;
			// Replace swaps every occurrence of the placeholder in the stored Desc: a Desc of
			// "N/N" with placeholder "N" and replacement "3" gives "3/3". An empty placeholder
			// makes Replace throw ArgumentException.
			string new_str=itLabelContent.Replace (placeholder, replace_coutent);
			itUILabel.text = new_str;
			itUILabel.fontSize = itsystem_title.FontSize;
		}


		//================================================================================

		public static void addUILabel1 ()
		{


			//聊天功能菜单名字
			addUILabelTemp (1, "chat.expression_button", "表情", 22);
			addUILabelTemp (2, "chat.convenient_language_button", "便捷用语", 22);
			addUILabelTemp (3, "chat.input_record_button", "输入历史", 22);
			addUILabelTemp (4, "chat.item_button", "道具", 22);
			addUILabelTemp (5, "chat.transformation_card_button", "变身卡", 22);
			addUILabelTemp (6, "chat.summoning_button", "召唤兽", 22);
			addUILabelTemp (7, "chat.appellation_button", "称谓", 22);
			addUILabelTemp (8, "chat.task_button", "任务", 22);
			addUILabelTemp (9, "Server_selection_01", "最后登录", 22);
			addUILabelTemp (10, "agreement_content", "请详细阅读并同意 游戏使用许可及服务协议",22);


			// NGUI color markup: the green prefix opens a color and "[-]" closes it, so only the
			// word before "[-]" is colored in the stored text.
			string tempflagcolor = Util_string_color.getColorsLabelString (Color_TYPE.Green);
			string foreverText = tempflagcolor + "永久[-]";
			addUILabelTemp (12, "Fighting_partner_01",  foreverText,22);


			addUILabelTemp (13, "Partner_type_01", "物理型", 22);
			addUILabelTemp (14, "Partner_type_02", "法术型",22);
			addUILabelTemp (15, "Partner_type_03", "治疗型", 22);
			addUILabelTemp (16, "Partner_type_04", "辅助型",22);
			addUILabelTemp (17, "Partner_type_05", "控制型",22);
			addUILabelTemp (18, "Partner_type_06", "永久免费",22);


		}

		/// <summary>
		/// 通用方法
		/// </summary>
		private static void addUILabelTemp (int id, string key, string desc,int fontSize)
		{
			system_title itData = new system_title ();
			itData.Id = id;
			itData.Key = key;
			itData.Desc = desc;
			itData.FontSize = fontSize;
			// Dictionary.Add throws ArgumentException on a repeated key, so every key passed from
			// addUILabel1 must be distinct; ids are stored but are not used for lookup here.
			allData.Add (key, itData);
		}

		/// <summary>
		/// Maps an attribute to its display word with one case per value. Some distinct attributes
		/// share a word: UserAttType_FaLi and UserAttType_MP_Max both give "法力", and
		/// UserAttType_Speed and UserAttType_Speed_percent both give "速度".
		/// </summary>
		public static string get_Property_type_words(ATTRIBUTE type)
		{
			switch(type)
			{
			case ATTRIBUTE.UserAttType_TiLi:
				{
					return "体质";
				}

			case ATTRIBUTE.UserAttType_FaLi:
				{
					return "法力";
				}

			case ATTRIBUTE.UserAttType_LiLiang:
				{
					return "力量";
				}
			case ATTRIBUTE.UserAttType_NaiLi:
				{
					return "耐力";
				}
			case ATTRIBUTE.UserAttType_MinJie:
				{
					return "敏捷";
				}
			// 血量点数
			case ATTRIBUTE.UserAttType_HP_Max:
				{
					return "气血";
				}
			// 当前血量
			case ATTRIBUTE.UserAttType_HP_Current:
				{
					return "当前血量";
				}
			// 蓝量点数
			case ATTRIBUTE.UserAttType_MP_Max:
				{
					return "法力";
				}
			// 当前蓝量
			case ATTRIBUTE.UserAttType_MP_Current:
				{
					return "当前蓝量";
				}
			// 物伤
			case ATTRIBUTE.UserAttType_Phy_Att:
				{
					return "物攻";
				}
			// 法伤
			case ATTRIBUTE.UserAttType_Mag_Att:
				{
					return "法攻";
				}
			// 物防
			case ATTRIBUTE.UserAttType_Phy_Def:
				{
					return "物防";
				}
			// 法防
			case ATTRIBUTE.UserAttType_Mag_Def:
				{
					return "法防";
				}
			// 速度
			case ATTRIBUTE.UserAttType_Speed:
				{
					return "速度";
				}
			// 暴击
			case ATTRIBUTE.UserAttType_Crit:
				{
					return "暴击";
				}
			// 爆抗
			case ATTRIBUTE.UserAttType_DisCrit:
				{
					return "抗暴";
				}
			// 命中
			case ATTRIBUTE.UserAttType_Shoot:
				{
					return "命中";
				}
			// 闪避
			case ATTRIBUTE.UserAttType_Miss:
				{
					return "闪避";
				}
			// 回血（增加血量点数）
			case ATTRIBUTE.UserAttType_HP_Add:
				{
					return "治疗";
				}
			// 物理豁免百分比
			case ATTRIBUTE.UserAttType_Phy_DisHurt:
				{
					return "物理豁免百分比";
				}
			// 法术豁免百分比
			case ATTRIBUTE.UserAttType_Mag_DisHurt:
				{
					return "法术豁免百分比";
				}
			// 技能封印百分比
			case ATTRIBUTE.UserAttType_Skill_Stop:
				{
					return "封印";
				}
			// 技能抗封百分比
			case ATTRIBUTE.UserAttType_Skill_Dis:
				{
					return "抗封";
				}
			// 增伤百分比
			case ATTRIBUTE.UserAttType_Phy_AddHurt:
				{
					return "物理增伤百分比";
				}
			// 法术增伤百分比
			case ATTRIBUTE.UserAttType_Mag_AddHurt:
				{
					return "法术增伤百分比";
				}
			// 物理吸血
			case ATTRIBUTE.UserAttType_Phy_Vampire:
				{
					return "物理吸血";
				}
			//  法术吸血
			case ATTRIBUTE.UserAttType_Mag_Vampire:
				{
					return "法术吸血";
				}
			// 反弹物理伤害
			case ATTRIBUTE.UserAttType_Phy_Rebound_hurt:
				{
					return "物理反射";
				}
			// 反弹法术伤害
			case ATTRIBUTE.UserAttType_Mag_Rebound_hurt:
				{
					return "法术反射";
				}
			// 血量百分比（增加百分比最大血量）
			case ATTRIBUTE.UserAttType_HP_Max_percent:
				{
					return "最大血量";
				}
			// 蓝量百分比（增加百分比最大法量）
			case ATTRIBUTE.UserAttType_MP_Max_percent:
				{
					return "最大蓝量";
				}
			// 物理攻击百分比（增加百分比物理攻击）
			case ATTRIBUTE.UserAttType_Phy_Att_percent:
				{
					return "物理伤害";
				}
			// 法术攻击百分比（增加百分比法术攻击）
			case ATTRIBUTE.UserAttType_Mag_Att_percent:
				{
					return "法术伤害";
				}
			// 物理防御百分比（增加百分比物理防御）
			case ATTRIBUTE.UserAttType_Phy_Def_percent:
				{
					return "物理防御";
				}
			// 法术防御百分比（增加百分比法术防御）
			case ATTRIBUTE.UserAttType_Mag_Def_percent:
				{
					return "法术防御";
				}
			// 速度百分比
			case ATTRIBUTE.UserAttType_Speed_percent:
				{
					return "速度";
				}
			// 回血（增加目标血量点数）
			case ATTRIBUTE.UserAttType_Rec_Hp:
				{
					return "恢复目标血量";
				}
			// 回蓝（增加目标蓝量点数）
			case ATTRIBUTE.UserAttType_Rec_Mp:
				{
					return "恢复目标蓝量";
				}
			// 回血（增加目标血量点数.百分比）
			case ATTRIBUTE.UserAttType_Rec_Hp_percent:
				{
					return "恢复目标血量百分比";
				}
			// 回蓝（增加目标蓝量点数.百分比）
			case ATTRIBUTE.UserAttType_Rec_Mp_percent:
				{
					return "恢复目标蓝量";
				}

			// 复活
			case ATTRIBUTE.UserAttType_Rec_Live:
				{
					return "复活目标";
				}
			// Any attribute without a case yields an empty string rather than an error.
			default:
				{
					return "";
				}
			}
		}

		public static string zhanDouButtonLabel (int i)
		{
			// The array is rebuilt on each call and indexed directly: 0 gives "自动", 9 gives "宠物",
			// and any i outside 0–9 throws IndexOutOfRangeException.
			string[] array = new string[]{ "自动", "取消", "天赋", "技能", "逃跑", "防御", "普攻", "药品", "玩家", "宠物" };
			return array [i];
		}

		//任务条件文字生成
		public static string getTaskCondition (info_task itinfo_task, RolerTaskSingle itRolerTaskSingle)
		{
			return "";
		}

		public static string getAttributeLabel (int i)
		{
			//0物理伤害  1物理防御 2法术伤害  3法术防御 4速度   5治疗强度  6物理暴击  7物理抗暴   8法术暴击 9法术抗暴 10封印命中 11封印命中  12抵抗封印等级
			string[] array = new string[]{ "物理伤害", "物理防御", "法术伤害", "法术防御", "速        度", "治疗强度", "物理暴击", "物理抗暴", "法术暴击", "法术抗暴", "封印命中", "封印命中", "抵抗封印" };
			// The array holds 13 captions, so valid i is 0–12. Indices 10 and 11 return the same
			// caption, and index 4 keeps its inner spaces as written. Out-of-range i throws
			// IndexOutOfRangeException.
			return array [i];
		}
	}
}
