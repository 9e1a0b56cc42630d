/*
 * Carries two public integers, side and position; Start and Update are empty.
 */
using UnityEngine;

public class FightUnitInfo : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	public int side;

	public int position;
}
