-- The CQ client's part 1 (login to the map, field, items, equipment, skills, shops): only the rows its jobs read.
-- Run after cqLocalInfo.sql (which makes the tables), in name order.

-- cq_info_suiname: random names for a new role (CreatRoler). The first row with an empty column ends that
-- column's list: surnames, male and female given names are picked from ids 1..4.
INSERT INTO cq_info_suiname ("id", "surname", "malename", "womenname") VALUES (1, '李', '逍遥', '灵儿');
INSERT INTO cq_info_suiname ("id", "surname", "malename", "womenname") VALUES (2, '王', '天佑', '月如');
INSERT INTO cq_info_suiname ("id", "surname", "malename", "womenname") VALUES (3, '张', '无忌', '敏敏');
INSERT INTO cq_info_suiname ("id", "surname", "malename", "womenname") VALUES (4, '赵', '云飞', '雪晴');
INSERT INTO cq_info_suiname ("id", "surname", "malename", "womenname") VALUES (5, '', '', '');

-- cq_info_monsteratt 101: the monster the field job's server pushes into map 1 (model name picks the pooled object).
INSERT INTO cq_info_monsteratt ("id", "levels", "exp", "acMin", "acMax", "macMin", "macMax", "dcMin", "dcMax", "mcMin", "mcMax", "scMin", "scMax", "hp", "mp", "luck", "curse", "hit", "dex", "magicHit", "magicDex", "poisonDex", "hpRecover", "mpRecover", "moveSpeed", "attSpeed", "name", "monsterModle", "monsterType", "monsterQua", "defenceField", "chase", "follow", "deadMusic", "modelCor", "modleScale") VALUES (101, 5, 30, 0, 2, 0, 1, 2, 4, 0, 0, 0, 0, 80, 0, 0, 0, 5, 2, 0, 0, 0, 0, 0, 2, 1500, '稻草人', 'daocaoren', 1, 1, 5, 1, 1, '', '', 1.0);

-- cq_info_stditems: the items the bag, equipment and drop jobs show (1133 is the default body a role wears
-- with no armour; 2001 a weapon worn in slot 1000; 3001 a potion in the bag; 3002 the potion dropped on the map).
INSERT INTO cq_info_stditems ("id", "name", "profession", "StdMode", "Shape", "Weight", "Anicount", "Looks", "DuraMax", "pro", "Need", "NeedLevel", "Price", "Stock", "NoHero", "Power", "Upgrade", "Color", "Light", "Descr", "OverLap", "groundIcon", "equipScore", "quality", "bindSkill", "buff", "bind", "buffProb", "itemValue", "announcement", "hint", "isUse", "isAddProp") VALUES (1133, '布衣(男)', '1|3|5', 10, 0, 5, 0, 'buyi_nan', 5000, '13#2|14#2', 0, 1, 50, 0, 0, 0, 0, 0, 0, '新手布衣', 1, 'buyi', 10, 1, 0, '', 0, 0, '', 0, 0, 0, '');
INSERT INTO cq_info_stditems ("id", "name", "profession", "StdMode", "Shape", "Weight", "Anicount", "Looks", "DuraMax", "pro", "Need", "NeedLevel", "Price", "Stock", "NoHero", "Power", "Upgrade", "Color", "Light", "Descr", "OverLap", "groundIcon", "equipScore", "quality", "bindSkill", "buff", "bind", "buffProb", "itemValue", "announcement", "hint", "isUse", "isAddProp") VALUES (2001, '木剑', '1|2', 5, 0, 5, 0, 'mujian', 5000, '11#2|12#5', 0, 1, 100, 0, 0, 0, 0, 0, 0, '新手木剑', 1, 'mujian', 20, 2, 0, '', 0, 0, '', 0, 0, 0, '');
INSERT INTO cq_info_stditems ("id", "name", "profession", "StdMode", "Shape", "Weight", "Anicount", "Looks", "DuraMax", "pro", "Need", "NeedLevel", "Price", "Stock", "NoHero", "Power", "Upgrade", "Color", "Light", "Descr", "OverLap", "groundIcon", "equipScore", "quality", "bindSkill", "buff", "bind", "buffProb", "itemValue", "announcement", "hint", "isUse", "isAddProp") VALUES (3001, '金创药(小)', '', 0, 0, 1, 0, 'jinchuangyao', 0, '', 0, 1, 10, 0, 0, 0, 0, 0, 0, '恢复20点生命', 99, 'yao', 0, 1, 0, '', 0, 0, '', 0, 0, 1, '');
INSERT INTO cq_info_stditems ("id", "name", "profession", "StdMode", "Shape", "Weight", "Anicount", "Looks", "DuraMax", "pro", "Need", "NeedLevel", "Price", "Stock", "NoHero", "Power", "Upgrade", "Color", "Light", "Descr", "OverLap", "groundIcon", "equipScore", "quality", "bindSkill", "buff", "bind", "buffProb", "itemValue", "announcement", "hint", "isUse", "isAddProp") VALUES (3002, '魔法药(小)', '', 0, 0, 1, 0, 'mofayao', 0, '', 0, 1, 10, 0, 0, 0, 0, 0, 0, '恢复20点魔法', 99, 'yao', 0, 1, 0, '', 0, 0, '', 0, 0, 1, '');

-- cq_info_map 2: the town a dead role is sent back to (DeadUICon: teleport 2) and the teleport job's target.
INSERT INTO cq_info_map ("id", "name", "mapPic", "mapType", "reviveCoordinate", "scene", "teleportationId", "randomTeleportation", "mapCenter", "size", "smallMapName", "zoom") VALUES (2, '比奇城', 'map2', 1, '20#0#20', 'map2', '', '20#0#20', '0#0#0', '100|100', 'map2', 1.0);

-- system_setting: the field's settings, in milliseconds: the least time between two minimap moves (OnclikMove) and the
-- skill cooldown that the pickup cooldown is taken from (BriraTroHelper.OnStart).
INSERT INTO system_setting ("id", "key", "values", "desc", "type", "clasz") VALUES (7001, 'item.telep', '500', 'least time between minimap moves, ms', 'int', 'cq');
INSERT INTO system_setting ("id", "key", "values", "desc", "type", "clasz") VALUES (7002, 'skill.CdTime', '500', 'skill cooldown, ms; the pickup cooldown is a fifth of it', 'int', 'cq');
