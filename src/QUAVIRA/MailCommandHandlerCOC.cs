/*
 * Handles mail replies for claiming attachments, deleting and listing. On success, getGoods and
 * delMail remove the mail named by mailId. getGoods also applies any roleCards and roleMoney
 * nodes. Each method then replaces the whole mail list from a mails node when one is present.
 */
using UnityEngine;
using LitJson;
namespace QUAVIRA
{
    public class MailCommandHandlerCOC: IJsonCommandHandler
    {
        public bool getGoods(JsonReceiveData receiveData)
        {
			if (receiveData.isSuccess ()) {
				var list = receiveData.Data;
				// mailId is optional; when it is absent, no mail is removed.
				if (UtilJson.hasNode (list, "mailId")) {
					int mailId = UtilJson.getInt (list, "mailId");
					GameVariable.Roler.Ex.delMail (mailId);
				}
				string boxStr = UtilJson.getStr (list, "boxStr");

				// roleCards and roleMoney are each optional and are applied independently.
				if (UtilJson.hasNode (receiveData.Data, "roleCards")) {
					UtilJsonData.roleCardsHandle (UtilJson.getData (receiveData.Data, "roleCards"));
				}
				if (UtilJson.hasNode (receiveData.Data, "roleMoney")) {
					UtilJsonData.roleMoneyHandle (UtilJson.getData (receiveData.Data, "roleMoney"));
				}
					

			} 

			// This is outside the success check, so a failed reply that still carries mails also
			// replaces the list.
			if (UtilJson.hasNode (receiveData.Data, "mails")) {
				UtilJsonData.RoleMailList(UtilJson.getData (receiveData.Data, "mails"));
			}
            return receiveData.isSuccess();
        }

        public bool delMail(JsonReceiveData receiveData)
        {
			if (receiveData.isSuccess ()) {
				var list = receiveData.Data;
				if (UtilJson.hasNode (list, "mailId")) {
					int mailId = UtilJson.getInt (list, "mailId");
					GameVariable.Roler.Ex.delMail (mailId);
				}
			}

			// As in getGoods, the list refresh runs whether or not the reply succeeded.
			if (UtilJson.hasNode (receiveData.Data, "mails")) {
				UtilJsonData.RoleMailList(UtilJson.getData (receiveData.Data, "mails"));
			}
            return receiveData.isSuccess();
        }


        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool getList(JsonReceiveData receiveData)
        {
			if (receiveData.isSuccess ()) {
				var list = receiveData.Data;
				// Unlike the other two handlers, getList reads mails only on success.
				if (UtilJson.hasNode (list, "mails")) {
					UtilJsonData.RoleMailList (UtilJson.getData (list, "mails"));
				}
			}
            return receiveData.isSuccess();
        }
    }
}
