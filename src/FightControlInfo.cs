/*
 * Holds one fighter's power meter and card state for a fight. The state is filled from server
 * JSON, changed locally during play, and refreshed from the server on request. The constructor
 * reads max power, current power, recovery speed, the next card, the waiting card ids and each
 * card's cooldown value. changePower and changePower_2 add to power and keep it within
 * 0..maxPower. getPower asks the server for the current value while a fight is running, and its
 * callback overwrites power with the reply.
 */
using System;
using UnityEngine;
using LitJson;
using QUAVIRA;

public class FightControlInfo
{
	private FightRoleInfo roleInfo;

	private float powerLeftRight;

	private float powerTure;

	private int xin;

	private int getPowerIndex;

	private float power;

	private int maxPower;

	private float powerRecoverySpeed;

	private int nextCard;

	private int old = 5;

	private int sign = 1;

	private int[] prepareCards = new int[4];

	private long[] coolingCard = new long[8];

	public int NextCard
	{
		get
		{
			return nextCard;
		}
		set
		{
			nextCard = value;
		}
	}

	public float Power
	{
		get
		{
			return power;
		}
		set
		{
			power = value;
		}
	}

	public int MaxPower => maxPower;

	public float PowerRecoverySpeed
	{
		get
		{
			return powerRecoverySpeed;
		}
		set
		{
			powerRecoverySpeed = value;
		}
	}

	public int[] PrepareCards
	{
		get
		{
			return prepareCards;
		}
		set
		{
			prepareCards = value;
		}
	}

	public long[] CoolingCard
	{
		get
		{
			return coolingCard;
		}
		set
		{
			coolingCard = value;
		}
	}

	/// <summary>
	/// Array lengths come from the JSON lists, so the 4- and 8-slot field defaults are replaced.
	/// coolingCard[j] is the nextCooling of cardList[j], so indices follow the server's card order.
	/// </summary>
	public FightControlInfo(JsonData data, FightRoleInfo roleInfo)
	{
		this.roleInfo = roleInfo;
		maxPower = UtilJson.getInt(data, "maxPower");
		power = UtilJson.getFloat(data, "powerStr");
		powerRecoverySpeed = UtilJson.getFloat(data, "powerRecoveySpeedStr");
		nextCard = UtilJson.getInt(data, "nextCard");
		JsonData waitCards = UtilJson.getData(data, "waitCardList");
		JsonData cards = UtilJson.getData(data, "cardList");
		Log.log(cards.Count);
		prepareCards = new int[waitCards.Count];
		coolingCard = new long[cards.Count];
		for (int i = 0; i < waitCards.Count; i++)
		{
			PrepareCards[i] = (int)waitCards[i];
		}
		for (int j = 0; j < cards.Count; j++)
		{
			long nextCooling = UtilJson.getLong(cards[j], "nextCooling");
			coolingCard[j] = nextCooling;
		}
		Log.log(old);
		Log.log(xin);
		Log.log(sign);
		Log.log(getPowerIndex);
	}

	/// <summary>
	/// Clamps after adding: with maxPower 10 and power 8, adding 5 gives 13, which becomes 10;
	/// adding -20 gives 0.
	/// </summary>
	public void changePower(float addPower)
	{
		power += addPower;
		power = Mathf.Max(power, 0f);
		power = Mathf.Min(power, maxPower);
	}

	/// <summary>
	/// Same clamp as changePower, but the change is scaled by one tenth: addPower 25 adds 2.5.
	/// </summary>
	public void changePower_2(float addPower)
	{
		power += addPower / 10f;
		power = Mathf.Max(power, 0f);
		power = Mathf.Min(power, maxPower);
	}

	/// <summary>
	/// Sends only while UtilFight.fightStatus is fighting; otherwise power keeps its local value.
	/// </summary>
	public void getPower()
	{
		if (UtilFight.fightStatus == fightStatus.fightStatus_fighting)
		{
			JsonCommand jsonCommand = new JsonCommand("fight.getPower");
			jsonCommand.appendParam("fightId", GameVariable.fightData.FightID);
			GameAuxiliary.sendDataWait(jsonCommand, getPower_BlackCall);
		}
	}

	/// <summary>
	/// On success with a "power" node, the server value replaces power without clamping. A failed
	/// reply or a missing node leaves power unchanged.
	/// </summary>
	public bool getPower_BlackCall(ReceiveData data)
	{
		if (data.isSuccess())
		{
			JsonData result = ((JsonReceiveData)data).Data;
			if (UtilJson.hasNode(result, "power"))
			{
				powerTure = UtilJson.getFloat(result, "power");
				power = powerTure;
			}
		}
		return false;
	}
}
