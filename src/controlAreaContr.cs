/*
 * Toggles five area objects by a count. setQuyu turns on the one matching area and leaves the
 * others as they are. closeQuyu sets all five, so the first count areas are off and the rest are
 * on.
 */
using UnityEngine;

public class controlAreaContr : MonoBehaviour
{
	public GameObject quyu_1;

	public GameObject quyu_2;

	public GameObject quyu_3;

	public GameObject quyu_4;

	public GameObject quyu_5;

	private void Start()
	{
	}

	/// <summary>
	/// Only activates; a count outside 1..5 changes nothing.
	/// </summary>
	public void setQuyu(int count)
	{
		if (count == 1)
		{
			quyu_1.SetActive(value: true);
		}
		else if (count == 2)
		{
			quyu_2.SetActive(value: true);
		}
		else if (count == 3)
		{
			quyu_3.SetActive(value: true);
		}
		else if (count == 4)
		{
			quyu_4.SetActive(value: true);
		}
		else if (count == 5)
		{
			quyu_5.SetActive(value: true);
		}
	}

	/// <summary>
	/// For example, count 2 turns quyu_1 and quyu_2 off and quyu_3 to quyu_5 on. Count 0 shows all
	/// five, count 5 hides all five, and values outside 0..5 change nothing.
	/// </summary>
	public void closeQuyu(int count)
	{
		if (count == 0)
		{
			quyu_1.SetActive(value: true);
			quyu_2.SetActive(value: true);
			quyu_3.SetActive(value: true);
			quyu_4.SetActive(value: true);
			quyu_5.SetActive(value: true);
		}
		if (count == 1)
		{
			quyu_1.SetActive(value: false);
			quyu_2.SetActive(value: true);
			quyu_3.SetActive(value: true);
			quyu_4.SetActive(value: true);
			quyu_5.SetActive(value: true);
		}
		if (count == 2)
		{
			quyu_1.SetActive(value: false);
			quyu_2.SetActive(value: false);
			quyu_3.SetActive(value: true);
			quyu_4.SetActive(value: true);
			quyu_5.SetActive(value: true);
		}
		if (count == 3)
		{
			quyu_1.SetActive(value: false);
			quyu_2.SetActive(value: false);
			quyu_3.SetActive(value: false);
			quyu_4.SetActive(value: true);
			quyu_5.SetActive(value: true);
		}
		if (count == 4)
		{
			quyu_1.SetActive(value: false);
			quyu_2.SetActive(value: false);
			quyu_3.SetActive(value: false);
			quyu_4.SetActive(value: false);
			quyu_5.SetActive(value: true);
		}
		if (count == 5)
		{
			quyu_1.SetActive(value: false);
			quyu_2.SetActive(value: false);
			quyu_3.SetActive(value: false);
			quyu_4.SetActive(value: false);
			quyu_5.SetActive(value: false);
		}
	}
}
