/*
 * Declares the constants shared across namespace WW, plus one data struct. TABLE_NAME gives each
 * data table a numeric ID and a System.ComponentModel Description string that matches the member's
 * name. The other enums give integer codes for layers, protocol commands, bag kinds, battle hit
 * tips, currencies, colours, activity and fight states, and guild and shop kinds. sSocketData
 * groups a byte buffer with a command and two lengths. None of these types has behaviour, so
 * changing a number changes what any saved or compared old number now maps to.
 */
using UnityEngine;
using System.ComponentModel;

namespace WW
{
	/// <summary>
	/// IDs run without gaps from 101 to 196, one per table, and each Description string is spelled
	/// exactly like its member. Reading the attribute by reflection, such as
	/// GetCustomAttribute&lt;DescriptionAttribute&gt;, therefore gives the same text as ToString().
	/// Keeping both patterns means the next table takes 197 and a matching string.
	/// </summary>
	public enum TABLE_NAME
	{
		#region system
		/// <summary>
		/// The Description string is plain attribute data, so renaming a member without editing its
		/// attribute makes ToString() and the Description text differ.
		/// </summary>
		[Description("system_setting")]
		system_setting		=	101,//系统设置
		[Description("system_error")]
		system_error		= 	102,//出错信息（暂时无用）
		[Description("info_morelanguage")]
		info_morelanguage	=	103,//1.5多语言切换

		#endregion

		#region user
		[Description("info_role")]
		info_role			= 	104,
		[Description("info_partner")]
		info_partner		= 	105,
		[Description("info_shop")]
		info_shop			= 	106,
		[Description("info_rank")]
		info_rank			= 	107,
		[Description("info_card_new")]
		info_card_new			= 	108,
		[Description("info_goods_pet")]
		info_goods_pet		=	109,
		[Description("info_item")]
		info_item			= 	110,
		#endregion

		#region battle
		[Description("info_story")]
		info_story			= 	111,
		[Description("info_scene")]
		info_scene			= 	112,
		[Description("info_skill")]
		info_skill			= 	113,
		[Description("info_map_drop")]
		info_map_drop		=	114,
		[Description("info_skill_buff")]
		info_skill_buff			= 	115,

		/// <summary>
		/// 116 is the last value in the battle region, and the cq region continues at 117. #region
		/// only folds lines in the editor and has no effect on values.
		/// </summary>
		[Description("info_event_card")]
		info_event_card		= 	116,
		#endregion

		#region cq

		[Description("cq_info_stditems")]
		cq_info_stditems = 117,    //标准物品表
		[Description("cq_info_forge")]
		cq_info_forge = 118,  //装备合成表
		[Description("cq_info_strengthen_base")]
		cq_info_strengthen_base = 119,   //强化表
		[Description("info_goods_common")]
		info_goods_common = 120,	//寄售普通表
		
		/// <summary>
		/// Carries the same note, 强化表, as cq_info_strengthen_base (119), but it is a separate table
		/// ID, 121.
		/// </summary>
		[Description("cq_info_strengthen")]
		cq_info_strengthen = 121,   //强化表
		//系统模块开启
		[Description("system_open_main")]
		system_open_main = 122,   //开启功能模块表
		[Description("cq_info_luckynek")]
		cq_info_luckynek = 123, //生成幸运属性表
		
		[Description("cq_info_highcritical")]
		cq_info_highcritical = 124, //高暴击率表
		
		[Description("cq_info_critical")]
		cq_info_critical = 125, //暴击率表
		
		[Description("cq_info_recover")]
		cq_info_recover = 126,  //恢复值（医药+6）
		
		[Description("cq_info_monsteratt")]
		cq_info_monsteratt = 127, //怪物属性调整表
		
		[Description("cq_info_activity_price")]
		cq_info_activity_price = 128, //活动增量表
		[Description("info_exp")]
		info_exp = 129,
		
		[Description("cq_info_magic_levelfour")]
		cq_info_magic_levelfour = 130, //200等级以上的掉落魔（铭）物
		[Description("cq_info_goods_coin")]
		cq_info_goods_coin = 131,  //1.4.0 金币物品表
		
		//0广东1元宝2三大技能
		[Description("cq_info_teleportation")]
		cq_info_teleportation = 132, //1.4.0转送类物品表
		
		[Description("cq_info_refining")]
		cq_info_refining = 133,  //1.4.0道具炼化表
		
		[Description("cq_info_refining_prop")]
		cq_info_refining_prop = 134, //1.4.0炼化产出表
		
		[Description("cq_info_guildbase")]
		cq_info_guildbase = 135,	//1.4.0工会表
		
		[Description("cq_info_magic")]
		cq_info_magic = 136,


		[Description("cq_info_magicatt")]
		cq_info_magicatt = 137,
		
		[Description("cq_info_guildevent")]
		cq_info_guildevent = 138, //1.4.0工会广播文字
		
		

		[Description("cq_info_npc")]
		cq_info_npc = 139, //1.4.0神殿随机表
		
		[Description("cq_info_stditemplace")]
		cq_info_stditemplace = 140,   //标准物品所属表
		
		[Description("cq_info_map")]
		cq_info_map = 141, //1.4.0背包物品地址栏
		

		[Description("cq_info_strengthenprop")]
		cq_info_strengthenprop = 142, //1.4.0强化物品配置表
		
		[Description("cq_info_umeng")]
		cq_info_umeng = 143,	//1.4.0//1.7.0
		
		[Description("cq_info_nobilityrank")]
		cq_info_nobilityrank = 144, //1.5.0侠义值排行
		
		[Description("cq_info_word")]
		cq_info_word = 145,	//1.5.0屏蔽词
		[Description("cq_info_reloading")]
		cq_info_reloading = 146, //1.5.0

		
		[Description("cq_info_skillcon")]
		cq_info_skillcon = 147, //1.5.0
		
		[Description("cq_info_buff")]
		cq_info_buff = 148,	//1.6.0buff描述表
		
		[Description("cq_info_activity")]
		cq_info_activity = 149,	//1.6.0活动列表
		
		[Description("info_role_name_women")]
		info_role_name_women = 150,	//1.6.0姓名女性之名
		
		[Description("info_role_name_man")]
		info_role_name_man = 151,	//1.6.0姓名男性之名
		
		[Description("cq_info_activity_word")]
		cq_info_activity_word = 152,	//1.6.0活动广播福
		[Description("cq_info_roleattribute")]
		cq_info_roleattribute = 153,	//1.6.0角色属性表
		
		[Description("cq_info_channel")]
		cq_info_channel = 154,	//1.6.0聊天频道使用等级表
		
		[Description("cq_info_chatWord")]
		cq_info_chatWord = 155,	//1.6.0志愿者频道发言词
		
		
		[Description("cq_info_mail")]
		cq_info_mail = 156,	//1.6.0邮件模板
		
		[Description("cq_info_city")]
		cq_info_city = 157,	//城市表
		
		[Description("cq_info_ordbrumap")]
		cq_info_ordbrumap = 158,	//地图广播
		
		
		[Description("cq_info_coinexchange")]
		cq_info_coinexchange = 159,	//平台币兑换政策表
		
		[Description("cq_info_shop_goods")]
		cq_info_shop_goods = 160,//1.6.0商城物品表	
		
		[Description("cq_info_charge")]
		cq_info_charge = 161,	//1.6.0充值档次表
		
		[Description("cq_info_shop")]
		cq_info_shop = 162,	//1.6.0商城标签表
		
		[Description("cq_info_resetting")]
		cq_info_resetting = 163,	//1.6.0重置规则配置表
		
		[Description("info_role_name_first")]
		info_role_name_first = 164,	//1.6.0姓氏

		[Description("cq_info_specialring")]
		cq_info_specialring = 165,	//1.6.0绑定配置文件
		
		
		[Description("system_word_sensitive")]
		system_word_sensitive = 166,	//1.6.0语言敏感词
		
		
		[Description("cq_info_signin")]
		cq_info_signin = 167,	//1.6.0签到
		
		[Description("cq_info_suiname")]
		cq_info_suiname = 168,//1.6.0广播隋文
		
		[Description("system_tips")]
		system_tips = 169,	//1.6.0tip温馨提示
		
		[Description("info_activity_discounted")]
		info_activity_discounted = 170,//1.7.0
		
		[Description("info_map")]
		info_map = 171,//1.7.0地图表
		[Description("info_role_create")]
		info_role_create = 172,	//1.7.0创角set_1
		
		[Description("info_name_limit")]
		info_name_limit = 173,	//1.7.0
		
		[Description("info_name")]
		info_name = 174,	//1.7.0	
		
		[Description("info_novice_new")]
		info_novice_new = 175,	//1.7.0	
		
		
		[Description("info_task")]
		info_task = 176,	//1.7.0任务表
		
		[Description("info_rune")]
		info_rune = 177,	//1.7.0魔纹槽位
		
		[Description("info_guild_box")]
		info_guild_box = 178,	//1.7.0宝箱
		
		[Description("info_guild_give")]
		info_guild_give = 179,	//1.7.0赠礼
		
		[Description("info_resource")]
		info_resource = 180,	//1.7.0备选资源
		
		[Description("info_chapter")]
		info_chapter = 181,	//1.7.0资源章节
		
		[Description("info_guild")]
		info_guild = 182,	//1.7.0公会运营
		

		
		#endregion

		
		[Description("info_function_open")]
		info_function_open = 183,   //"功能开启"
		[Description("info_model")]
		info_model = 184,	//"模型界面表"
		[Description("cq_info_music")]
		cq_info_music = 185,//1.7.0背 音乐界面表"
		
		[Description("info_rune_equip")]
		info_rune_equip = 186,   //1.7.0魔纹装备
		
		[Description("info_event")]
		info_event = 187,// 1.7.0事件背景音乐
		[Description("info_soundsetting")]
		info_soundsetting = 188,//1.7.0游戏中音频
		
		[Description("info_guild_member")]
		info_guild_member = 189,	//1.7.0公会成员管理
		
		[Description("cq_info_announcement")]
		cq_info_announcement = 190,	//1.7.0公告
		
		[Description("info_altas_path")]
		info_altas_path = 191,	//1.7.0图集
		
		[Description("info_card_att")]
		info_card_att = 192,	//1.7.0卡牌属性
		
		[Description("info_languages")]
		info_languages = 193,	//1.7.0多语言

        /// <summary>
        /// pad_bead and pad_config follow the same numbering and attribute pattern as the tables
        /// above, so any loop over Enum.GetValues(typeof(TABLE_NAME)) includes them too.
        /// </summary>
        [Description("pad_bead")]
        pad_bead = 194, //玩家拥有数据
        [Description("pad_config")]
        pad_config = 195, //本地数据存储
        [Description("info_translation")]
        info_translation = 196, //text per language, read by GameTranslation

    }

	/// <summary>
	/// The only member, UserMail, has the implicit value 0, so default(newInfoType) is UserMail.
	/// </summary>
	public enum newInfoType
	{
		UserMail //用户邮件
	}


	/// <summary>
	/// Values are Unity layer indices, which lie in 0–31. A mask for one layer is 1 &lt;&lt; value,
	/// so Model3D gives 256 and Tips gives 1073741824.
	/// </summary>
	public enum layer
	{
		Model3D = 8, //主舞台
		Tips = 30, //提示信息
	}

	/// <summary>
	/// 4096 and 8192 are 0x1000 and 0x2000, each a single bit, so the two values share no bits.
	/// </summary>
	public enum eProtocalCommand
	{
		sc_binary_login = 4096,
		sc_protobuf_login = 8192,
	}

	/// <summary>
	/// Also Unity layer indices: 0 and 5 are the built-in Default and UI layers, and 14 and 15 are
	/// user layers. Members are not listed in numeric order, and Enum.GetValues returns them sorted
	/// by value, so baoXiang comes before skill.
	/// </summary>
	public enum layerString
	{
		go0 = 0,
		ui = 5,
		skill = 15,
		baoXiang = 14
	}
	/// <summary>
	/// Implicit values run 0 to 3 in declaration order, so adding a member anywhere but the end
	/// renumbers every member after it.
	/// </summary>
	public enum md5Type
	{
		UserMail,
		UserGoods,
		UserTask,
		UserTaskDaily,
	}

	/// <summary>
	/// Each _UP member is positive and its _DOWN partner is the same number negated, e.g. AddPhy 8
	/// and -8, AddEnergy 11 and -11, AddDamage 14 and -14. So Math.Abs gives the shared kind and
	/// the sign gives the direction. Status effects sit at 1005 and above, apart from the small
	/// codes 0 to 15.
	/// </summary>
	public enum battleHurtTip
	{
		battleHurtTip_Normal = 0, // 正常伤血	
		battleHurtTip_Dodge = 1,	// 闪避	
		battleHurtTip_Wudi = 2,	// 无敌	
		battleHurtTip_PhyMiss = 3,	// 物理命中-闪避	
		battleHurtTip_MagMiss = 4,	// 法术命中-闪避	
		battleHurtTip_Crit = 5,	// 暴击	
		battleHurtTip_Du = 6,	// 中毒/冰冻有血扣	
		battleHurtTip_Drink = 7,	// 药水增血	
		battleHurtTip_AddPhy_UP = 8,	// 普通攻击力上升	
		battleHurtTip_AddPhy_DOWN = -8,	// 普通攻击力下降	
		battleHurtTip_AddMag_UP = 9,	// 技能攻击力上升	
		battleHurtTip_AddMag_DOWN = -9,	// 技能攻击力下降	
		battleHurtTip_AddAttack_UP = 10,	// 全体攻击力上升	
		battleHurtTip_AddAttack_DOWN = -10,	// 全体攻击力下降	
		battleHurtTip_AddEnergy_UP = 11,	// 怒气上升	
		battleHurtTip_AddEnergy_DOWN = -11,	// 怒气下降	
		
		battleHurtTip_TRUE_DAMAGE = 12, // 真实伤害（无视免伤率和免伤值）	
		battleHurtTip_JIAN = 13,	// 伤害减少	
		//1000+
		battleHurtTip_ZhongDu = 1005, // 中毒	
		battleHurtTip_XuanYun = 1007, // 眩晕	
		battleHurtTip_BingDong = 1008, // 冰冻	
		battleHurtTip_Sleep = 1009, // 睡眠	
		battleHurtTip_MeiHuo = 1010, // 魅惑	
		battleHurtTip_ZhiMang = 1011, // 致盲	
		battleHurtTip_JinLiao = 1012, // 禁疗	
		battleHurtTip_ChenMo = 1013, // 沉默	
		battleHurtTip_JinGu = 1014, // 禁锢	
		battleHurtTip_JinNu = 1015, // 禁怒	
		battleHurtTip_ChaoFeng = 1016, // 嘲讽	

		battleHurtTip_YinShen = 1028, // 隐身	
		battleHurtTip_WeiKun = 1501, // 被困
		/// <summary>
		/// Declared after the 1000+ block but valued 14 and 15, since declaration order has no
		/// effect on explicit enum values.
		/// </summary>
		battleHurtTip_AddDamage_UP = 14, //输出伤害增加	
		battleHurtTip_AddDamage_DOWN = -14, //输出伤害减少	
		battleHurtTip_AddBeDamage_UP = 15, //受到伤害增加	
		battleHurtTip_AddBeDamage_DOWN = -15, //受到伤害减少	

	}

    /// <summary>
    /// Values run 0 to 5 without gaps. The member at 1 is spelled belongBagTyp_pet and must be
    /// referenced with that spelling.
    /// </summary>
    public enum belongBagType
    {
        belongBagType_Normal = 0,
        belongBagTyp_pet = 1,
        belongBagType_Goods = 2,
        belongBagType_Equip = 3,
        belongBagType_Meterial = 4,//1.3.6新增材料
        belongBagType_Taks = 5,//背包-1.3.6新增任务物品
    }

	/// <summary>
	/// add is 0, so default(battleHurtBaseType) is add.
	/// </summary>
	public enum battleHurtBaseType
	{
		add = 0, // buff增加	
		hurt = 1, // buff减少	
	}

	/// <summary>
	/// TC_T_NORMAL is 0 and therefore the default value of this type.
	/// </summary>
	public enum TIMECOUNT_TYPE
	{
		TC_T_NORMAL = 0,
		TC_T_REAL = 1,
	}

	/// <summary>
	/// Values are 11, 12, 21, 22, 31 and 32 with gaps. A cast such as (job_type)13 compiles, but
	/// Enum.IsDefined returns false for it. default(job_type) is 0, which also has no name.
	/// </summary>
	public enum job_type
	{
		job_11 = 11,
		job_12 = 12,
		job_21 = 21,
		job_22 = 22,
		job_31 = 31,
		job_32 = 32,
	}

	/// <summary>
	/// man is 0, so default(sex_type) is man.
	/// </summary>
	public enum sex_type
	{
		man = 0,
		lady = 1,
	}

	/// <summary>
	/// Codes start at 1, so an uninitialised coin_type field holds 0, which matches no member.
	/// </summary>
	public enum coin_type
	{
		DiamondCount = 1, //实际钻石数量
		MoneyDiamond = 2, //钻石
		MoneyGold = 3, //金币
		MoneySilver = 4, //银币
		MoneyRoleExp = 5, //角色经验
		MoneyPetExp = 6, //宠物经验
		MoneyRune = 7, //铭纹
	}

	/// <summary>
	/// Values start at 1 and skip 8, 9, 11 and 13. Those numbers, and 0, name no colour when cast
	/// to colorType, and ToString() on them returns the digits.
	/// </summary>
	public enum colorType
	{
		White = 1,
		Green = 2,
		Blue = 3,
		Purple = 4,
		Yellow = 5,
		Orange = 6,
		Red = 7,
		Gray = 10,
		Red2 = 12,
		MilkYellow = 14,
		Black = 15,
		Aqua = 16,
		Red3 = 17,
		ChatHuiZhang = 18,
		ChatFuHuiZhang = 19,
		ChatChengYuan = 20,
		JiaShiSai = 21,
		HuiSe = 22,
		DarkGreen = 23,
		BaiMiao = 24,
		LanMiao = 25,
		ZiMiao = 26,
		ChengMiao = 27,
		BuleButton = 28,
		yellowButtonBai = 29,
		yellowButtonHuang = 30,
		yellowHuangSe = 31,
		miaoBianLv = 32,
		miaoBianHong = 33,
		yellow_3 = 34,
		blue_2 = 35,
		pink_1 = 36,
	}

	public enum controlStatus
	{
		team = 0,
		myCards = 1,
		chooseCards = 2,
		juanZeng = 3,
		theStoryTeam = 4,
		theStoryChooseCard = 5,
	}

	public enum paging_button_type
	{
		Horizontal = 0,
		vertical = 1,
	}

	/// <summary>
	/// None is 0, so a default activityState means no activity. The other members are set
	/// explicitly, 1 to 11.
	/// </summary>
	public enum activityState
	{
		None = 0,		//无活动
		shabake = 1,		//沙巴克
		qunxiong = 2,		//群雄

		xuyuan = 3,		//许愿池
		leichong = 4,		//累充
		chongzhihuikui = 5,		//充值回馈
		uplevel = 6,		//冲级
		mobai = 7,		//膜拜
		guaiwugongcheng = 8,		//怪物攻城
		bosszhang = 9,		//Boss战

		meiri = 10,		//每日签到
		fenxiang = 11,		//分享
	}
	/// <summary>
	/// Implicit values 0 to 4 in the order listed, so reordering members changes their numbers.
	/// </summary>
	public enum game_landing_3
	{
		login,			//发送登录成功
		registered,		//发送注册成功
		game_entry,		//游戏中进入主界面
		login_and_exit,//登录界面点击退出
		go_game
	}

	public enum cardIsHave
	{
		haveCard = 1,
		allCard = 2,
	}
    public enum cocBoxCardType
    {
        cocBoxCardType_0 = 0, // 卡牌消耗格数	
        cocBoxCardType_1 = 1, // 卡牌获得格数	
    }
	/// <summary>
	/// Slots run 1 to 6, with no member at 0.
	/// </summary>
	public enum equip_type
	{
		GET_weapon = 1,
		GET_cap = 2,
		GET_necklace = 3,
		GET_clothes = 4,
		GET_sash = 5,
		GET_shoe = 6

	}

	/// <summary>
	/// fightStatus_ready is 0, so an unset fightStatus reads as ready, not as fightStatus_no.
	/// </summary>
	public enum fightStatus
	{
		fightStatus_ready = 0,//准备
		fightStatus_fighting = 1,//战斗中
		fightStatus_end = 2,//战斗通过
		fightStatus_no = 3,//无战斗状态
		fightStatus_pause = 4,//中止
	}
	/// <summary>
	/// 为了有提示牌打开相关界面我才创建的
	
	///错误指引类（请出了提示信息，要打开某个界面的时候就是用此ID）
	///必须保证和erroIds的顺序 和 ID值一样
	/// </summary>
	public enum errorUpdateType{
		/// <summary>
		/// The number in each name equals its implicit value (errorUpdateType_bags_2 is 2) only
		/// while members keep this order. Inserting one in the middle shifts every later value by
		/// one, so new members go at the end.
		/// </summary>
		errorUpdateType_no_0,//0 无effects
		errorUpdateType_player_1,//1 打开玩家信息界面
		errorUpdateType_bags_2,//2 更新背包物品
		errorUpdateType_cards_3,//3 更新卡牌
		errorUpdateType_shops_4,//4 更新商店物品
		errorUpdateType_shopMystery_5,//5 更新商店物品
		errorUpdateType_team_6,//6

		errorUpdateType_task_7,//7 任务弟子领取等级管卡
		errorUpdateType_sign_8,//8
		errorUpdateType_score_9,//9
		errorUpdateType_city_10,//10
		errorUpdateType_pvpGoods_11,//10+1
		errorUpdateType_dungeon_12,//10+2
		errorUpdateType_acvitity_13,
		errorUpdateType_rank_14,
		errorUpdateType_15,
		errorUpdateType_16,
		errorUpdateType_17,
	}

	/// <summary>
	/// 1.4.0经验类型
	/// </summary>
	public enum exp_type
	{
		role = 1,
		pet = 2,
	}

	/// <summary>
	/// Serializable lets Unity's serializer store fields of this struct. Because _data is an array,
	/// copying the struct copies only the reference, so both copies read and write the same bytes.
	/// </summary>
	[System.Serializable]
	public struct sSocketData
	{
		public byte[] _data;
		public eProtocalCommand _protocallType;
		public int _buffLength;
		public int _dataLength;
	}

	/// <summary>
	/// Chinese is 0, and the others follow implicitly as 1 and 2.
	/// </summary>
	public enum theGameState
	{
		Chinese = 0,
		ChineseTraditional,
		English,
	}

    /// <summary>
    /// Types start at 1, so 0 has no name.
    /// </summary>
    public enum partner_type
    {
        phy = 1, // 物理输出型	
        mac = 2, // 法术输出型	
        addHP = 3, // 加回复型	
        support = 4, // 辅助型	
        control = 5, // 控制型	
    }
	public enum cupcustState
	{
		Wait = 0,
		Start = 1,
	}
	public enum cupcustomType
	{
		directjoin = 0,
		needPasssword = 1
	}
	/// <summary>
	/// No_Seting at -1 stays clear of the screen codes, which start at 10 and run without gaps to
	/// 19.
	/// </summary>
	public enum Work_Environment_Enum
	{
		No_Seting = -1,                 //无设定（一律为原代码作法）         
        Login = 10,                     //登录界面（进入界面时会执行Start()和OnEnable()，加入动态加载UI组建的方式）
        Server_Selection = 11,          //选择服务器页面 
        Chat = 12,                      //聊天栏（进入界面时会执行Start()和OnEnable()，加入动态加载UI组建的方式）
        Backpack = 13,                  //背包界面（道具）——
        Backpack_equipment = 14,        //背包界面（装备）——
        Character_state = 15,           //角色状态（骑乘、骑乘情报）
        Fighting_partner = 16,          //战斗配置（搭档）
        Fighting_partner_type_choose = 17,
        Email = 18,                     //邮箱界面——进入界面时会执行Start()和OnEnable()，加入动态加载UI组建的方式
        Email_attachments = 19,         //邮箱界面（附档）——
	}

	/// <summary>
	/// Values 0 to 2 match the deck comments with zero-based numbers: 卡组1 is 0.
	/// </summary>
	public enum cocTeamType
	{
		cocTeamTypeAttack0 = 0, // 卡组1
		cocTeamTypeAttack1 = 1, // 卡组2	
		cocTeamTypeAttack2 = 2, // 卡组3	
	}


	/// <summary>
	/// Values run 1 to 13 without gaps. cocCardShowTypee_ShuLing keeps its doubled e and must be
	/// referenced that way.
	/// </summary>
	public enum cocCardShowType
	{
		cocCardShowType_ShengMing = 1, // 卡生命力			
		cocCardShowType_Hurt = 2,// 卡首次伤害输出	
		cocCardShowType_Hurt_Second = 3,// 卡第二次伤害输出	
		cocCardShowTypee_ShuLing = 4,// 卡数量	
		cocCardShowType_ChuBingShuDu = 5, // 卡出兵时间(SEC)	
		cocCardShowType_ZhaoHuanBingZhong = 6, // 召唤兵种	
		cocCardShowType_FanWeiShaoHai = 7, // 范围烧伤	
		cocCardShowType_GongSu = 8, // 兵攻速/秒
		cocCardShowType_YiDongSuDu = 9, // 移动速度
		cocCardShowType_FanWei = 10, // 范围
		cocCardShowType_CheXu = 11,			//撤毁
		cocCardShowType_Mubiao = 12, // 攻击目标 非空中
		cocCardShowType_LenQue = 13  //冷却
	}

	public enum cocCardInfoType
	{

		//计算方式为兵种数量×伤害为整张卡的资讯，
		//当加成数量或伤害时，以上公式加成方式为后加上去，计算公式为 新数值=旧数值+base_tranform.quantity d
		
		//    base_uparm + base_tranform.quantity

		cocCardInfoType_Army = 1, //兵种信息	
		cocCardInfoType_CallArmy = 2, //召唤信息	
		
		cocCardInfoType_Skill = 3, //技能信息
		
		//计算方式为（兵种数量+基数）×伤害加上加成数量×加成伤害，
		//当加成数量或伤害时，以上公式加成方式为后加上去，计算公式为 新数值=旧数值+base_tranform.quantity   
		//base_uparm+ base_tranform.quantity

		//当有多段技能时，伤害需改为以下公式 ……加上数量core×加上的数量……
		//tranform.quantity + tranform.core

		cocCardInfoType_Build = 4, //建筑信息
		
		//召唤兵种为召唤生物名称		赋值1	可选
		//召唤数量为召唤出的数量		赋值2	可选
		//召唤间隔为召唤每一排间隔时间	赋值3	可选
		//技能伤害为魔法攻击输出量		赋值5	可选
	}

	/// <summary>
	/// The third member, cocGuildAcceptTypeMember, has an Accept prefix but belongs to this type
	/// with value 3.
	/// </summary>
	public enum cocGuildMemberType
	{
		cocGuildMemberTypeGuild = 1,
		cocGuildMemberTypeGuild1 = 2,
		cocGuildAcceptTypeMember = 3, //会员
	}
	
	public enum cocGuildAcceptType
	{
		cocGuildAcceptTypeAny = 1, // 任何人	
		cocGuildAcceptTypeGuild = 2, // 同一工会	
	}

	public enum cocShopType
	{
		cocShopType_card = 1,
		cocShopType_box = 2,
		cocShopType_money = 3,
		cocShopType_rune = 4,
		cocShopType_item = 5,
	}

	/// <summary>
	/// Values run 1 to 11 and then jump to 100 and 200, the same two high codes that
	/// guildSaveLogType defines.
	/// </summary>
	public enum guildLogType
	{
		guildLogType_1 = 1,
		guildLogType_2 = 2,
		guildLogType_3 = 3,
		guildLogType_4 = 4,
		guildLogType_5 = 5,
		guildLogType_6 = 6,
		guildLogType_7 = 7,
		guildLogType_8 = 8,
		guildLogType_9 = 9,
		guildLogType_10 = 10,
		guildLogType_11 = 11,
		guildLogType_100 = 100,
		guildLogType_200 = 200,
	}

	/// <summary>
	/// Member names repeat those of guildLogType, but the types are distinct. Casting
	/// guildSaveLogType.guildLogType_100 to guildLogType keeps the value 100, which names
	/// guildLogType_100 in both.
	/// </summary>
	public enum guildSaveLogType
	{
		guildLogType_0 = 0,
		guildLogType_100 = 100,
		guildLogType_200 = 200,
	}

	/// <summary>
	/// commom is 0, so default(skillType) is commom.
	/// </summary>
	public enum skillType
	{
		commom = 0,
		smallSkill = 1,
		passiveSkill = 2,
		talnetSkill = 3,
	}
	
	/// <summary>
	/// Values run 1 to 4, with no member at 0.
	/// </summary>
	public enum system_open_mainType
	{
        bottomRight = 1,
        topLeftH = 2,
        topLeftV = 3,//x取任务y y
        bottomLeft = 4,
    }
}
