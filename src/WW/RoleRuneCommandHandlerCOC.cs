/*
 * Handles the server's JSON replies for rune commands: buying, listing, reading the slots in use,
 * selling, opening a slot and saving slots. Each handler tests receiveData.isSuccess and returns
 * that same flag. On success, the buy, sell and open handlers pass the reply's roleMoney node to
 * UtilJsonData.roleMoneyHandle, while the list and slot handlers only query a node.
 */
using LitJson;
namespace WW
{
	public class RoleRuneCommandHandlerCOC : IJsonCommandHandler
	{
		//购买符石

		public bool buyRune (JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess ()) {
				var itRoot = receiveData.Data;
				// Money is applied only when the reply has a roleMoney node, so a successful buy
				// reply without one still returns true and leaves money as it was.
				if (UtilJson.hasNode (receiveData.Data, JSON_KEY.roleMoney.name)) {
					UtilJsonData.roleMoneyHandle (UtilJson.getData (receiveData.Data, JSON_KEY.roleMoney.name));
				}
			}

			return receiveData.isSuccess ();
		}

		//获取符石列表

		public bool getRoleRuneList (JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess ()) {
				var itRoot = receiveData.Data;
				UtilJson.hasNode (itRoot, JSON_KEY.roleRuneList.name);
			}
			return receiveData.isSuccess ();
		}

		//获取当前使用列表

		public bool getRoleRuneUse (JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess ()) {
				var itRoot = receiveData.Data;
				UtilJson.hasNode (itRoot, JSON_KEY.roleRuneUse.name);
			}
			return receiveData.isSuccess ();
		}

		//出售符石

		public bool saleRune (JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess ()) {
				var itRoot = receiveData.Data;

				UtilJsonData.roleMoneyHandle (UtilJson.getData (receiveData.Data, JSON_KEY.roleMoney.name));

			}

			return receiveData.isSuccess ();
		}

		//开启符石孔

		public bool openRuneUse (JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess ()) {
				var itRoot = receiveData.Data;

				UtilJsonData.roleMoneyHandle (UtilJson.getData (receiveData.Data, JSON_KEY.roleMoney.name));

			}
			return receiveData.isSuccess ();
		}

		//保存使用格子

		public bool saveRuneUse (JsonReceiveData receiveData)
		{
			if (receiveData.isSuccess ()) {
				var itRoot = receiveData.Data;
				UtilJson.hasNode (itRoot, JSON_KEY.roleRuneUse.name);
			}
			return receiveData.isSuccess ();
		}

	}
}
