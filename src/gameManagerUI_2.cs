/*
 * Switches the battle screen's secondary panels on and off: skill instructions, the menu, the
 * trick-use view and skill tips, each with one SetActive call. Awake hides the instructions and
 * the menu and wires the menu button to open the menu.
 */
using UnityEngine;
using UnityEngine.UI;
using QUAVIRA;

public class gameManagerUI_2 : MonoBehaviour
{
	public GameObject skillinstructions;

	public Button menuButton;

	public GameObject menuViewGame;

	public GameObject useTricViewGame;

	public GameObject tickskillinstructionsGame;

	private void Awake()
	{
		skillinstructions.SetActive(value: false);
		menuButton.onClick.AddListener(menuButtonInit);
		menuViewShow(isShow: false);
	}

	public void setSkillinstructionsBool(bool isShow)
	{
		skillinstructions.SetActive(isShow);
	}

	public void menuButtonInit()
	{
		Log.log("打开界面");
		// Plays effect 1 before the menu opens.
		SoundManager.Instance.PlayAudioEffect(1);
		menuViewShow(isShow: true);
	}

	public void menuViewShow(bool isShow)
	{
		menuViewGame.SetActive(isShow);
	}

	public void useTricViewShow(bool isShow)
	{
		useTricViewGame.SetActive(isShow);
	}

	public void tickskillinstructionsShow(bool isShow)
	{
		tickskillinstructionsGame.SetActive(isShow);
	}
}
