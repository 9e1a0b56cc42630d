using UnityEngine;
using UnityEngine.UI;
using WW;

/// <summary>
/// One entry in the minimap destination list. Init shows the destination name and its x:z
/// coordinates. A click marks this entry as MiniMap's current selection and asks the player's
/// OnclikMove to navigate to the stored position.
/// </summary>
public class maxMiniBut : MonoBehaviour
{
    public maxMapButData _date;
    public void Init(maxMapButData _date)
    {
      this._date=_date;
        transform.GetChild(0).GetComponent<Text>().text = _date.Name;
        // Height is left out. Example: Pos (12.5, 0, 30) is shown as "12.5:30".
        transform.GetChild(1).GetComponent<Text>().text = _date.Pos.x.ToString()+":"+ _date.Pos.z.ToString();
    }
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(Onclick);
    }

  public void Onclick()
    {
        if (MiniMap.instance.singCurrentObj == null)
        {
            MiniMap.instance.singCurrentObj = this.gameObject;
        }
        else
        {
            MiniMap.instance.singCurrentObj = this.gameObject;
        }
        // Navigation uses the full Pos, including y, although the label shows only x and z.
        CQGameVariable._cqplayer.GetComponent<OnclikMove>().miniMapNav(_date.Pos);

    }
    private void OnDisable()
    {
    }
}
