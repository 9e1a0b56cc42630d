/*
 * Maps single rows of SQLite tables onto plain data classes for guild settings, guild chests,
 * guild donations, guild locations, guild log entries, guild member actions, head images, level
 * experience, mail and maps. Each class implements IReadSql through readFromReader, which takes a
 * SqliteDataReader already positioned on a row, looks each column up by name and writes the value
 * into a private field, usually copying the row key into the inherited infoID as well. The classes
 * share no state with each other. Each instance holds one row, and its public properties get and
 * set those fields afterwards with no checks. Because lookups are by name, column order in a table
 * does not matter, but a missing column, or a NULL read as int or string, makes the call throw
 * partway through.
 */
using System;
using System.Data;
using System.Text;
using Mono.Data.Sqlite;

namespace WW
{
    /// <summary>
    /// Holds one row of guild rule values, all integers; readFromReader fills the fields from
    /// same-named columns, and the properties are pass-through accessors with no validation.
    /// </summary>
    public class info_guild : WWObject, IReadSql
    {

        /// <summary>
        /// Row key; readFromReader copies it into infoID, so both hold the same value after a load
        /// unless one is reassigned later.
        /// </summary>
        int id;
        int creatCost;
        int openLv;
        int nameChacterLimit;
        int recruitChacterLimit;
        int declarationChacterLimit;
        int transDay;
        int needDay;
        int needDonat;
        int openTime;
        int closeTime;
        int viceCaptainNum;
        int adminNum;
        int memberNum;
        int requestDonateTime;
        int donateTime;
        int searchCupDLimit;
        int searchCupULimit;
        int blacklistTime;
        int chatPages;
        int chatChacterLimit;
        int donateNumLimt;
        /// <summary>
        /// Backs the GuilidmaxBOXNum property and is loaded from the guildBoxNum column, not from a
        /// column carrying its own name, so trace it by that column name.
        /// </summary>
        int guilidmaxGiveNum;
        int guildBoxNum;

        public int Id { get => id; set => id = value; }
        public int CreatCost { get => creatCost; set => creatCost = value; }
        public int OpenLv { get => openLv; set => openLv = value; }
        public int NameChacterLimit { get => nameChacterLimit; set => nameChacterLimit = value; }
        public int RecruitChacterLimit { get => recruitChacterLimit; set => recruitChacterLimit = value; }
        public int DeclarationChacterLimit { get => declarationChacterLimit; set => declarationChacterLimit = value; }
        public int TransDay { get => transDay; set => transDay = value; }
        public int NeedDay { get => needDay; set => needDay = value; }
        public int NeedDonat { get => needDonat; set => needDonat = value; }
        public int OpenTime { get => openTime; set => openTime = value; }
        public int CloseTime { get => closeTime; set => closeTime = value; }
        public int ViceCaptainNum { get => viceCaptainNum; set => viceCaptainNum = value; }
        public int AdminNum { get => adminNum; set => adminNum = value; }
        public int MemberNum { get => memberNum; set => memberNum = value; }
        public int RequestDonateTime { get => requestDonateTime; set => requestDonateTime = value; }
        public int DonateTime { get => donateTime; set => donateTime = value; }
        public int SearchCupDLimit { get => searchCupDLimit; set => searchCupDLimit = value; }
        public int SearchCupULimit { get => searchCupULimit; set => searchCupULimit = value; }
        public int BlacklistTime { get => blacklistTime; set => blacklistTime = value; }
        public int ChatPages { get => chatPages; set => chatPages = value; }
        public int ChatChacterLimit { get => chatChacterLimit; set => chatChacterLimit = value; }
        public int DonateNumLimt { get => donateNumLimt; set => donateNumLimt = value; }
        /// <summary>
        /// Reads and writes guilidmaxGiveNum; the property name, the field name and the source
        /// column name all differ, so renaming any one of them means checking the other two.
        /// </summary>
        public int GuilidmaxBOXNum { get => guilidmaxGiveNum; set => guilidmaxGiveNum = value; }

        /// <summary>
        /// The reader must already have been advanced with Read() before this call. Each GetOrdinal
        /// call finds the column by name, and each GetInt32 fails if the column is missing or holds
        /// NULL. A failure midway leaves the fields assigned so far changed and the rest as they
        /// were, so a caught exception can leave a half-loaded object.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            id = read.GetInt32(read.GetOrdinal("id"));
            // Sets the inherited identifier right after the key is read, before any other column,
            // so infoID is already set even if a later column read throws.
            infoID = id;
            creatCost = read.GetInt32(read.GetOrdinal("creatCost"));
            openLv = read.GetInt32(read.GetOrdinal("openLv"));
            nameChacterLimit = read.GetInt32(read.GetOrdinal("nameChacterLimit"));
            recruitChacterLimit = read.GetInt32(read.GetOrdinal("recruitChacterLimit"));
            declarationChacterLimit = read.GetInt32(read.GetOrdinal("declarationChacterLimit"));
            transDay = read.GetInt32(read.GetOrdinal("transDay"));
            needDay = read.GetInt32(read.GetOrdinal("needDay"));
            needDonat = read.GetInt32(read.GetOrdinal("needDonat"));
            openTime = read.GetInt32(read.GetOrdinal("openTime"));
            closeTime = read.GetInt32(read.GetOrdinal("closeTime"));
            viceCaptainNum = read.GetInt32(read.GetOrdinal("viceCaptainNum"));
            adminNum = read.GetInt32(read.GetOrdinal("adminNum"));
            memberNum = read.GetInt32(read.GetOrdinal("memberNum"));
            requestDonateTime = read.GetInt32(read.GetOrdinal("requestDonateTime"));
            donateTime = read.GetInt32(read.GetOrdinal("donateTime"));
            searchCupDLimit = read.GetInt32(read.GetOrdinal("searchCupDLimit"));
            searchCupULimit = read.GetInt32(read.GetOrdinal("searchCupULimit"));
            blacklistTime = read.GetInt32(read.GetOrdinal("blacklistTime"));
            chatPages = read.GetInt32(read.GetOrdinal("chatPages"));
            chatChacterLimit = read.GetInt32(read.GetOrdinal("chatChacterLimit"));
            donateNumLimt = read.GetInt32(read.GetOrdinal("donateNumLimt"));
            guilidmaxGiveNum = read.GetInt32(read.GetOrdinal("guildBoxNum"));

        }

    }

    /// <summary>
    /// Holds one guild chest row. readFromReader loads the key, chest level, chest experience,
    /// needed experience and the boxInfoId link.
    /// </summary>
    public class info_guild_box : WWObject, IReadSql
    {
        int id;
        int chestLv;
        int chestExp;
        int needExp;
        int boxInfoId;
        int boxCard;
        int silverCard;
        int boxGold;
        int boxDiamond;
        public int Id { get => id; set => id = value; }
        public int ChestLv { get => chestLv; set => chestLv = value; }
        public int ChestExp { get => chestExp; set => chestExp = value; }
        public int BoxInfoId { get => boxInfoId; set => boxInfoId = value; }
        public int BoxCard { get => boxCard; set => boxCard = value; }
        public int SilverCard { get => silverCard; set => silverCard = value; }
        public int BoxGold { get => boxGold; set => boxGold = value; }
        public int BoxDiamond { get => boxDiamond; set => boxDiamond = value; }
        public int NeedExp { get => needExp; set => needExp = value; }

        /// <summary>
        /// Uses the same by-name reading pattern as info_guild. Only five columns are read here, so
        /// the table needs at least those five.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            id = read.GetInt32(read.GetOrdinal("id"));
            infoID = id;
            chestLv = read.GetInt32(read.GetOrdinal("chestLv"));
            chestExp = read.GetInt32(read.GetOrdinal("chestExp"));
            needExp = read.GetInt32(read.GetOrdinal("needExp"));
            boxInfoId = read.GetInt32(read.GetOrdinal("boxInfoId"));
        }

    }

    /// <summary>
    /// Holds one donation row keyed by id: card quality, donate and request counts, and gold and
    /// experience prices.
    /// </summary>
    public class info_guild_give : WWObject, IReadSql
    {

        int id;
        int cardQuality;
        int donateNum;
        int requestDonateNum;
        int priceGold;
        int priceExp;

        public int Id { get => id; set => id = value; }
        public int CardQuality { get => cardQuality; set => cardQuality = value; }
        public int DonateNum { get => donateNum; set => donateNum = value; }
        public int RequestDonateNum { get => requestDonateNum; set => requestDonateNum = value; }
        public int PriceGold { get => priceGold; set => priceGold = value; }
        public int PriceExp { get => priceExp; set => priceExp = value; }

        public void readFromReader(SqliteDataReader read)
        {
            // Assigns through the Id property rather than the field. The setter only stores the
            // value, so this has the same effect as writing id directly, and the next line reads
            // it back through the getter.
            Id = read.GetInt32(read.GetOrdinal("id"));
            infoID = Id;
            cardQuality = read.GetInt32(read.GetOrdinal("cardQuality"));
            donateNum = read.GetInt32(read.GetOrdinal("donateNum"));
            requestDonateNum = read.GetInt32(read.GetOrdinal("requestDonateNum"));
            priceGold = read.GetInt32(read.GetOrdinal("priceGold"));
            priceExp = read.GetInt32(read.GetOrdinal("priceExp"));
        }
    }

    /// <summary>
    /// Holds one location row with two integer columns and the text column cehuakan.
    /// </summary>
    public class info_guild_location : WWObject, IReadSql
    {
        int id;
        int area;
        int areaLanguage;
        string cehuakan;

        public int Id { get => id; set => id = value; }
        public int Area { get => area; set => area = value; }
        public int AreaLanguage { get => areaLanguage; set => areaLanguage = value; }
        public string Cehuakan { get => cehuakan; set => cehuakan = value; }

        public void readFromReader(SqliteDataReader read)
        {
            Id = read.GetInt32(read.GetOrdinal("id"));
            infoID = Id;
            // The text column is read before the integers. Order does not change the result,
            // because every lookup is by name, but a NULL here throws before area and areaLanguage
            // are set.
            cehuakan = read.GetString(read.GetOrdinal("cehuakan"));
            area = read.GetInt32(read.GetOrdinal("area"));
            areaLanguage = read.GetInt32(read.GetOrdinal("areaLanguage"));
        }

    }

    /// <summary>
    /// Holds one guild log template row with a text type, an integer value, a text description and
    /// tranId.
    /// </summary>
    public class info_guild_log : WWObject, IReadSql
    {
        int id;
        string type;
        int valueNum;
        string desc;
        int tranId;

        public int Id { get => id; set => id = value; }
        public string Type { get => type; set => type = value; }
        public int ValueNum { get => valueNum; set => valueNum = value; }
        public string Desc { get => desc; set => desc = value; }
        public int TranId { get => tranId; set => tranId = value; }

        public void readFromReader(SqliteDataReader read)
        {
            id = read.GetInt32(read.GetOrdinal("id"));
            infoID = id;
            // The Type property is filled from the column called name; no column called type is
            // read.
            type = read.GetString(read.GetOrdinal("name"));
            valueNum = read.GetInt32(read.GetOrdinal("valueNum"));
            desc = read.GetString(read.GetOrdinal("desc"));
            // Only the tranId read is guarded. If GetOrdinal or GetInt32 throws, an error is
            // logged and the same exception is rethrown with a bare throw. That keeps the original
            // stack trace, and the caller still sees the failure. By then id, type, valueNum and
            // desc are already assigned.
            try
            {
                tranId = read.GetInt32(read.GetOrdinal("tranId"));
            }
            catch (Exception)
            {
                Log.error("哈哈哈哈哈！！！ 关了unity 从服务器更新数据库 表 info_guild_log");
                throw;
            }
        }
    }

    /// <summary>
    /// Holds one row made of a text name plus integer columns such as transferCaptain, delMember,
    /// apply and mail, one per guild action.
    /// </summary>
    public class info_guild_member : WWObject, IReadSql
    {
        int id;
        string name;
        int transferCaptain;
        int upViceCaptain;
        int downViceCaptain;
        int delMember;
        int changeApplyNotice;
        int changeNotice;
        int apply;
        int upAdmin;
        int downAdmin;
        int mail;
        int changeRecruit;

        public int Id { get => id; set => id = value; }
        public string Name { get => name; set => name = value; }
        public int TransferCaptain { get => transferCaptain; set => transferCaptain = value; }
        public int UpViceCaptain { get => upViceCaptain; set => upViceCaptain = value; }
        public int DownViceCaptain { get => downViceCaptain; set => downViceCaptain = value; }
        public int DelMember { get => delMember; set => delMember = value; }
        public int ChangeApplyNotice { get => changeApplyNotice; set => changeApplyNotice = value; }
        public int ChangeNotice { get => changeNotice; set => changeNotice = value; }
        public int Apply { get => apply; set => apply = value; }
        public int UpAdmin { get => upAdmin; set => upAdmin = value; }
        public int DownAdmin { get => downAdmin; set => downAdmin = value; }
        public int Mail { get => mail; set => mail = value; }
        public int ChangeRecruit { get => changeRecruit; set => changeRecruit = value; }

        /// <summary>
        /// Reads id and name, then eleven integer action columns. Any of them being NULL or absent
        /// from the table throws, and the fields after it keep their previous values.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            Id = read.GetInt32(read.GetOrdinal("id"));
            infoID = Id;
            name = read.GetString(read.GetOrdinal("name"));
            transferCaptain = read.GetInt32(read.GetOrdinal("transferCaptain"));
            upViceCaptain = read.GetInt32(read.GetOrdinal("upViceCaptain"));
            downViceCaptain = read.GetInt32(read.GetOrdinal("downViceCaptain"));
            delMember = read.GetInt32(read.GetOrdinal("delMember"));
            changeApplyNotice = read.GetInt32(read.GetOrdinal("changeApplyNotice"));
            changeNotice = read.GetInt32(read.GetOrdinal("changeNotice"));
            apply = read.GetInt32(read.GetOrdinal("apply"));
            upAdmin = read.GetInt32(read.GetOrdinal("upAdmin"));
            downAdmin = read.GetInt32(read.GetOrdinal("downAdmin"));
            mail = read.GetInt32(read.GetOrdinal("mail"));
            changeRecruit = read.GetInt32(read.GetOrdinal("changeRecruit"));
        }
    }

    /// <summary>
    /// Holds one row pairing an integer key with the text value of the head column.
    /// </summary>
    public class info_head : WWObject, IReadSql
    {

        int id;
        string head;

        public int Id { get => id; set => id = value; }
        public string Head { get => head; set => head = value; }

        public void readFromReader(SqliteDataReader read)
        {

            Id = read.GetInt32(read.GetOrdinal("id"));
            // Reads the field id, which the Id setter on the line above has just written, so
            // infoID gets the value read from this row.
            infoID = id;
            Head = read.GetString(read.GetOrdinal("head"));
        }
    }

    /// <summary>
    /// Holds one row of the level table: key, level number, per-level exp and totalExp.
    /// </summary>
    public class info_level_exp : WWObject, IReadSql
    {

        int id;
        int level;
        int exp;
        int totalExp;
        public int Id { get => id; set => id = value; }
        public int Level { get => level; set => level = value; }
        public int Exp { get => exp; set => exp = value; }
        public int TotalExp { get => totalExp; set => totalExp = value; }

        /// <summary>
        /// Stores level, exp and totalExp as three separate reads, so any arithmetic relation
        /// between them comes from the table data alone, not from this code.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            id = read.GetInt32(read.GetOrdinal("id"));
            infoID = id;
            level = read.GetInt32(read.GetOrdinal("level"));
            exp = read.GetInt32(read.GetOrdinal("exp"));
            totalExp = read.GetInt32(read.GetOrdinal("totalExp"));
        }

    }

    public class info_mail : WWObject, IReadSql
    {
        int id;
        string name;
        string from;
        string title;
        string content;
        int contentNum;
        int time;
        int isShowRewards;
        int titleTran;
        int contentTran;
        public int Id { get => id; set => id = value; }
        public string Name { get => name; set => name = value; }
        public string From { get => from; set => from = value; }
        public string Title { get => title; set => title = value; }
        public string Content { get => content; set => content = value; }
        public int ContentNum { get => contentNum; set => contentNum = value; }
        public int Time { get => time; set => time = value; }
        public int IsShowRewards { get => isShowRewards; set => isShowRewards = value; }
        public int TitleTran { get => titleTran; set => titleTran = value; }
        public int ContentTran { get => contentTran; set => contentTran = value; }

        /// <summary>
        /// Reads four text columns (name, from, title, content) and six integer columns. A NULL in
        /// any text column makes GetString throw, and the integer fields after it stay unset for
        /// this row.
        /// </summary>
        public void readFromReader(SqliteDataReader read)
        {
            id = read.GetInt32(read.GetOrdinal("id"));
            infoID = id;
            name = read.GetString(read.GetOrdinal("name"));
            from = read.GetString(read.GetOrdinal("from"));
            title = read.GetString(read.GetOrdinal("title"));
            content = read.GetString(read.GetOrdinal("content"));
            contentNum = read.GetInt32(read.GetOrdinal("contentNum"));
            time = read.GetInt32(read.GetOrdinal("time"));
            isShowRewards = read.GetInt32(read.GetOrdinal("isShowRewards"));
            titleTran = read.GetInt32(read.GetOrdinal("titleTran"));
            contentTran = read.GetInt32(read.GetOrdinal("contentTran"));
        }
    }

    /// <summary>
    /// Unlike the other classes in this namespace, it keeps no id field of its own; the row key
    /// lives only in the inherited infoID.
    /// </summary>
    public class info_map : WWObject, IReadSql
    {
        string name;
        int type;
        int reviveMapID;
        /// <summary>
        /// Filled from a '|'-separated text column via UtilTools.splitInts; its length follows the
        /// column content, so callers reading fixed positions depend on the table data.
        /// </summary>
        int[] revivePosition;
        int[] transferPosition;
        string mapFile;
        int randomMonsterDropID;
        string music;
        string pic;
        public string Name { get => name; set => name = value; }
        public int Type { get => type; set => type = value; }
        public int ReviveMapID { get => reviveMapID; set => reviveMapID = value; }
        public int[] RevivePosition { get => revivePosition; set => revivePosition = value; }
        public int[] TransferPosition { get => transferPosition; set => transferPosition = value; }
        public string MapFile { get => mapFile; set => mapFile = value; }
        public int RandomMonsterDropID { get => randomMonsterDropID; set => randomMonsterDropID = value; }

        public string Music { get => music; set => music = value; }
        public string Pic { get => pic; set => pic = value; }

        public void readFromReader(SqliteDataReader read)
        {
            // The id column goes straight into infoID, because there is no local field to hold it.
            infoID = read.GetInt32(read.GetOrdinal("id"));
            name = read.GetString(read.GetOrdinal("name"));
            pic = read.GetString(read.GetOrdinal("pic"));
            type = read.GetInt32(read.GetOrdinal("type"));
            reviveMapID = read.GetInt32(read.GetOrdinal("reviveMapID"));
            // The column text goes to UtilTools.splitInts with '|' as the separator and
            // RemoveEmptyEntries. The column must be non-NULL text, because GetString is called on
            // it before any parsing.
            revivePosition = UtilTools.splitInts(read.GetString(read.GetOrdinal("revivePosition")), '|', StringSplitOptions.RemoveEmptyEntries);
            // Parsed the same way as revivePosition, from its own column; the two arrays are
            // independent and may differ in length.
            transferPosition = UtilTools.splitInts(read.GetString(read.GetOrdinal("transferPosition")), '|', StringSplitOptions.RemoveEmptyEntries);
            mapFile = read.GetString(read.GetOrdinal("mapFile"));
            randomMonsterDropID = read.GetInt32(read.GetOrdinal("randomMonsterDropID"));
            music = read.GetString(read.GetOrdinal("music"));
        }

    }
}
