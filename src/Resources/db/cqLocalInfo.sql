-- The local game data (cqLocalInfo.db), as SQL text: the start turns it into the database file
-- (WW.GameData.loadDbNew). The schema of every table that live code queries with
-- "select * from <TABLE_NAME member>", columns as the IReadSql readers read them; only the rows a job needs.
-- Other files in this folder are run after this one, in name order.

CREATE TABLE cq_info_activity ("id" INTEGER, "title" TEXT, "content" TEXT, "type" INTEGER, "smallType" INTEGER, "endCondition" TEXT, "reward" TEXT, "noticeTime" TEXT DEFAULT '', "beginTime" TEXT, "endTime" TEXT, "beginTimeHour" TEXT, "endTimeHour" TEXT, "serverID" INTEGER, "sort" INTEGER, "isShow" INTEGER, "clientTipPic" TEXT, "taskOpen" TEXT, "IsJoin" INTEGER);
CREATE TABLE cq_info_activity_price ("id" INTEGER, "coins" TEXT, "items" TEXT, "equips" TEXT, "jobsEquips" TEXT);
CREATE TABLE cq_info_activity_word ("id" INTEGER, "name" TEXT, "desc" TEXT);
CREATE TABLE cq_info_announcement ("id" INTEGER, "condition" TEXT, "desc" TEXT, "variableNum" INTEGER, "place" TEXT);
CREATE TABLE cq_info_buff ("id" INTEGER, "name" TEXT, "animation" TEXT, "time" INTEGER, "effectType" INTEGER, "attribute1" INTEGER, "attribute2" INTEGER, "attribute3" INTEGER, "buffType" INTEGER, "position" TEXT, "bufferName" TEXT, "bufferPosion" TEXT, "bufferSize" INTEGER, "color" TEXT, "propTime" TEXT DEFAULT '', "attribute4" TEXT DEFAULT '', "priorityBuff" INTEGER DEFAULT 0);
CREATE TABLE cq_info_channel ("id" INTEGER, "channel" TEXT, "levelLimit" INTEGER, "wordColor" TEXT, "nameColor" TEXT, "index" INTEGER);
CREATE TABLE cq_info_charge ("id" INTEGER, "name" TEXT, "type" INTEGER, "diamond" INTEGER, "price" INTEGER, "firstRewardDiamond" INTEGER, "rewardDiamond" INTEGER, "exp" INTEGER, "icon" TEXT, "desc" TEXT, "isGM" INTEGER, "appStoreID" TEXT);
CREATE TABLE cq_info_chatWord ("id" INTEGER, "type" INTEGER, "color" TEXT, "canHit" INTEGER);
CREATE TABLE cq_info_city ("id" INTEGER, "title" TEXT, "content" TEXT, "firstDay" INTEGER, "attackBegin" TEXT, "attackEnd" TEXT, "applyBegin" TEXT, "applyEnd" TEXT, "goodsMaster" INTEGER, "goodsMember" INTEGER, "cost" TEXT, "mapId" INTEGER, "goodsResetTime" TEXT);
CREATE TABLE cq_info_critical ("id" INTEGER, "name" TEXT, "equipPlace" INTEGER);
CREATE TABLE cq_info_coinexchange ("id" INTEGER, "tipsWord" TEXT, "cost" TEXT, "buttonWord" TEXT, "reward" INTEGER, "daojuid" INTEGER);
CREATE TABLE cq_info_forge ("id" INTEGER, "name" TEXT, "forgeItemId" INTEGER, "forgeType" INTEGER, "cehuakan" TEXT, "itemLocation" INTEGER, "item" TEXT, "cost" TEXT);
CREATE TABLE cq_info_goods_coin ("id" INTEGER, "name" TEXT, "pic" TEXT, "desc" TEXT, "isShow" INTEGER, "type" INTEGER, "smallType" INTEGER, "quality" INTEGER, "num" INTEGER, "belongBag" INTEGER, "level" INTEGER);
CREATE TABLE cq_info_guildbase ("id" INTEGER, "cost" TEXT, "creatItemId" INTEGER, "creatItemNum" INTEGER, "memberNum" INTEGER, "guildName" INTEGER, "guildAnnou" INTEGER, "creatLv" INTEGER, "joinLv" INTEGER);
CREATE TABLE cq_info_guildevent ("id" INTEGER, "name" TEXT, "valueNum" INTEGER, "desc" TEXT);
CREATE TABLE cq_info_highcritical ("id" INTEGER, "childType" TEXT, "equipPlace" INTEGER, "need" INTEGER);
CREATE TABLE cq_info_luckynek ("id" INTEGER, "childType" TEXT, "equipPlace" INTEGER, "cost" TEXT, "needLevel" INTEGER, "strRate" INTEGER);
CREATE TABLE cq_info_magic ("id" INTEGER, "magID" INTEGER, "name" TEXT, "expend" INTEGER, "needL1" INTEGER, "l1Train" INTEGER, "lv" INTEGER, "descr" INTEGER, "coldTime" REAL);
CREATE TABLE cq_info_magic_levelfour ("id" INTEGER, "name" TEXT, "magicId" INTEGER, "playerLevel" INTEGER, "needLevel" INTEGER, "strLevel" INTEGER, "cost" TEXT, "propId" INTEGER, "job" INTEGER);
CREATE TABLE cq_info_magicatt ("id" INTEGER, "maxLv" INTEGER, "profession" INTEGER, "attDistance" TEXT, "aminitonType" INTEGER, "aminitonSpeed" INTEGER, "effectTarget" INTEGER, "effectObject" INTEGER, "effectType" INTEGER, "effectScale" TEXT, "effectNum" INTEGER, "hurtType" INTEGER, "hpCost" INTEGER, "damageType" INTEGER, "selfAnimation" TEXT, "contrailAnimation" TEXT, "radius" TEXT, "targetAnimation" TEXT, "targetAnimationTime" INTEGER, "hitAnimation" TEXT, "position" TEXT, "contrailDelayTime" INTEGER, "contrailSpeed" INTEGER, "attackAction" TEXT, "attackTime" INTEGER, "isAddModel" INTEGER, "isSelfAnimationBeforeRun" INTEGER, "objAnimatonWithAttack" INTEGER, "dropHPTime" INTEGER, "isDelete" INTEGER, "selfAnimationTime" INTEGER, "descId" INTEGER, "showNameId" TEXT, "skillNameposition" TEXT, "skillNameSize" INTEGER, "hitColor" TEXT, "triggerTime" REAL, "magicDistance" REAL, "duration" REAL, "skillPic" TEXT, "skillDesc" TEXT, "nameImage" TEXT);
CREATE TABLE cq_info_mail ("id" INTEGER, "name" TEXT, "from" TEXT, "title" TEXT, "content" TEXT, "contentNum" INTEGER, "time" INTEGER, "isShowRewards" INTEGER, "titleTran" INTEGER, "contentTran" INTEGER);
CREATE TABLE cq_info_map ("id" INTEGER, "name" TEXT, "mapPic" TEXT, "mapType" INTEGER, "reviveCoordinate" TEXT, "scene" TEXT, "teleportationId" TEXT, "randomTeleportation" TEXT, "mapCenter" TEXT, "size" TEXT, "smallMapName" TEXT, "zoom" REAL);
CREATE TABLE cq_info_monsteratt ("id" INTEGER, "levels" INTEGER, "exp" INTEGER, "acMin" INTEGER, "acMax" INTEGER, "macMin" INTEGER, "macMax" INTEGER, "dcMin" INTEGER, "dcMax" INTEGER, "mcMin" INTEGER, "mcMax" INTEGER, "scMin" INTEGER, "scMax" INTEGER, "hp" INTEGER, "mp" INTEGER, "luck" INTEGER, "curse" INTEGER, "hit" INTEGER, "dex" INTEGER, "magicHit" INTEGER, "magicDex" INTEGER, "poisonDex" INTEGER, "hpRecover" INTEGER, "mpRecover" INTEGER, "moveSpeed" INTEGER, "attSpeed" INTEGER, "name" TEXT, "monsterModle" TEXT, "monsterType" INTEGER, "monsterQua" INTEGER, "defenceField" INTEGER, "chase" INTEGER, "follow" INTEGER, "deadMusic" TEXT, "modelCor" TEXT, "modleScale" REAL);
CREATE TABLE cq_info_music ("id" INTEGER, "musicname" TEXT, "effect" TEXT);
CREATE TABLE cq_info_nobilityrank ("id" INTEGER, "rank" INTEGER, "name" TEXT, "prop" TEXT, "desc" TEXT);
CREATE TABLE cq_info_npc ("id" INTEGER, "name" TEXT, "mapId" INTEGER, "function" TEXT, "poison" TEXT, "model" TEXT, "dialogue" TEXT, "eventId" TEXT, "angle" TEXT);
CREATE TABLE cq_info_ordbrumap ("id" INTEGER, "name" TEXT, "mapInfoId" INTEGER, "bassId" INTEGER, "equipInfo" TEXT, "telid" INTEGER, "type" INTEGER, "sort" INTEGER, "mapPic" TEXT, "activeId" INTEGER, "des" TEXT);
CREATE TABLE cq_info_recover ("id" INTEGER, "typeName" TEXT, "price" TEXT, "recoverType" INTEGER, "itemType" INTEGER, "itemId" TEXT, "sort" INTEGER);
CREATE TABLE cq_info_refining ("id" INTEGER, "name" TEXT, "equipPlace" INTEGER, "refiningType" TEXT);
CREATE TABLE cq_info_refining_prop ("id" INTEGER, "childType" TEXT, "cost" TEXT);
CREATE TABLE cq_info_reloading ("id" INTEGER, "name" TEXT, "part" INTEGER, "index" INTEGER);
CREATE TABLE cq_info_resetting ("id" INTEGER, "stdMode" INTEGER, "limitLevel" TEXT, "cost" TEXT);
CREATE TABLE cq_info_roleattribute ("id" INTEGER, "levels" INTEGER, "exp" INTEGER, "acMin" INTEGER, "acMax" INTEGER, "macMin" INTEGER, "macMax" INTEGER, "dcMin" INTEGER, "dcMax" INTEGER, "mcMin" INTEGER, "mcMax" INTEGER, "scMin" INTEGER, "scMax" INTEGER, "hp" INTEGER, "mp" INTEGER, "luck" INTEGER, "curse" INTEGER, "hit" INTEGER, "dex" INTEGER, "magicHit" INTEGER, "magicDex" INTEGER, "poisonDex" INTEGER, "hpRecover" INTEGER, "mpRecover" INTEGER, "moveSpeed" INTEGER, "attSpeed" INTEGER, "jobs" INTEGER);
CREATE TABLE cq_info_shop ("id" INTEGER, "type" INTEGER, "goodsId" INTEGER, "sellBeginTime" TEXT, "sellEndTime" TEXT, "sellType" INTEGER, "sellNum" INTEGER);
CREATE TABLE cq_info_shop_goods ("id" INTEGER, "name" TEXT, "desc" TEXT, "itemId" INTEGER, "price" TEXT);
CREATE TABLE cq_info_skillcon ("id" INTEGER, "name" TEXT, "lunPan" INTEGER, "function" TEXT);
CREATE TABLE cq_info_specialring ("id" INTEGER, "type" INTEGER, "typeWord" TEXT, "itemId" INTEGER, "itemWord" TEXT, "cost" TEXT);
CREATE TABLE cq_info_stditemplace ("id" INTEGER, "placeName" TEXT, "stdMode" INTEGER);
CREATE TABLE cq_info_stditems ("id" INTEGER, "name" TEXT, "profession" TEXT, "StdMode" INTEGER, "Shape" INTEGER, "Weight" INTEGER, "Anicount" INTEGER, "Looks" TEXT, "DuraMax" INTEGER, "pro" TEXT, "Need" INTEGER, "NeedLevel" INTEGER, "Price" INTEGER, "Stock" INTEGER, "NoHero" INTEGER, "Power" INTEGER, "Upgrade" INTEGER, "Color" INTEGER, "Light" INTEGER, "Descr" TEXT, "OverLap" INTEGER, "groundIcon" TEXT, "equipScore" INTEGER, "quality" INTEGER, "bindSkill" INTEGER, "buff" TEXT, "bind" INTEGER, "buffProb" INTEGER, "itemValue" TEXT, "announcement" INTEGER, "hint" INTEGER, "isUse" INTEGER, "isAddProp" TEXT);
CREATE TABLE cq_info_strengthen ("id" INTEGER, "childType" TEXT, "strProp" INTEGER, "strLevel" INTEGER, "needLevel" INTEGER, "cost" TEXT, "strRate" INTEGER);
CREATE TABLE cq_info_strengthen_base ("id" INTEGER, "name" TEXT, "type" INTEGER, "equipPlace" INTEGER, "strengthenId" TEXT);
CREATE TABLE cq_info_strengthenprop ("id" INTEGER, "equipPosition" INTEGER, "limitLevel" INTEGER, "addProp" TEXT);
CREATE TABLE cq_info_suiname ("id" INTEGER, "surname" TEXT, "malename" TEXT, "womenname" TEXT);
CREATE TABLE cq_info_teleportation ("id" INTEGER, "locationCoordinate" TEXT, "name" TEXT, "locationMap" INTEGER, "targetMap" INTEGER, "teleportationLimit" TEXT, "bornCoordinate" TEXT);
CREATE TABLE cq_info_umeng ("id" INTEGER, "name" TEXT, "desc" TEXT, "isfirst" INTEGER);
CREATE TABLE cq_info_word ("id" INTEGER, "desc" TEXT);
CREATE TABLE info_activity_discounted ("id" INTEGER, "itemId" TEXT, "discountNum" TEXT, "repeat" TEXT);
CREATE TABLE info_card_new ("id" INTEGER, "desc" TEXT, "nameID" INTEGER, "descID" INTEGER, "pic" TEXT, "type" INTEGER, "model" TEXT, "skillList" TEXT, "modelScale" TEXT, "hpPos" TEXT, "hpscale" TEXT, "skill" TEXT, "arms" INTEGER, "restraint" INTEGER);
CREATE TABLE info_chapter ("id" INTEGER, "name" TEXT, "nameId" INTEGER, "desc" TEXT, "chapterDescId" INTEGER, "background" TEXT, "level" INTEGER, "difficult" INTEGER, "openType" INTEGER, "openValue" INTEGER, "firstStoryID" INTEGER, "nextchapterID" INTEGER, "reward" TEXT, "chapterNum" INTEGER, "batch" INTEGER, "enemy1" TEXT, "enemy2" TEXT, "enemy3" TEXT, "enemy1Pos" TEXT, "enemy2Pos" TEXT, "enemy3Pos" TEXT);
CREATE TABLE info_event ("id" INTEGER, "eventName" TEXT, "eventCondition" INTEGER, "eventValue" TEXT, "pause" INTEGER, "eventResult" INTEGER, "eventResultValue" INTEGER, "cardCamp" INTEGER, "goFight" INTEGER, "eventArea" TEXT, "isNew" INTEGER, "targetOpen" INTEGER, "targetTip" INTEGER);
CREATE TABLE info_event_card ("id" INTEGER, "pos" TEXT, "name" TEXT, "cardId" INTEGER, "num" INTEGER, "valueId" INTEGER, "mapBubble" TEXT, "cardCamp" INTEGER);
CREATE TABLE info_function_open ("id" INTEGER, "function" TEXT, "level" INTEGER);
CREATE TABLE info_goods_pet ("name" TEXT, "id" INTEGER, "pic" TEXT, "desc" TEXT, "isShow" INTEGER, "type" INTEGER, "smallType" INTEGER, "quality" INTEGER, "num" INTEGER, "belongBag" INTEGER, "level" INTEGER, "isUsing" INTEGER, "sellPrice" TEXT, "sort" INTEGER, "countInfoId" INTEGER, "HP" INTEGER, "MP" INTEGER, "physicAtt" INTEGER, "magicAtt" INTEGER, "phycDef" INTEGER, "magicDef" INTEGER, "speed" INTEGER, "crit" INTEGER, "tiLiUp" INTEGER, "faLiUp" INTEGER, "liLiangUp" INTEGER, "naLiUp" INTEGER, "minJieUp" INTEGER, "HPTalent" INTEGER, "MPTalent" INTEGER, "attTalent" INTEGER, "defTalent" INTEGER, "speedTalent" INTEGER, "talentScale" TEXT, "talentAdd" REAL, "growth" REAL, "growthScale" TEXT, "growthAdd" REAL, "skillList" TEXT, "commonSkill" INTEGER);
CREATE TABLE info_guild ("id" INTEGER, "creatCost" INTEGER, "openLv" INTEGER, "nameChacterLimit" INTEGER, "recruitChacterLimit" INTEGER, "declarationChacterLimit" INTEGER, "transDay" INTEGER, "needDay" INTEGER, "needDonat" INTEGER, "openTime" INTEGER, "closeTime" INTEGER, "viceCaptainNum" INTEGER, "adminNum" INTEGER, "memberNum" INTEGER, "requestDonateTime" INTEGER, "donateTime" INTEGER, "searchCupDLimit" INTEGER, "searchCupULimit" INTEGER, "blacklistTime" INTEGER, "chatPages" INTEGER, "chatChacterLimit" INTEGER, "donateNumLimt" INTEGER, "guildBoxNum" INTEGER);
CREATE TABLE info_guild_box ("id" INTEGER, "chestLv" INTEGER, "chestExp" INTEGER, "needExp" INTEGER, "boxInfoId" INTEGER);
CREATE TABLE info_guild_give ("id" INTEGER, "cardQuality" INTEGER, "donateNum" INTEGER, "requestDonateNum" INTEGER, "priceGold" INTEGER, "priceExp" INTEGER);
CREATE TABLE info_guild_member ("id" INTEGER, "name" TEXT, "transferCaptain" INTEGER, "upViceCaptain" INTEGER, "downViceCaptain" INTEGER, "delMember" INTEGER, "changeApplyNotice" INTEGER, "changeNotice" INTEGER, "apply" INTEGER, "upAdmin" INTEGER, "downAdmin" INTEGER, "mail" INTEGER, "changeRecruit" INTEGER);
CREATE TABLE info_item ("id" INTEGER, "itemName" TEXT, "itemInfo" TEXT, "itemPic" TEXT, "type" INTEGER, "smallType" INTEGER, "useEffect" INTEGER, "useLv" INTEGER, "outlineCor" TEXT);
CREATE TABLE info_languages ("id" INTEGER, "remark" TEXT, "content" TEXT);
CREATE TABLE info_map ("id" INTEGER, "name" TEXT, "pic" TEXT, "type" INTEGER, "reviveMapID" INTEGER, "revivePosition" TEXT, "transferPosition" TEXT, "mapFile" TEXT, "randomMonsterDropID" INTEGER, "music" TEXT);
CREATE TABLE info_map_drop ("id" INTEGER, "a_base" TEXT, "a_left" TEXT, "a_right" TEXT, "b_base" TEXT, "b_left" TEXT, "b_right" TEXT, "map_scale" INTEGER, "move_next_length" INTEGER, "name" TEXT, "no_move_drop" TEXT, "a_right_bottom" TEXT, "a_right_up" TEXT, "a_left_bottom" TEXT, "a_left_up" TEXT, "b_right_up" TEXT, "b_right_bottom" TEXT, "b_left_up" TEXT, "b_left_bottom" TEXT, "openArea" TEXT, "openEvent" TEXT, "map_collision" TEXT, "coordinateOff" TEXT);
CREATE TABLE info_model ("id" INTEGER, "model" TEXT);
CREATE TABLE info_name ("id" INTEGER, "wordNumLimit" INTEGER);
CREATE TABLE info_name_limit ("id" INTEGER, "wordLimit" TEXT);
CREATE TABLE info_novice_new ("id" INTEGER, "name" TEXT, "cardId" INTEGER, "groupID" INTEGER, "button" TEXT, "position" TEXT, "qiPaoPosition" TEXT, "handStartPosition" TEXT, "handEndPosition" TEXT, "qiPaoDaXiao" INTEGER, "qiPaoHW" TEXT, "modelScale" TEXT);
CREATE TABLE info_partner ("id" INTEGER, "name" TEXT, "desc" TEXT, "type" INTEGER, "pic" TEXT, "model" INTEGER, "unlockSilver" TEXT, "skillList" TEXT, "commonSkill" INTEGER, "talentSkill" INTEGER, "passiveIDList" TEXT, "skills" TEXT, "HP" TEXT, "MP" TEXT, "physicAtt" TEXT, "magicAtt" TEXT, "magicDef" TEXT, "phycDef" TEXT, "speed" TEXT, "crit" TEXT, "disCrit" TEXT, "shoot" TEXT, "miss" TEXT, "hpAdd" TEXT, "skillStop" TEXT, "skillDis" TEXT);
CREATE TABLE info_rank ("id" INTEGER, "name" TEXT, "nameID" INTEGER, "exp" INTEGER, "expMax" INTEGER, "pic" TEXT, "rankSection" TEXT, "robotWaitTime" INTEGER, "rankWaitTime" INTEGER, "arenaID" INTEGER, "showWaitTime" INTEGER);
CREATE TABLE info_role ("id" INTEGER, "pic" TEXT, "headMan" TEXT, "headWomen" TEXT, "name" TEXT, "desc" TEXT, "HP" INTEGER, "MP" INTEGER, "physicAtt" INTEGER, "magicAtt" INTEGER, "magicDef" INTEGER, "phycDef" INTEGER, "speed" INTEGER, "crit" INTEGER, "commonSkill" INTEGER, "talentSkill" INTEGER, "skillList" TEXT, "tiLiUp" INTEGER, "faLiUp" INTEGER, "liLiangUp" INTEGER, "naLiUp" INTEGER, "minJieUp" INTEGER, "point" INTEGER, "modelMan" INTEGER, "modelWomen" INTEGER);
CREATE TABLE info_role_create ("id" INTEGER, "model" INTEGER, "pic" TEXT, "chooseJob" TEXT, "sex" INTEGER);
CREATE TABLE info_role_name_first ("id" INTEGER, "name" TEXT);
CREATE TABLE info_role_name_man ("id" INTEGER, "name" TEXT);
CREATE TABLE info_role_name_women ("id" INTEGER, "name" TEXT);
CREATE TABLE info_rune ("id" INTEGER, "name" TEXT, "equip" INTEGER, "prop" TEXT, "type" TEXT, "level" INTEGER, "pic" TEXT, "price" INTEGER);
CREATE TABLE info_scene ("id" INTEGER, "name" TEXT, "height" INTEGER, "width" INTEGER, "rate" REAL, "mapName" TEXT, "attackRobot" TEXT, "defenceRobot" TEXT, "mapdrop" TEXT, "mapColor" TEXT);
CREATE TABLE info_shop ("id" INTEGER, "name" TEXT, "desc" TEXT, "nameID" INTEGER, "descID" INTEGER, "goodsID" INTEGER, "goodsNum" INTEGER, "shopType" INTEGER, "macthLevel" INTEGER, "priceType" TEXT, "price" TEXT, "priceAdd" INTEGER, "buyNumLimit" INTEGER, "buyNum" INTEGER, "shopNum" INTEGER);
CREATE TABLE info_skill ("id" INTEGER, "desc" TEXT, "type" INTEGER, "effectTarget" INTEGER, "effectObject" INTEGER, "effectType" INTEGER, "hurtType" INTEGER, "hpCost" INTEGER, "damageType" INTEGER, "damage1" INTEGER, "damage2" INTEGER, "energy" INTEGER, "selfAnimation" TEXT, "contrailAnimation" TEXT, "targetAnimation" TEXT, "targetAnimationTime" REAL, "position" TEXT, "contrailDelayTime" REAL, "contrailSpeed" REAL, "dropHPTime" REAL, "selfAnimationTime" REAL, "releaseBody" INTEGER, "descId" INTEGER, "showNameId" INTEGER, "skillNameposition" TEXT, "skillNameSize" TEXT, "hitColor" TEXT, "skillPic" TEXT, "intervalTime" REAL);
CREATE TABLE info_skill_buff ("id" INTEGER, "animation" TEXT, "type" INTEGER, "effectType" INTEGER, "position" TEXT, "time" TEXT, "skillLayer" INTEGER, "bufferName" INTEGER, "bufferPosion" TEXT, "bufferSize" INTEGER);
CREATE TABLE info_soundsetting ("id" INTEGER, "Position" TEXT, "clipName" TEXT, "need" TEXT);
CREATE TABLE info_story ("id" INTEGER, "storyName" TEXT, "storyDesc" TEXT, "storyDescId" INTEGER, "storyNameId" INTEGER, "openCondition" TEXT, "openValue" TEXT, "cardLimit" TEXT, "timeStr" INTEGER, "mapStr" TEXT, "cameraStr" INTEGER, "eventId" TEXT, "winCondition" TEXT, "starCondition" TEXT, "loseCondition" TEXT, "defaultCard" TEXT, "firstPrice" TEXT, "attenuation" INTEGER, "attenuationValue" INTEGER, "storyType" INTEGER, "nextStoryID" INTEGER, "chapterID" INTEGER, "storyPic" TEXT, "previewGoods" TEXT, "starConditionId" TEXT, "coordinateOff" TEXT, "bossId" INTEGER, "roleExp" INTEGER, "cardExp" INTEGER, "isReverse" INTEGER, "price1" TEXT, "price2" TEXT, "price3" TEXT);
CREATE TABLE info_task ("id" INTEGER, "taskName" TEXT, "rewardConditionText" TEXT, "taskPic" TEXT, "condition" TEXT, "reward" TEXT, "taskOpen" TEXT);
CREATE TABLE system_setting ("id" INTEGER, "key" TEXT, "values" TEXT, "desc" TEXT, "type" TEXT, "clasz" TEXT);
CREATE TABLE system_tips ("id" INTEGER, "key" TEXT, "desc" TEXT, "type" INTEGER);
-- info_translation: id and one text column per language, named by info_languages.remark; a language
-- without its own column reads "Chinese".
CREATE TABLE info_translation ("id" INTEGER, "Chinese" TEXT);

-- Rows.
-- cq_info_map 1: the first map (read through GameData.getTableByID; the shared tests read it).
INSERT INTO cq_info_map ("id", "name", "mapPic", "mapType", "reviveCoordinate", "scene", "teleportationId", "randomTeleportation", "mapCenter", "size", "smallMapName", "zoom") VALUES (1, 'map1', 'map1', 1, '10#0#10', 'map1', '', '10#0#10', '0#0#0', '100|100', 'map1', 1.0);
