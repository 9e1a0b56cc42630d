// CMD指令集处理


// 命令文件添加写这里
namespace WW
{
    /// <summary>
    /// Mail command replies. On success each handler stores userMailMd5 with the reply's Time under
    /// md5Type.UserMail, keeping the hash paired with the time it was received.
    /// </summary>
    public class TalkCommandHandlerCOC : IJsonCommandHandler
    {
        /// <summary>
        /// 删除邮件【不附带附件】
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool delMail(JsonReceiveData data)
        {
            if (data.isSuccess())
            {

                Log.warn("邮件--删邮件");
                string md = UtilJson.getStr(data.Data, "userMailMd5");
                GameVariable.Roler.setdataMd5(md5Type.UserMail, md, data.Time);
                // The mail is removed locally by its int mailId only after the hash is stored; no
                // attachments are handled here.
                GameVariable.Roler.Ex.delMail(UtilJson.getInt(data.Data, "mailId"));
            }
            return data.isSuccess();
        }

        /// <summary>
        /// 取附件--两种处理方式
        /// 1.取完删除邮件 2.取完更改状态
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool getGoods(JsonReceiveData data)
        {
            if (data.isSuccess())
            {
                Log.warn("邮件--取附件");
                string md = UtilJson.getStr(data.Data, "userMailMd5");
                GameVariable.Roler.setdataMd5(md5Type.UserMail, md, data.Time);
                // The mail is deleted before its goods are handled, so this handler takes the
                // delete-after-collecting path. goodsHandle receives the whole Data plus Time, and
                // userCoin is applied last.
                GameVariable.Roler.Ex.delMail(UtilJson.getInt(data.Data, "mailId"));
                //处理附件
                UtilJsonData.goodsHandle(data.Data, data.Time);//获得邮件的奖励
                UtilJsonData.UserCoin(UtilJson.getData(data.Data, "userCoin"));
            }
            return data.isSuccess();
        }

        /// <summary>
        /// 已经读取（已读不删除邮件）
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool read(JsonReceiveData data)
        {
            if (data.isSuccess())
            {

                Log.warn("注册成功啦?!!!!!!!!!!!");
                string md = UtilJson.getStr(data.Data, "userMailMd5");
                // Only the hash is updated; no mail entry is changed by this handler.
                GameVariable.Roler.setdataMd5(md5Type.UserMail, md, data.Time);
            }
            return data.isSuccess();
        }

        /// <summary>
        /// 邮件列表
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool mailList(JsonReceiveData data)
        {
            if (data.isSuccess())
            {

                Log.warn("注册成功啦?!!!!!!!!!!!");

                // userMailList and userMailListIds are read unconditionally. userMailMd5 is stored
                // only if present, between the two list handlers.
                UtilJsonData.RoleMailList(UtilJson.getData(data.Data, "userMailList"));


                if (UtilJson.hasNode(data.Data, "userMailMd5"))
                {
                    string md = UtilJson.getStr(data.Data, "userMailMd5");
                    GameVariable.Roler.setdataMd5(md5Type.UserMail, md, data.Time);
                }
                UtilJsonData.RoleMailListIds(UtilJson.getData(data.Data, "userMailListIds"));
                //处理邮件id列表





            }

            return data.isSuccess();
        }


    }
}
