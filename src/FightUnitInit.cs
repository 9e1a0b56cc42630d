/*
 * A component with empty Start and Update and no fields.
 */
using UnityEngine;
using WW;

public class FightUnitInit : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
