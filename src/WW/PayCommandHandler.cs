/*
 * Handles the pay-order reply. On success it reads the "userPayOrder" node from the data, and it
 * returns the server's success flag.
 */
using LitJson;
using UnityEngine;

namespace WW
{
   public class PayCommandHandler : IJsonCommandHandler
	{
		/// <summary>
		/// 拉取充值接口Order信息
		/// </summary>
		/// <param name="receiveData"></param>
		/// <returns></returns>
		public bool getNewPayOrder(JsonReceiveData receiveData)
		{

			if (receiveData.isSuccess())
			{
				UtilJson.getData(receiveData.Data, "userPayOrder");
			}
			return receiveData.isSuccess();

		}

	}
}
