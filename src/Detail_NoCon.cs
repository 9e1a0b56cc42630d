/*
 * A popup text panel: each time it is enabled it looks up its close button and description text by
 * child index, and the close button hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class Detail_NoCon : MonoBehaviour
{
	public Button closeButton;
	public Text des;

	void OnEnable()
	{

		// Child order matters here: child 3 must carry a Button and child 2 a Text.
		closeButton = transform.GetChild(3).GetComponent<Button>();
		des = transform.GetChild(2).GetComponent<Text>();

		closeButton.onClick.AddListener(CloseGameobject);

	}

	public void SetValue(string dess) {

		des.text = dess;
	}

	void Start () {
		
	}

	public void CloseGameobject() {
		gameObject.SetActive(false);		
	}

	public void OpenGameobject()
	{
		gameObject.SetActive(true);
	}


}
