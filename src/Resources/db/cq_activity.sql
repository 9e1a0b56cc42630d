-- Rows for the CQ client's guild log, reward, activity, notice, siege and exp-map screens
-- (run after cqLocalInfo.sql, which creates the tables).

-- Guild log events (singleLog: "%valueN" in desc is filled from the log entry's fields after the time).
INSERT INTO cq_info_guildevent ("id", "name", "valueNum", "desc") VALUES (4, 'join', 2, '%value0同意%value1加入行会');
INSERT INTO cq_info_guildevent ("id", "name", "valueNum", "desc") VALUES (5, 'kick', 2, '%value0将%value1踢出行会');
INSERT INTO cq_info_guildevent ("id", "name", "valueNum", "desc") VALUES (8, 'create', 1, '%value0创建了行会');

-- Reward activities (chongzhifulicon's tabs; row id = activityState): content lists cq_info_activity_word ids, one row each;
-- endCondition "kind#sub#amount" per row (level for 6 冲级, yuan for 5 充值回馈 and 4 累充); reward "priceId#places" per row.
INSERT INTO cq_info_activity ("id", "title", "content", "type", "smallType", "endCondition", "reward", "beginTime", "endTime", "beginTimeHour", "endTimeHour", "serverID", "sort", "isShow", "clientTipPic", "taskOpen", "IsJoin") VALUES (6, '冲级', '601|602', 1, 1, '1#1#10|1#1#30', '911#100|912#50', '', '', '', '', 0, 1, 1, '', '', 1);
INSERT INTO cq_info_activity ("id", "title", "content", "type", "smallType", "endCondition", "reward", "beginTime", "endTime", "beginTimeHour", "endTimeHour", "serverID", "sort", "isShow", "clientTipPic", "taskOpen", "IsJoin") VALUES (5, '充值回馈', '501', 1, 1, '1#1#100', '911#10', '', '', '', '', 0, 2, 1, '', '', 1);
INSERT INTO cq_info_activity ("id", "title", "content", "type", "smallType", "endCondition", "reward", "beginTime", "endTime", "beginTimeHour", "endTimeHour", "serverID", "sort", "isShow", "clientTipPic", "taskOpen", "IsJoin") VALUES (4, '累充|累充礼包', '401', 1, 1, '1#1#500', '912#10', '', '', '', '', 0, 3, 1, '', '', 1);
INSERT INTO cq_info_activity_word ("id", "name", "desc") VALUES (601, '10级礼包', '等级达到10级');
INSERT INTO cq_info_activity_word ("id", "name", "desc") VALUES (602, '30级礼包', '等级达到30级');
INSERT INTO cq_info_activity_word ("id", "name", "desc") VALUES (501, '充值100元', '充值满100元');
INSERT INTO cq_info_activity_word ("id", "name", "desc") VALUES (401, '累充500元', '累计充值500元');
INSERT INTO cq_info_activity_price ("id", "coins", "items", "equips", "jobsEquips") VALUES (911, '', '3001#1', '', '');
INSERT INTO cq_info_activity_price ("id", "coins", "items", "equips", "jobsEquips") VALUES (912, '', '', '2001#1', '');

-- Siege of city 1 (shabakCon): apply all day, cost "kind,price" paid in gold, rewards in cq_info_activity_price 902/903.
INSERT INTO cq_info_city ("id", "title", "content", "firstDay", "attackBegin", "attackEnd", "applyBegin", "applyEnd", "goodsMaster", "goodsMember", "cost", "mapId", "goodsResetTime") VALUES (1, '沙巴克', '攻城战', 1, '20:00:00', '21:00:00', '00:00:00', '23:59:59', 902, 903, '4,100', 2, '00:00:00');
INSERT INTO cq_info_activity_price ("id", "coins", "items", "equips", "jobsEquips") VALUES (902, '', '', '', '');
INSERT INTO cq_info_activity_price ("id", "coins", "items", "equips", "jobsEquips") VALUES (903, '', '', '', '');

-- Boss and exp maps (daguaicon lists type 1 "normal" and 2 "special", bosscon type 3): the map's teleport (cq_info_teleportation,
-- id 2 = to map 2 as cq_info_map says) and boss (cq_info_monsteratt).
INSERT INTO cq_info_ordbrumap ("id", "name", "mapInfoId", "bassId", "equipInfo", "telid", "type", "sort", "mapPic", "activeId", "des") VALUES (1, '比奇城', 2, 101, '2001|3001|3002', 2, 1, 1, 'map2', 0, '挂机得经验');
INSERT INTO cq_info_teleportation ("id", "locationCoordinate", "name", "locationMap", "targetMap", "teleportationLimit", "bornCoordinate") VALUES (2, '10#0#10', '比奇城', 1, 2, '1#0#10', '20#0#20');
INSERT INTO cq_info_ordbrumap ("id", "name", "mapInfoId", "bassId", "equipInfo", "telid", "type", "sort", "mapPic", "activeId", "des") VALUES (2, 'Boss之家', 2, 101, '2001|3001|3002', 2, 3, 2, 'map2', 7, 'Boss出没');

-- Boss activities 7-9 (bosscon shows 7, orgeCon lists 7-9): content is a cq_info_activity_word id whose name is
-- "boss|drop" and desc three condition lines; taskOpen "1" by level, "2" daily hours, else open; endCondition's third field the teleport id.
INSERT INTO cq_info_activity ("id", "title", "content", "type", "smallType", "endCondition", "reward", "beginTime", "endTime", "beginTimeHour", "endTimeHour", "serverID", "sort", "isShow", "clientTipPic", "taskOpen", "IsJoin") VALUES (7, 'Boss之家', '701', 2, 1, '1#1#2', '', '2026-01-01 00:00:00', '2099-12-31 23:59:59', '00:00:01', '23:59:59', 0, 4, 1, '', '3', 0);
INSERT INTO cq_info_activity ("id", "title", "content", "type", "smallType", "endCondition", "reward", "beginTime", "endTime", "beginTimeHour", "endTimeHour", "serverID", "sort", "isShow", "clientTipPic", "taskOpen", "IsJoin") VALUES (8, '怪物攻城', '801', 2, 1, '1#1#2', '', '2026-01-01 00:00:00', '2099-12-31 23:59:59', '20:00:00', '21:00:00', 0, 5, 1, '', '2', 0);
INSERT INTO cq_info_activity ("id", "title", "content", "type", "smallType", "endCondition", "reward", "beginTime", "endTime", "beginTimeHour", "endTimeHour", "serverID", "sort", "isShow", "clientTipPic", "taskOpen", "IsJoin") VALUES (9, 'Boss战', '901', 2, 1, '1#1#2', '', '2026-01-01 00:00:00', '2099-12-31 23:59:59', '00:00:01', '23:59:59', 0, 6, 1, '', '1#30', 0);
INSERT INTO cq_info_activity_word ("id", "name", "desc") VALUES (701, '魔龙教主|屠龙刀', '等级30级|免费|不需要');
INSERT INTO cq_info_activity_word ("id", "name", "desc") VALUES (801, '骷髅精灵|裁决之杖', '等级20级|免费|不需要');
INSERT INTO cq_info_activity_word ("id", "name", "desc") VALUES (901, '沃玛教主|骨玉权杖', '等级25级|免费|不需要');
INSERT INTO cq_info_activity ("id", "title", "content", "type", "smallType", "endCondition", "reward", "beginTime", "endTime", "beginTimeHour", "endTimeHour", "serverID", "sort", "isShow", "clientTipPic", "taskOpen", "IsJoin") VALUES (3, '许愿树', '301', 3, 1, '1#82#10', '931#1', '', '', '', '', 0, 5, 1, '', '', 1);
INSERT INTO cq_info_activity_word ("id", "name", "desc") VALUES (301, '1000元宝', '10颗黑珍珠换1000元宝');
INSERT INTO cq_info_activity_price ("id", "coins", "items", "equips", "jobsEquips") VALUES (931, '2#1000', '', '', '');
INSERT INTO cq_info_stditems ("id", "name", "profession", "StdMode", "Shape", "Weight", "Anicount", "Looks", "DuraMax", "pro", "Need", "NeedLevel", "Price", "Stock", "NoHero", "Power", "Upgrade", "Color", "Light", "Descr", "OverLap", "groundIcon", "equipScore", "quality", "bindSkill", "buff", "bind", "buffProb", "itemValue", "announcement", "hint", "isUse", "isAddProp") VALUES (82, '黑珍珠', '0', 0, 0, 1, 0, 'heizhenzhu', 0, '', 0, 1, 10, 0, 0, 0, 0, 0, 0, 'Boss掉落的黑珍珠', 99, 'heizhenzhu', 0, 3, 0, '', 0, 0, '', 0, 0, 0, '');
