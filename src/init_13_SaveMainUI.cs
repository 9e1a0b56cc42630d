using UnityEngine;

/// <summary>
/// Registers this object as GameVariable.sceneFather on start, replacing any earlier one.
/// </summary>
public class init_13_SaveMainUI : MonoBehaviour
{
	private void Start()
	{
		save();
	}

	private void save()
	{
		GameVariable.sceneFather = gameObject;
	}
}
