/*
 * Shows the guide bubble with DBNovice text while guide step 15 is in state 1, and hides it when
 * other views call closeNovice.
 */
using UnityEngine;
using UnityEngine.UI;

public class choukaViewCon : MonoBehaviour {
	public GameObject noviceViewGame;

	void OnEnable() {

	}


	public void isNovice() {
		if (padnovice.havaNoviceType(15) == 1 && padnovice.havaNoviceType(15) != 2) {
			noviceViewGame.SetActive(true);
			
			noviceViewGame.transform.Find("Text").GetComponent<Text>().text = DBNovice.Get(15).instru;
		}
	}

	public void closeNovice() {
		noviceViewGame.SetActive(false);
	}

}
