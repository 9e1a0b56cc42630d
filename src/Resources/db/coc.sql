-- COC client rows (appended after cqLocalInfo.sql): only what its screens read.
-- Role creation (init_6_Create_the_role): one creation preset offering jobs 1 and 2, their model,
-- the job texts, name pools and the name length limit.
CREATE TABLE IF NOT EXISTS system_setting (id int, "key" text, "values" text, "desc" text, "type" text, "clasz" text);
INSERT INTO system_setting (id, "key", "values", "desc", "type", "clasz") VALUES (8001, 'nameLengthMax', '12', 'longest role name', 'int', 'coc');
CREATE TABLE IF NOT EXISTS info_role_create (id int, model int, pic text, chooseJob text, sex int);
INSERT INTO info_role_create (id, model, pic, chooseJob, sex) VALUES (1, 1, 'race_1', '1|2', 0);
CREATE TABLE IF NOT EXISTS info_model (id int, model text);
INSERT INTO info_model (id, model) VALUES (1, 'role_1');
CREATE TABLE IF NOT EXISTS info_role (id int, pic text, headMan text, headWomen text, name text, "desc" text, HP int, MP int, physicAtt int, magicAtt int, magicDef int, phycDef int, speed int, crit int, commonSkill int, talentSkill int, skillList text, tiLiUp int, faLiUp int, liLiangUp int, naLiUp int, minJieUp int, point int, modelMan int, modelWomen int);
INSERT INTO info_role VALUES (1, 'job_1', 'head_1', 'head_2', 'Swordsman', 'Strikes hard up close.', 120, 40, 20, 5, 8, 12, 10, 5, 0, 0, '', 2, 1, 3, 2, 1, 5, 1, 1);
INSERT INTO info_role VALUES (2, 'job_2', 'head_1', 'head_2', 'Mage', 'Casts spells from afar.', 80, 100, 5, 22, 12, 6, 9, 5, 0, 0, '', 1, 3, 1, 1, 2, 5, 1, 1);
CREATE TABLE IF NOT EXISTS info_role_name_first (id int, name text);
INSERT INTO info_role_name_first (id, name) VALUES (1, 'Ash');
CREATE TABLE IF NOT EXISTS info_role_name_man (id int, name text);
INSERT INTO info_role_name_man (id, name) VALUES (1, 'Rowan'), (2, 'Bram');
CREATE TABLE IF NOT EXISTS info_role_name_women (id int, name text);
INSERT INTO info_role_name_women (id, name) VALUES (1, 'Lena'), (2, 'Mira');
-- Goods (the backpack, mail attachments): the common goods table the items' protos come from.
CREATE TABLE IF NOT EXISTS info_goods_common (name text, id int, pic text, "desc" text, isShow bool, type int, smallType int, quality int, num int, belongBag int, level int, isUsing int, sellPrice text, sort long);
INSERT INTO info_goods_common VALUES ('Healing potion', 1001, 'goods_1001', 'Restores some health.', 1, 5, 1, 1, 99, 2, 1, 2, '1#10', 1);
INSERT INTO info_goods_common VALUES ('Iron ore', 1002, 'goods_1002', 'Used for forging.', 1, 6, 1, 1, 99, 4, 1, 0, '1#5', 2);
-- The card battle's map (FightData.getSceneMapStr reads info_scene by the match's sceneId).
CREATE TABLE IF NOT EXISTS info_scene (id int, name text, height int, width int, rate double, mapName text, attackRobot text, defenceRobot text, mapdrop text, mapColor text);
INSERT INTO info_scene VALUES (1, 'Grassland', 12, 8, 1.0, 'map_1', '', '', '1', 'DDDDDD');
INSERT INTO info_scene VALUES (0, 'Grassland', 12, 8, 1.0, 'map_1', '', '', '1', 'DDDDDD');
CREATE TABLE IF NOT EXISTS info_map_drop (id int, a_base text, a_left text, a_right text, b_base text, b_left text, b_right text, map_scale int, move_next_length int, name text, no_move_drop text, a_right_bottom text, a_right_up text, a_left_bottom text, a_left_up text, b_right_up text, b_right_bottom text, b_left_up text, b_left_bottom text, openArea text, openEvent text, map_collision text, coordinateOff text);
INSERT INTO info_map_drop VALUES (1, '0#0|8#3', '0#0', '0#0', '0#9|8#12', '0#0', '0#0', 1, 1, 'Grassland', '0#0', '0#0', '0#0', '0#0', '0#0', '0#0', '0#0', '0#0', '0#0', '', '', '0,0,0|0,0,0', '0#0');
-- The cards of the battle's hand (BottomUI.setCards reads info_card_new by the ready reply's waitCardList).
CREATE TABLE IF NOT EXISTS info_card_new (id int, "desc" text, nameID int, descID int, pic text, type int, model text, skillList text, modelScale text, hpPos text, hpscale text, skill text, arms int, restraint int);
INSERT INTO info_card_new VALUES (101, 'Spearman', 0, 0, 'card_101', 1, 'unit_101', '', '1|1|1', '0|2|0', '1|1|1', '', 1, 0);
INSERT INTO info_card_new VALUES (102, 'Archer', 0, 0, 'card_102', 1, 'unit_102', '', '1|1|1', '0|2|0', '1|1|1', '', 2, 0);
INSERT INTO info_card_new VALUES (103, 'Knight', 0, 0, 'card_103', 1, 'unit_103', '', '1|1|1', '0|2|0', '1|1|1', '', 3, 0);
-- The castle each side defends (type 6, the main base of the fight's object list).
INSERT INTO info_card_new VALUES (201, 'Castle', 0, 0, 'card_201', 6, 'base_201', '', '1|1|1', '0|3|0', '1|1|1', '', 0, 0);
-- The preset tables GameInit.loadData reads at the guest start; the battle's card levels (info_card:
-- info_card_att by cardInfoId and level) for the cards of the hand.
CREATE TABLE IF NOT EXISTS system_error (id int, cmd text, "key" text, isSuccess bool, type int, operation int, updateType int, sendType int, content text);
CREATE TABLE IF NOT EXISTS info_morelanguage (id int, chinese text, english text, chineseTraditional text);
CREATE TABLE IF NOT EXISTS pad_bead (id int, icon text, heroid int, energy int, heal int, count int);
CREATE TABLE IF NOT EXISTS info_card_att (id int, cardInfoId int, level int, hp int, attack int, magAttack int, phyDef int, magDef int);
INSERT INTO info_card_att VALUES (10101, 101, 1, 300, 40, 0, 10, 5);
INSERT INTO info_card_att VALUES (10201, 102, 1, 200, 50, 0, 6, 5);
INSERT INTO info_card_att VALUES (10301, 103, 1, 500, 60, 0, 20, 10);
INSERT INTO info_card_att VALUES (20101, 201, 1, 1000, 30, 0, 30, 30);
-- The battle's units show their health badge (SliderHp reads fight.OpenBlood).
INSERT INTO system_setting (id, "key", "values", "desc", "type", "clasz") VALUES (8002, 'fight.OpenBlood', '1', 'health badge on battle units', 'int', 'coc');
-- Partners (init_9_Fighting_partner): a physical one the user owns and a magic one to unlock for 7 days,
-- 30 days or for good (unlockSilver type#silver); stats are base|per level.
INSERT INTO info_partner VALUES (1, 'Archer', 'Shoots from the back row.', 1, 'partner_1', 1, '7#100|30#300|0#1000', '', 0, 0, '', '', '100|12', '20|2', '15|2', '5|1', '6|1', '8|1', '10|1', '5|0', '5|0', '90|0', '5|0', '0|0', '0|0', '0|0');
INSERT INTO info_partner VALUES (2, 'Sorceress', 'Burns the front row.', 2, 'partner_2', 1, '7#120|30#360|0#1200', '', 0, 0, '', '', '80|10', '60|5', '5|1', '18|2', '9|1', '5|1', '9|1', '5|0', '5|0', '90|0', '5|0', '0|0', '0|0', '0|0');
-- The tips the account path and role creation show (UtilTips.showSysTips by key; type 1 is shown).
INSERT INTO system_tips (id, "key", "desc", type) VALUES (8001, 'usernameNull', 'The account name needs at least 5 characters.', 1);
INSERT INTO system_tips (id, "key", "desc", type) VALUES (8002, 'codeNull', 'The password needs at least 5 characters.', 1);
INSERT INTO system_tips (id, "key", "desc", type) VALUES (8003, 'textNull', 'Enter a name.', 1);
INSERT INTO system_tips (id, "key", "desc", type) VALUES (8004, 'textOverLong', 'The name is too long.', 1);
INSERT INTO system_tips (id, "key", "desc", type) VALUES (8005, 'systemNoOpen', 'This is not open yet.', 1);
INSERT INTO system_tips (id, "key", "desc", type) VALUES (8006, 'wordSensitiveTips', 'The text holds a word that is not allowed.', 1);
