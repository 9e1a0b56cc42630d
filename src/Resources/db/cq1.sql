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
