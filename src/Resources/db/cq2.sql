-- Rows for the CQ client's chat, mail, friends, team, trade, stall, guild, rank, rewards and rune screens
-- (run after cqLocalInfo.sql, which creates the tables; the two tables it lacks are created here).

-- Chat channels 1 system, 2 world, 3 guild, 4 team, 5 private (chatCon tabs; liaotian/mainChatItemCon read them by id).
INSERT INTO cq_info_channel ("id", "channel", "levelLimit", "wordColor", "nameColor", "index") VALUES (1, '[系统]', 0, 'ffde00', 'ff0000', 1);
INSERT INTO cq_info_channel ("id", "channel", "levelLimit", "wordColor", "nameColor", "index") VALUES (2, '[世界]', 0, 'ffffff', '00ff00', 2);
INSERT INTO cq_info_channel ("id", "channel", "levelLimit", "wordColor", "nameColor", "index") VALUES (3, '[行会]', 0, 'ffffff', '00c0ff', 3);
INSERT INTO cq_info_channel ("id", "channel", "levelLimit", "wordColor", "nameColor", "index") VALUES (4, '[队伍]', 0, 'ffffff', 'ffa000', 4);
INSERT INTO cq_info_channel ("id", "channel", "levelLimit", "wordColor", "nameColor", "index") VALUES (5, '[私聊]', 0, 'ff80ff', 'ff80ff', 5);

-- Mail types (particulars reads the sender by the mail's type).
INSERT INTO cq_info_mail ("id", "name", "from", "title", "content", "contentNum", "time", "isShowRewards", "titleTran", "contentTran") VALUES (1, 'system', '系统', '系统邮件', '', 0, 0, 1, 0, 0);

-- Nobility ranks shown by governmentCon (row id = the rank id the server sends as topId).
INSERT INTO cq_info_nobilityrank ("id", "rank", "name", "prop", "desc") VALUES (1, 1, '公爵', '1#100', '声望第一');
INSERT INTO cq_info_nobilityrank ("id", "rank", "name", "prop", "desc") VALUES (2, 2, '侯爵', '1#80', '声望第二');
INSERT INTO cq_info_nobilityrank ("id", "rank", "name", "prop", "desc") VALUES (3, 3, '伯爵', '1#60', '声望第三');
INSERT INTO cq_info_nobilityrank ("id", "rank", "name", "prop", "desc") VALUES (4, 4, '子爵', '1#40', '声望第四');
INSERT INTO cq_info_nobilityrank ("id", "rank", "name", "prop", "desc") VALUES (5, 5, '男爵', '1#20', '声望第五');

-- Guild rules (row 1): creation cost "currency#amount", item needed, member cap, name/notice lengths, levels.
INSERT INTO cq_info_guildbase ("id", "cost", "creatItemId", "creatItemNum", "memberNum", "guildName", "guildAnnou", "creatLv", "joinLv") VALUES (1, '5#1000', 0, 0, 50, 6, 50, 1, 1);

-- Runes (RuneManager reads the whole tables): equip 1 attack, 2 defence, 3 special slot kind; type/prop are
-- "|"-separated property codes (RuneType) and their values.
INSERT INTO info_rune ("id", "name", "equip", "prop", "type", "level", "pic", "price") VALUES (101, '攻击符文', 1, '10', '1', 1, 'rune1', 100);
INSERT INTO info_rune ("id", "name", "equip", "prop", "type", "level", "pic", "price") VALUES (102, '血量符文', 2, '50|5', '2|102', 1, 'rune2', 100);
INSERT INTO info_rune ("id", "name", "equip", "prop", "type", "level", "pic", "price") VALUES (103, '攻速符文', 3, '3', '4', 1, 'rune3', 100);
CREATE TABLE info_rune_equip ("id" INTEGER, "equip" INTEGER, "runeNum" INTEGER, "runeLevel" TEXT, "openPrice" TEXT);
INSERT INTO info_rune_equip ("id", "equip", "runeNum", "runeLevel", "openPrice") VALUES (1, 1, 3, '1|5|10', '0|100|200');
INSERT INTO info_rune_equip ("id", "equip", "runeNum", "runeLevel", "openPrice") VALUES (2, 2, 3, '1|5|10', '0|100|200');
INSERT INTO info_rune_equip ("id", "equip", "runeNum", "runeLevel", "openPrice") VALUES (3, 3, 3, '1|5|10', '0|100|200');
-- The rune shop (shop type 4: the rune sale popup's buy price and roleRune.buyRune's shopInfoId), priced in
-- rune coin (price type 7, MoneyRune).
INSERT INTO info_shop ("id", "name", "desc", "nameID", "descID", "goodsID", "goodsNum", "shopType", "macthLevel", "priceType", "price", "priceAdd", "buyNumLimit", "buyNum", "shopNum") VALUES (401, '攻击符文', '', 0, 0, 101, 1, 4, 0, '7', '300', 0, 0, 0, 0);
INSERT INTO info_shop ("id", "name", "desc", "nameID", "descID", "goodsID", "goodsNum", "shopType", "macthLevel", "priceType", "price", "priceAdd", "buyNumLimit", "buyNum", "shopNum") VALUES (402, '血量符文', '', 0, 0, 102, 1, 4, 0, '7', '300', 0, 0, 0, 0);
INSERT INTO info_shop ("id", "name", "desc", "nameID", "descID", "goodsID", "goodsNum", "shopType", "macthLevel", "priceType", "price", "priceAdd", "buyNumLimit", "buyNum", "shopNum") VALUES (403, '攻速符文', '', 0, 0, 103, 1, 4, 0, '7', '300', 0, 0, 0, 0);

-- Monthly sign-in days of list type '1' (signInAwardCon), each with its reward row in cq_info_activity_price.
CREATE TABLE cq_info_signin ("id" INTEGER, "type" TEXT, "day" TEXT, "price" INTEGER, "startTime" TEXT, "endTime" TEXT, "receiveOrder" INTEGER);
INSERT INTO cq_info_signin ("id", "type", "day", "price", "startTime", "endTime", "receiveOrder") VALUES (1, '1', '1', 901, '', '', 1);
INSERT INTO cq_info_signin ("id", "type", "day", "price", "startTime", "endTime", "receiveOrder") VALUES (2, '1', '2', 901, '', '', 2);
INSERT INTO cq_info_signin ("id", "type", "day", "price", "startTime", "endTime", "receiveOrder") VALUES (3, '1', '3', 901, '', '', 3);
INSERT INTO cq_info_activity_price ("id", "coins", "items", "equips", "jobsEquips") VALUES (901, '4#100', '3001#1', '', '');

-- Chat text colour entry (liaotianItemCon and the private chat rows read entry 1).
INSERT INTO cq_info_chatWord ("id", "type", "color", "canHit") VALUES (1, 1, 'ffffff', 1);
