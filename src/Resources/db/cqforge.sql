-- The CQ client's forge jobs (strengthen, bless, refine, crit, luck, reset, forge, recover, ring exchange):
-- only the rows those screens read. Run after cqLocalInfo.sql, in name order.

-- cq_info_stditems: 4010 a weapon of equipment StdMode 100 (what the strengthen lists take), 4001/4002 the
-- forged book and stone, 4003 the ring the pages buy, 66 the crit scroll, 42 the book page, 4020 the strengthen stone.
INSERT INTO cq_info_stditems ("id", "name", "profession", "StdMode", "Shape", "Weight", "Anicount", "Looks", "DuraMax", "pro", "Need", "NeedLevel", "Price", "Stock", "NoHero", "Power", "Upgrade", "Color", "Light", "Descr", "OverLap", "groundIcon", "equipScore", "quality", "bindSkill", "buff", "bind", "buffProb", "itemValue", "announcement", "hint", "isUse", "isAddProp") VALUES (4010, '屠龙', '1|2|3', 100, 0, 5, 0, 'tulong', 5000, '', 0, 1, 1000, 0, 0, 0, 0, 0, 0, '屠龙宝刀', 1, 'tulong', 20, 4, 0, '', 0, 0, '', 0, 0, 0, '');
INSERT INTO cq_info_stditems ("id", "name", "profession", "StdMode", "Shape", "Weight", "Anicount", "Looks", "DuraMax", "pro", "Need", "NeedLevel", "Price", "Stock", "NoHero", "Power", "Upgrade", "Color", "Light", "Descr", "OverLap", "groundIcon", "equipScore", "quality", "bindSkill", "buff", "bind", "buffProb", "itemValue", "announcement", "hint", "isUse", "isAddProp") VALUES (4001, '孙子兵法Lv.1', '1|2|3', 100, 0, 5, 0, 'sunzi', 5000, '', 0, 1, 200, 0, 0, 0, 0, 0, 0, '兵书', 1, 'sunzi', 20, 3, 0, '', 0, 0, '', 0, 0, 0, '');
INSERT INTO cq_info_stditems ("id", "name", "profession", "StdMode", "Shape", "Weight", "Anicount", "Looks", "DuraMax", "pro", "Need", "NeedLevel", "Price", "Stock", "NoHero", "Power", "Upgrade", "Color", "Light", "Descr", "OverLap", "groundIcon", "equipScore", "quality", "bindSkill", "buff", "bind", "buffProb", "itemValue", "announcement", "hint", "isUse", "isAddProp") VALUES (4002, '女娲石Lv.1', '1|2|3', 100, 0, 5, 0, 'nvwa', 5000, '', 0, 1, 200, 0, 0, 0, 0, 0, 0, '宝石', 1, 'nvwa', 20, 3, 0, '', 0, 0, '', 0, 0, 0, '');
INSERT INTO cq_info_stditems ("id", "name", "profession", "StdMode", "Shape", "Weight", "Anicount", "Looks", "DuraMax", "pro", "Need", "NeedLevel", "Price", "Stock", "NoHero", "Power", "Upgrade", "Color", "Light", "Descr", "OverLap", "groundIcon", "equipScore", "quality", "bindSkill", "buff", "bind", "buffProb", "itemValue", "announcement", "hint", "isUse", "isAddProp") VALUES (4003, '麻痹戒指', '1|2|3', 104, 0, 5, 0, 'mabi', 5000, '', 0, 1, 500, 0, 0, 0, 0, 0, 0, '特殊戒指', 1, 'mabi', 20, 4, 0, '', 0, 0, '', 0, 0, 0, '');
INSERT INTO cq_info_stditems ("id", "name", "profession", "StdMode", "Shape", "Weight", "Anicount", "Looks", "DuraMax", "pro", "Need", "NeedLevel", "Price", "Stock", "NoHero", "Power", "Upgrade", "Color", "Light", "Descr", "OverLap", "groundIcon", "equipScore", "quality", "bindSkill", "buff", "bind", "buffProb", "itemValue", "announcement", "hint", "isUse", "isAddProp") VALUES (66, '暴击卷轴', '1|2|3', 0, 0, 5, 0, 'baoji', 5000, '', 0, 1, 50, 0, 0, 0, 0, 0, 0, '提升暴击', 99, 'baoji', 20, 3, 0, '', 0, 0, '', 0, 0, 0, '');
INSERT INTO cq_info_stditems ("id", "name", "profession", "StdMode", "Shape", "Weight", "Anicount", "Looks", "DuraMax", "pro", "Need", "NeedLevel", "Price", "Stock", "NoHero", "Power", "Upgrade", "Color", "Light", "Descr", "OverLap", "groundIcon", "equipScore", "quality", "bindSkill", "buff", "bind", "buffProb", "itemValue", "announcement", "hint", "isUse", "isAddProp") VALUES (42, '书页', '1|2|3', 0, 0, 5, 0, 'shuye', 5000, '', 0, 1, 10, 0, 0, 0, 0, 0, 0, '兑换特殊戒指', 99, 'shuye', 20, 2, 0, '', 0, 0, '', 0, 0, 0, '');
INSERT INTO cq_info_stditems ("id", "name", "profession", "StdMode", "Shape", "Weight", "Anicount", "Looks", "DuraMax", "pro", "Need", "NeedLevel", "Price", "Stock", "NoHero", "Power", "Upgrade", "Color", "Light", "Descr", "OverLap", "groundIcon", "equipScore", "quality", "bindSkill", "buff", "bind", "buffProb", "itemValue", "announcement", "hint", "isUse", "isAddProp") VALUES (4020, '强化石', '1|2|3', 0, 0, 5, 0, 'qianghuashi', 5000, '', 0, 1, 10, 0, 0, 0, 0, 0, 0, '强化装备', 99, 'qianghuashi', 20, 2, 0, '', 0, 0, '', 0, 0, 0, '');

-- cq_info_goods_coin 2: the diamond (元宝) the forge costs are paid in.
INSERT INTO cq_info_goods_coin ("id", "name", "pic", "desc", "isShow", "type", "smallType", "quality", "num", "belongBag", "level") VALUES (2, '元宝', 'yuanbao', '元宝', 1, 1, 2, 4, 0, 0, 1);

-- cq_info_strengthen: rows 1-3 raise attack (12), Taoism (20) and magic (16) from +0 (needLevel) to +5, rows 11-13 from +5 to +7;
-- cost "coinType#diamonds".
INSERT INTO cq_info_strengthen ("id", "childType", "strProp", "strLevel", "needLevel", "cost", "strRate") VALUES (1, '攻击+5', 12, 5, 0, '2#100', 100);
INSERT INTO cq_info_strengthen ("id", "childType", "strProp", "strLevel", "needLevel", "cost", "strRate") VALUES (2, '道术+5', 20, 5, 0, '2#100', 100);
INSERT INTO cq_info_strengthen ("id", "childType", "strProp", "strLevel", "needLevel", "cost", "strRate") VALUES (3, '魔法+5', 16, 5, 0, '2#100', 100);
INSERT INTO cq_info_strengthen ("id", "childType", "strProp", "strLevel", "needLevel", "cost", "strRate") VALUES (11, '攻击+7', 12, 7, 5, '2#300', 50);
INSERT INTO cq_info_strengthen ("id", "childType", "strProp", "strLevel", "needLevel", "cost", "strRate") VALUES (12, '道术+7', 20, 7, 5, '2#300', 50);
INSERT INTO cq_info_strengthen ("id", "childType", "strProp", "strLevel", "needLevel", "cost", "strRate") VALUES (13, '魔法+7', 16, 7, 5, '2#300', 50);

-- cq_info_strengthen_base: the NPC strengthen (type 5) and bless (type 7) lists, one row per equipment place, with the
-- cq_info_strengthen rows it offers.
INSERT INTO cq_info_strengthen_base ("id", "name", "type", "equipPlace", "strengthenId") VALUES (1, '武器', 5, 1000, '1|2|3');
INSERT INTO cq_info_strengthen_base ("id", "name", "type", "equipPlace", "strengthenId") VALUES (2, '武器', 7, 1000, '11|12|13');

-- cq_info_refining and cq_info_refining_prop: weapon refining, three options.
INSERT INTO cq_info_refining ("id", "name", "equipPlace", "refiningType") VALUES (1, '武器精炼', 1000, '1|2|3');
INSERT INTO cq_info_refining_prop ("id", "childType", "cost") VALUES (1, '淬炼攻击', '2#200');
INSERT INTO cq_info_refining_prop ("id", "childType", "cost") VALUES (2, '淬炼道术', '2#200');
INSERT INTO cq_info_refining_prop ("id", "childType", "cost") VALUES (3, '淬炼魔法', '2#200');

-- cq_info_critical (free crit) and cq_info_highcritical (crit with scroll 66) for the weapon place.
INSERT INTO cq_info_critical ("id", "name", "equipPlace") VALUES (1, '武器暴击', 1000);
INSERT INTO cq_info_highcritical ("id", "childType", "equipPlace", "need") VALUES (1, '武器高级暴击', 1000, 66);

-- cq_info_luckynek: luck on the weapon place, 100 diamonds (coin type 2), 30% success.
INSERT INTO cq_info_luckynek ("id", "childType", "equipPlace", "cost", "needLevel", "strRate") VALUES (1, '幸运+1', 1000, '2#100', 0, 30);

-- cq_info_resetting: the best-attribute reset of the weapon place (matched on the item's place), 50 diamonds.
INSERT INTO cq_info_resetting ("id", "stdMode", "limitLevel", "cost") VALUES (1, 1000, '1', '2#50');

-- cq_info_forge: forge type 1 (孙子兵法) and 2 (女娲石), 200 diamonds each, no material.
INSERT INTO cq_info_forge ("id", "name", "forgeItemId", "forgeType", "cehuakan", "itemLocation", "item", "cost") VALUES (1, '孙子兵法Lv.1', 4001, 1, '孙子兵法', 0, '', '2#200');
INSERT INTO cq_info_forge ("id", "name", "forgeItemId", "forgeType", "cehuakan", "itemLocation", "item", "cost") VALUES (2, '女娲石Lv.1', 4002, 2, '女娲石', 0, '', '2#200');

-- cq_info_recover: type 1 (recycle) sells the wooden sword for 500 gold (coin type 4); type 2 (compose).
INSERT INTO cq_info_recover ("id", "typeName", "price", "recoverType", "itemType", "itemId", "sort") VALUES (1, '回收木剑', '4#500', 1, 1, '2001', 1);
INSERT INTO cq_info_recover ("id", "typeName", "price", "recoverType", "itemType", "itemId", "sort") VALUES (2, '合成屠龙', '2#100', 2, 1, '4010', 1);

-- cq_info_specialring: row 1 (type 1) is not offered; row 2 trades ten pages for the paralysis ring.
INSERT INTO cq_info_specialring ("id", "type", "typeWord", "itemId", "itemWord", "cost") VALUES (1, 1, '普通', 4003, '麻痹戒指', '42#10');
INSERT INTO cq_info_specialring ("id", "type", "typeWord", "itemId", "itemWord", "cost") VALUES (2, 2, '特戒', 4003, '麻痹戒指', '42#10');

-- cq_info_npc: the map-1 NPCs that open the recycle (2), strengthen (5), bless (6), forge (10) and crit (18) panels.
INSERT INTO cq_info_npc ("id", "name", "mapId", "function", "poison", "model", "dialogue", "eventId", "angle") VALUES (2, '回收商人', 1, '', '14|0|14', 'npc_huishou', '', '', '0|0|0');
INSERT INTO cq_info_npc ("id", "name", "mapId", "function", "poison", "model", "dialogue", "eventId", "angle") VALUES (5, '强化大师', 1, '', '15|0|14', 'npc_qianghua', '', '', '0|0|0');
INSERT INTO cq_info_npc ("id", "name", "mapId", "function", "poison", "model", "dialogue", "eventId", "angle") VALUES (6, '加持大师', 1, '', '16|0|14', 'npc_jiachi', '', '', '0|0|0');
INSERT INTO cq_info_npc ("id", "name", "mapId", "function", "poison", "model", "dialogue", "eventId", "angle") VALUES (10, '锻造大师', 1, '', '17|0|14', 'npc_duanzao', '', '', '0|0|0');
INSERT INTO cq_info_npc ("id", "name", "mapId", "function", "poison", "model", "dialogue", "eventId", "angle") VALUES (18, '暴击大师', 1, '', '18|0|14', 'npc_baoji', '', '', '0|0|0');
