/*
 * Fills a teleport entry from the NPC table row whose id is currentMapId, and teleports to that
 * row's EventId when the button is clicked. Init must run before a click, since MapBUT reads the
 * row it stores.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class NPCTelepor : MonoBehaviour
{
    public Text mapName;
    public Button mapBut;

    public Text tiaoJianText;
    public Text tishiText;
    private StringBuilder strrr = new StringBuilder();

    cq_info_npc it;
    public void Init(int currentMapId)
    {
        it = WW.GameData.getInstance.getTableByID<cq_info_npc>(WW.TABLE_NAME.cq_info_npc, currentMapId);
        tishiText.text = "";
        strrr.Clear();
        // Empty pieces are dropped, so "A|B||C" gives A, B, C. The condition text is then A and
        // the hint is "B\nC\n".
        string[] Dialogue = WW.UtilTools.splitStrs(it.Dialogue, '|', System.StringSplitOptions.RemoveEmptyEntries);
        // Id 1 gets a fixed label and no condition, and its first piece is still left out of the
        // hint. Any other id needs at least one piece.
        if (currentMapId == 1)
        {
            tiaoJianText.text = "";
            mapName.text = "前往新手训练营";
        }
        else
        {

            tiaoJianText.text = Dialogue[0];
            mapName.text = "前往" + it.Name;
        }

        for (int i = 1; i < Dialogue.Length; i++)
        {
            WW.Log.error(Dialogue[i]);
            strrr.Append(Dialogue[i]+"\n");
        }
        tishiText.text = strrr.ToString();

        BriraTroHelper.instance.CreateLink(mapName);
    }
    void Start()
    {
        mapBut.onClick.AddListener(MapBUT);
    }
    
    public void MapBUT()
    {
        WW.Log.error(int.Parse(it.EventId));
        // EventId must hold an integer string, since int.Parse throws otherwise.
        BriraTroHelper.instance.teleporMap(int.Parse(it.EventId), 0);
    }
}
