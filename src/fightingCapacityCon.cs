/*
 * Draws an integer as a row of digit images under numGameParent. init hides every existing digit
 * object. Then, for each character of the number's decimal text, it reuses the next object or
 * creates one from a prefab, sets its sprite from a path ending in that character, reparents it
 * and shows it. numIconGameList grows to fit the longest number drawn.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;
using UnityEngine.EventSystems;
using WW;

public class fightingCapacityCon : MonoBehaviour
{
    public List<GameObject> numIconGameList;
    public GameObject numGameParent;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void init(int num)
    {
        // A negative number starts with '-', and that character also goes into a sprite path.
        string strNum = num.ToString();


        for (int thisGameNum = 0; thisGameNum < numIconGameList.Count; thisGameNum++)
        {
            numIconGameList[thisGameNum].SetActive(false);
        }
        
        int parfabCount = 0;
        for (int i = 0; i < strNum.Length; i++)
        {
            GameObject numGame = null;
            if (parfabCount < numIconGameList.Count)
            {
                numGame = numIconGameList[parfabCount];
            }
            else
            {
                numGame = GameAuxiliary.getPrefab("Global/ui/backPack/fightingNumIcon");
                numIconGameList.Add(numGame);
            }
            if (numGame.GetComponent<Image>() != null)
            {
                // For example, the digit '7' loads the sprite whose path ends in "cq_4_07".
                numGame.GetComponent<Image>().sprite = UtilPic.setUGUISprite("Texture/gongyong/cq_4_0"+ strNum[i]);
            }

            parfabCount++;
            numGame.name = (i + 1000).ToString();
            RectTransform pagingParentrect = numGameParent.GetComponent<RectTransform>();
            numGame.transform.SetParent(pagingParentrect);
            numGame.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            numGame.gameObject.transform.localScale = new Vector3(1, 1, 1);
            numGame.SetActive(true);
        }
    }

}
