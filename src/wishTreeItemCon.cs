/*
 * Row widget for the wish-tree list: SetValue writes the main text and puts the second string,
 * coloured orange, in the Text on the button's object.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class wishTreeItemCon :MonoBehaviour
{
    public Button button;
    public Text text;
  
    public Text termtext;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void SetValue(string value, string value_2)
    {
        text.text = value;
        button.GetComponent<Text>().text = value_2;
        button.GetComponent<Text>().color = GameColor.getColor(colorType.Orange);
    }



}
