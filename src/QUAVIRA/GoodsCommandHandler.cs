/*
 * Handles item replies for use, sale, equip/unequip and composition. Each handler logs success or
 * failure and returns data.isSuccess(). Only goodsUse changes state.
 */
using UnityEngine;
using LitJson;

namespace QUAVIRA
{
	public class GoodsCommandHandler:IJsonCommandHandler
	{
		/// <summary>
		/// 道具使用
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool goodsUse(JsonReceiveData data)
		{
			if (data.isSuccess ()) {
				Log.warn ("道具使用成功啦?!!!!!!!!!!!");
				// The steps run in order: coins are updated, then the userGoodsMd5 string is
				// stored under md5Type.UserGoods with data.Time, then goodsHandle applies the
				// goods changes from the same payload and time.
				UtilJsonData.UserCoin (UtilJson.getData (data.Data, "userCoin"));
				string userGoodsMd5=UtilJson.getStr (data.Data, "userGoodsMd5");
				GameVariable.Roler.setdataMd5 (md5Type.UserGoods, userGoodsMd5, data.Time);
				UtilJsonData.goodsHandle (data.Data, data.Time);

			} else {
				Log.warn ("道具使用失败了!!!!!!!!!!!");

			}
			return data.isSuccess ();
		}

		/// <summary>
		/// 道具出售
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool goodsSell(JsonReceiveData data)
		{
			if (data.isSuccess ()) {
				Log.warn ("道具出售成功啦?!!!!!!!!!!!");

			} else {
				Log.warn ("道具出售失败了!!!!!!!!!!!");

			}
			return data.isSuccess ();
		}


		/// <summary>
		/// 道具装备/卸下
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool equipUse(JsonReceiveData data)
		{
			if (data.isSuccess ()) {
				Log.warn ("道具装备/卸下成功啦?!!!!!!!!!!!");

			} else {
				Log.warn ("道具装备/卸下失败了!!!!!!!!!!!");

			}
			return data.isSuccess ();
		}





		/// <summary>
		/// 道具合成
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool goodsComposed(JsonReceiveData data)
		{
			if (data.isSuccess ()) {
				Log.warn ("道具合成成功啦?!!!!!!!!!!!");

			} else {
				Log.warn ("道具合成失败了!!!!!!!!!!!");

			}
			return data.isSuccess ();
		}





	}


}
