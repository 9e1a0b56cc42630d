/*
 * Draws one rune slot in one of three states (equipped, open and empty, or locked) by switching
 * which child visuals are active, and reports clicks to the parent page. The slot number comes
 * from the GameObject name: "wuqirune1" counts as 1, and any other name is read as an integer.
 * When a rune is worn into this slot, a glow prefab is spawned and then cleared two seconds later.
 */
using System.Text;
using UnityEngine;
using WW;
public class RuneEquipItemUICon : MonoBehaviour
{
    private void Awake()
    {
        // The temporary glow effect is created under this child.
        item = transform.Find("SbItem").gameObject;
    }

    public UITexture Open_Texture;
    public UISprite Equip_sprite;
    public UILabel level_label;
    public UITexture Close_Texture;
    public UITexture Open_no_Texture;
    public runeRole it;
    bool isopen;
    int runetype;
    GameObject item;
    /// <summary>
    /// Runeposition is zero-based here while the position taken from the name is one-based, which
    /// is why 1 is added below; for example, Runeposition 0 makes the slot named "wuqirune1" or "1"
    /// glow. The glow only happens for an open slot with a non-null rune. int.Parse throws if the
    /// name is not a number.
    /// </summary>
    public void SetValue_2(runeRole it, int equiplevel, bool isOpen = false,bool isWear=false,int Runeposition=0)
    {
        this.it = it;
        if (isOpen == true)
        {
            if (it != null)
            {
                this.isopen = true;
                openLock();
                UtilPic.setUISprite(it.Rune.Pic, Equip_sprite);    
                if (isWear == true)
                {                   
                    int position = 1;
                    if (transform.name== "wuqirune1")
                    {
                        position = 1;
                        
                    }
                    else
                    {
                        position = int.Parse(transform.name);
                    }
                  
                    if (Runeposition + 1== position)
                    {
                        if(item!=null)
                        {
                            GameObject guangEffect = GameAuxiliary.getPrefab("skill/SBguang", item);
                            guangEffect.transform.localPosition = Vector3.zero;
                            guangEffect.transform.localScale = Vector3.one;
                            Invoke("ClerUilizi", 2f);
                        }
                     
                    }
                }
                level_label.text = "Lv." + it.Rune.Level.ToString();
            }
            else
            {
                OpenLock_no();
                this.isopen = true;
            }

        }
        else
        {
            this.isopen = false;
            closeLock();
        }
    }
    /// <summary>
    /// Destroy is deferred to the end of the frame, so childCount and the child indexes stay valid
    /// for the whole loop.
    /// </summary>
    void ClerUilizi()
    {
        if (item != null)
        {
            int count = item.transform.childCount;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    Destroy(item.transform.GetChild(i).gameObject);
                }
            }
        }

    }

    /// <summary>
    /// Unlike SetValue_2, a name that does not parse gives 0 here. SendMessage calls OnRuneClick on
    /// the components of the parent GameObject, so the page controller must sit on the direct
    /// parent.
    /// </summary>
    public void Button_Click()
    {
        int Runeposition;
        if ("wuqirune1"== this.gameObject.name)
        {
            Runeposition = 1;
        }
        else
        {
           int.TryParse(this.gameObject.name, out Runeposition);           
        }
     
        object[] objectArray = { it, Runeposition, isopen, null };
        transform.parent.SendMessage("OnRuneClick", objectArray);
   
    }


    /// <summary>
    /// The arguments are, in order: open texture, rune icon, level label, locked texture and
    /// open-empty texture.
    /// </summary>
    void setLock(bool isShow1, bool isShow2, bool isShow3, bool isShow4,bool isShow5)
    {
        NGUITools.SetActive(Open_Texture.gameObject, isShow1);
        NGUITools.SetActive(Equip_sprite.gameObject, isShow2);
        NGUITools.SetActive(level_label.gameObject, isShow3);
        NGUITools.SetActive(Close_Texture.gameObject, isShow4);
        NGUITools.SetActive(Open_no_Texture.gameObject, isShow5);
    }
    public void openLock()
    {
        setLock(true, true, true, false,false);
    }

    public void OpenLock_no()
    {
        setLock(false, false, false, false,true);
    }
    public void closeLock()
    {
        setLock(false, false, false, true,false);
    }
    public void Clear()
    {
        it = null;
    }

}
