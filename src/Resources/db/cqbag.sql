-- The CQ client's bag, equipment and skill jobs: only the rows those screens read. Run after cqLocalInfo.sql,
-- in name order.

-- cq_info_stditems 2002: a weapon in the bag that a warrior can wear (equipment has a StdMode of 100 to 111).
INSERT INTO cq_info_stditems ("id", "name", "profession", "StdMode", "Shape", "Weight", "Anicount", "Looks", "DuraMax", "pro", "Need", "NeedLevel", "Price", "Stock", "NoHero", "Power", "Upgrade", "Color", "Light", "Descr", "OverLap", "groundIcon", "equipScore", "quality", "bindSkill", "buff", "bind", "buffProb", "itemValue", "announcement", "hint", "isUse", "isAddProp") VALUES (2002, '铁剑', '1|2', 100, 0, 8, 0, 'tiejian', 8000, '11#4|12#8', 0, 10, 300, 0, 0, 0, 0, 0, 0, '精铁打造的剑', 1, 'tiejian', 40, 2, 0, '', 0, 0, '', 0, 0, 0, '');

-- cq_info_stditemplace 1000: the weapon place, where an item of StdMode 100 is worn.
INSERT INTO cq_info_stditemplace ("id", "placeName", "stdMode") VALUES (1000, '武器', 100);

-- cq_info_magicatt 101 and cq_info_magic 10101 (skill 101 at level 1, its mana cost): the warrior's first skill, which
-- the skill screens list, configure onto bar slot 1 (cq_info_skillcon 101: a plain button) and raise to level 4.
INSERT INTO cq_info_magicatt ("id", "maxLv", "profession", "attDistance", "aminitonType", "aminitonSpeed", "effectTarget", "effectObject", "effectType", "effectScale", "effectNum", "hurtType", "hpCost", "damageType", "selfAnimation", "contrailAnimation", "radius", "targetAnimation", "targetAnimationTime", "hitAnimation", "position", "contrailDelayTime", "contrailSpeed", "attackAction", "attackTime", "isAddModel", "isSelfAnimationBeforeRun", "objAnimatonWithAttack", "dropHPTime", "isDelete", "selfAnimationTime", "descId", "showNameId", "skillNameposition", "skillNameSize", "hitColor", "triggerTime", "magicDistance", "duration", "skillPic", "skillDesc", "nameImage") VALUES (101, 4, 1, '2', 0, 0, 0, 0, 0, '', 0, 0, 0, 0, '', '', '', '', 0, '', '', 0, 0, '', 0, 0, 0, 0, 0, 0, 0, 0, '基本剑术', 'jibenjianshu', 0, '', 0.0, 10.0, 0.0, 'jibenjianshu', '被动提高攻击的命中', 'jibenjianshu');
INSERT INTO cq_info_magic ("id", "magID", "name", "expend", "needL1", "l1Train", "lv", "descr", "coldTime") VALUES (10101, 101, '基本剑术', 5, 7, 0, 1, 0, 1000.0);
INSERT INTO cq_info_skillcon ("id", "name", "lunPan", "function") VALUES (101, '基本剑术', 0, 'AcSkill1');

-- cq_info_magic_levelfour 1: the level-4 upgrade of skill 101 for warriors (job group 1) from role level 10, for 100
-- ingots (cost "2#100": coin 2, amount), with item 3001 shown as its skill book.
INSERT INTO cq_info_magic_levelfour ("id", "name", "magicId", "playerLevel", "needLevel", "strLevel", "cost", "propId", "job") VALUES (1, '基本剑术', 101, 10, 4, 3, '2#100', 3001, 1);
