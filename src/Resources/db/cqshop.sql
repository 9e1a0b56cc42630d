-- The CQ client's auto-potion, shop, exchange, recharge and NPC-teleport jobs: only the rows they read.
-- Run after cqLocalInfo.sql (which makes the tables), in name order.

-- cq_info_stditems 3003: a potion of StdMode 20 (what the auto-potion rows and the potion list take).
INSERT INTO cq_info_stditems ("id", "name", "profession", "StdMode", "Shape", "Weight", "Anicount", "Looks", "DuraMax", "pro", "Need", "NeedLevel", "Price", "Stock", "NoHero", "Power", "Upgrade", "Color", "Light", "Descr", "OverLap", "groundIcon", "equipScore", "quality", "bindSkill", "buff", "bind", "buffProb", "itemValue", "announcement", "hint", "isUse", "isAddProp") VALUES (3003, '强效金创药', '', 20, 0, 1, 0, 'jinchuangyao', 0, '', 0, 1, 30, 0, 0, 0, 0, 0, 0, '恢复50点生命', 99, 'yao', 0, 2, 0, '', 0, 0, '', 0, 0, 1, '');

-- cq_info_shop_goods 1-5: the goods the merchant screen always lists (npcShopCon), priced "currency#amount"
-- (2 = diamond, 4 = gold).
INSERT INTO cq_info_shop_goods ("id", "name", "desc", "itemId", "price") VALUES (1, '强效金创药', '恢复50点生命', 3003, '2#100');
INSERT INTO cq_info_shop_goods ("id", "name", "desc", "itemId", "price") VALUES (2, '金创药(小)', '恢复20点生命', 3001, '4#50');
INSERT INTO cq_info_shop_goods ("id", "name", "desc", "itemId", "price") VALUES (3, '魔法药(小)', '恢复20点魔法', 3002, '4#50');
INSERT INTO cq_info_shop_goods ("id", "name", "desc", "itemId", "price") VALUES (4, '木剑', '新手木剑', 2001, '4#300');
INSERT INTO cq_info_shop_goods ("id", "name", "desc", "itemId", "price") VALUES (5, '布衣(男)', '新手布衣', 1133, '4#200');

-- cq_info_shop: the store screen's rows (withShowCon tab n lists the rows of type n).
INSERT INTO cq_info_shop ("id", "type", "goodsId", "sellBeginTime", "sellEndTime", "sellType", "sellNum") VALUES (1, 1, 1, '', '', 0, 0);
INSERT INTO cq_info_shop ("id", "type", "goodsId", "sellBeginTime", "sellEndTime", "sellType", "sellNum") VALUES (2, 2, 2, '', '', 0, 0);

-- cq_info_goods_coin 4: the gold (金币) the store row of type 2 is priced in (the shop screen's rows name the currency).
INSERT INTO cq_info_goods_coin ("id", "name", "pic", "desc", "isShow", "type", "smallType", "quality", "num", "belongBag", "level") VALUES (4, '金币', 'jinbi', '金币', 1, 1, 4, 1, 0, 0, 1);

-- cq_info_coinexchange 1: 50 diamonds (元宝, cq_info_goods_coin 2) for a potion (DiamondShowCon).
INSERT INTO cq_info_coinexchange ("id", "tipsWord", "cost", "buttonWord", "reward", "daojuid") VALUES (1, '50元宝兑换强效金创药', '2#50', '兑换', 1, 3003);

-- cq_info_charge 1: the recharge package the top-up screen shows (type 0).
INSERT INTO cq_info_charge ("id", "name", "type", "diamond", "price", "firstRewardDiamond", "rewardDiamond", "exp", "icon", "desc", "isGM", "appStoreID") VALUES (1, '60元宝', 0, 60, 6, 60, 6, 0, 'yuanbao_1', '', 0, '');

-- cq_info_npc 21: the map-1 teleporter (NPCTelepor): dialogue "condition|hint lines", eventId the teleport id.
INSERT INTO cq_info_npc ("id", "name", "mapId", "function", "poison", "model", "dialogue", "eventId", "angle") VALUES (21, '比奇城', 1, '', '12|0|14', 'npc_chuansong', '等级≥1|传送到比奇城', '2', '0|0|0');

-- cq_info_map 1 and 2: the teleport ids the map list (TempMap, SingleMaptemp) sends for each map.
UPDATE cq_info_map SET teleportationId = '1' WHERE id = 1;
UPDATE cq_info_map SET teleportationId = '2' WHERE id = 2;
