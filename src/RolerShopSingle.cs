/*
 * Wraps one info_shop row together with the count already bought (num), and prices purchases that
 * rise linearly. Purchase number k, counted from 0, costs (k + 1) * Price, so getNeedsMoney gives
 * the next price. haveNum gives BuyNum minus num, or 9999 when BuyNumLimit is 0.
 */
using UnityEngine;
using LitJson;
using QUAVIRA;

public class RolerShopSingle {
	int moneys;
	public RolerShopSingle (int id, int num, info_shop it)
	{
		this.id = id;
		this.num = num;
		Num = num;
		itinfo_shop = it;
	}

	int id;
	int num;
	info_shop itinfo_shop;
	public int getNeedsMoney(){
		return needsMoney (num);
	}
	int needsMoney(int i){
		return (i + 1) * itinfo_shop.Price;
	}
	public int getMaxMoney(){
		if(itinfo_shop.BuyNum>num){
			moneys = 0;
			for(int i=0;i<itinfo_shop.BuyNum-num-1;i++){
				moneys += needsMoney (i);
			}
			moneys += needsMoney (num) * (itinfo_shop.BuyNum-num);
		}else{
			moneys = 0;
		}
		return moneys;
	}
	public int haveNum(){
		if (itinfo_shop.BuyNumLimit == 0) {	
			return 9999;
		}
		return itinfo_shop.BuyNum - num;
	}

	public int Id {
		get {
			return id;
		}
		set {
			id = value;
		}
	}

	public int Num {
		get {
			return num;
		}
		set {
			num = value;
		}
	}

	public info_shop Itinfo_shop {
		get {
			return itinfo_shop;
		}
		set {
			itinfo_shop = value;
		}
	}
}
