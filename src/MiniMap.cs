/*
 * Keeps two map images in step with the world: a small map that scrolls with the tracked role and
 * a larger full map that stays still. Start reads the current map's table row, which gives the
 * world extent (size times zoom), the center and the sprite. Roles added through AddToMini go into
 * the shared CQGameVariable.miniiconDic with one icon per image. From then on, Update calls
 * refresh on every sixth frame to move those icons. Clicks either open the full map or turn the
 * clicked point back into a world position to navigate to.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public class MiniMap : MonoBehaviour, IPointerDownHandler
{
    GameObject player;
    float mapWidth;
    float mapHeight;
    float widthCheck;
    float heightCheck;
    float mapPlayer_x;
    float mapPlayer_y;
    public Image map;
    public Image maxMap;
    float bg_x;
    float bg_y;
    float bg_x_max;
    float bg_y_max;
    public Text miniPos;
    public Text miniName;
    public Text mapName;
    public Text miniMaxPos;

    Vector3 centerPos;

    /// <summary>
    /// Set in Awake, so the most recently awakened MiniMap is the one other code reaches.
    /// </summary>
    public static MiniMap instance;
    Vector3 offsetPos;
    Vector3 targetPos;
    [HideInInspector]
    public List<maxMapButData> listBut = new List<maxMapButData>();
    public GameObject maxMap_Parent;
    private GameObject temp;
    [HideInInspector]
    public GameObject singCurrentObj;

    /// <summary>
    /// Creates one "maxMiniBut" prefab under maxMap_Parent for each entry in listBut. Local scale
    /// is reset to one because SetParent keeps the world scale, which would otherwise carry over.
    /// </summary>
    void InitBut()
    {
        for (int i = 0; i < listBut.Count; i++)
        {
            temp = GameAuxiliary.getPrefabItem("maxMiniBut");
            temp.transform.SetParent(maxMap_Parent.transform);
            temp.transform.localScale = Vector3.one;
            temp.GetComponent<maxMiniBut>().Init(listBut[i]);
        }
    }
    void Awake()
    {
        instance = this;
    }
    private void OnEnale()
    {
        singCurrentObj = null;
    }
    void Start()
    {

        // The row is looked up by the role's current mapId. World width and height are the table
        // size times the single Zoom value, and half of each is stored as well.
        WW.cq_info_map mapinfo = WW.GameData.getInstance.getTableByID<WW.cq_info_map>(WW.TABLE_NAME.cq_info_map, CQGameVariable._cqRoleBase.mapId);
        float width = mapinfo.Size[0];
        float widthzoom = mapinfo.Zoom;
        float height = mapinfo.Size[1];
        float heightZoom = mapinfo.Zoom;

        mapWidth = width * widthzoom;
        mapHeight = height * heightZoom;
        miniName.text = mapinfo.Name;
        mapName.text = mapinfo.Name;

        widthCheck = mapWidth / 2;
        heightCheck = mapHeight / 2;

        map.sprite = GameAuxiliary.getResSpriteMap(mapinfo.SmallMapName);
        // The small map takes the sprite's native size, so bg_x and bg_y are sprite pixels. The
        // full map keeps the rect size it already has.
        map.SetNativeSize();
        bg_x = map.GetComponent<RectTransform>().sizeDelta.x;
        bg_y = map.GetComponent<RectTransform>().sizeDelta.y;

        maxMap.sprite = GameAuxiliary.getResSpriteMap(mapinfo.SmallMapName);
        bg_x_max = maxMap.GetComponent<RectTransform>().sizeDelta.x;
        bg_y_max = maxMap.GetComponent<RectTransform>().sizeDelta.y;
        centerPos = mapinfo.MapCenter;
        // InitBut runs 0.1 seconds after Start rather than during it, so it sees whatever listBut
        // holds at that point.
        DTime.ExecuteAfterSeconds(0.1f, () =>
        {
            InitBut();
        });
    }

    /// <summary>
    /// Moves the icon of every living role in the shared dictionary; null and dead entries are
    /// skipped.
    /// </summary>
    void refresh()
    {
        foreach (CQ_Base_Role tempicon in CQGameVariable.miniiconDic.Values)
        {
            if (tempicon != null && tempicon.isdead == false)
            {
                if (CQGameVariable.getJudgeRoleId(tempicon.IdSelf))
                {
                    // The first time the tracked role is seen, the small map is shifted so its
                    // icon lands on the origin of this object's first child. isadd is never
                    // cleared, so this happens once.
                    if (isadd == false)
                    {
                        tempicon.miniMapIcon.transform.localPosition = getMiniMapPos(tempicon.transform.position);
                        map.transform.localPosition += (base.transform.GetChild(0).InverseTransformPoint(base.transform.GetChild(0).position) - base.transform.GetChild(0).InverseTransformPoint(tempicon.miniMapIcon.transform.position));
                        isadd = true;
                    }
                    else
                    {
                        // After that, the map moves by the opposite of the icon's local change.
                        // For example, if the icon goes from (5,0) to (7,0), the map moves by
                        // (-2,0) and the icon stays put on screen.
                        oldPos = tempicon.miniMapIcon.transform.localPosition;
                        tempicon.miniMapIcon.transform.localPosition = getMiniMapPos(tempicon.transform.position);
                        newPos = tempicon.miniMapIcon.transform.localPosition;
                        map.transform.localPosition = map.transform.localPosition + (oldPos - newPos);
                    }
                    // Shows the tracked role's world x, y and z, each rounded to a whole number.
                    miniPos.text = tempicon.transform.position.x.ToString("f0") + "," + tempicon.transform.position.y.ToString("f0") + "," + tempicon.transform.position.z.ToString("f0");
                    miniMaxPos.text = miniPos.text;
                }
                else
                {
                    tempicon.miniMapIcon.transform.localPosition = getMiniMapPos(tempicon.transform.position);
                }
                tempicon.miniMaxMapIcon.transform.localPosition = getMiniMaxMapPos(tempicon.transform.position);
            }
        }
    }

    bool isShow = false;
    /// <summary>
    /// Player starts null, so the first frame sets isShow. From then on refresh runs on frames
    /// where frameCount is a multiple of six, which is one frame in six.
    /// </summary>
    void Update()
    {
        if (player == null)
        {
            player = CQGameVariable._cqplayer;
            isShow = true;
        }
        if (isShow == false)
        {
            return;
        }
        if (Time.frameCount % 6 != 0)
        {
            return;
        }
        refresh();
    }
    [HideInInspector]
    List<CQ_Base_Role> miniiconList = new List<CQ_Base_Role>();

    public void openMaxMap()
    {
        maxMap.transform.parent.gameObject.SetActive(true);
    }
    public void closeMaxMap()
    {
        maxMap.transform.parent.gameObject.SetActive(false);
    }
    public void OnPointerDown(PointerEventData eventData)
    {

        WW.Log.error("敬老" + eventData.pointerEnter);
        if (eventData != null && eventData.pointerEnter != null)
        {
            if (eventData.pointerEnter.tag == "MiniMap")
            {
                maxMap.transform.parent.gameObject.SetActive(true);
            }
            else if (eventData.pointerEnter.tag == "MinimaxMap")
            {

                // The canvas is switched to overlay for the conversion, because in overlay mode
                // canvas world positions match screen pixels. That lets the screen position be fed
                // to InverseTransformPoint, after which the canvas is set back to camera mode.
                base.transform.parent.parent.parent.GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceOverlay;
                Vector3 tempvec3 = getMapMaxPos(eventData.position);
                CQGameVariable._cqplayer.GetComponent<OnclikMove>().miniMapNav(tempvec3);
                base.transform.parent.parent.parent.GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceCamera;
            }
        }
    }


    /// <summary>
    /// 世界坐标转小地图坐标
    /// </summary>
    public Vector3 getMiniMapPos(Vector3 pos)
    {
        // Uses world x and z, relative to the map center, as map x and y. Example: a map of size
        // 256 with zoom 2 gives mapWidth 512; with bg_x 256 the scale is 0.5. A world x of 110
        // with center x 100 then gives 10 * 0.5 = 5, plus _offsetX.
        float x = (pos.x - centerPos.x);
        float y = (pos.z - centerPos.z);

        mapPlayer_x = bg_x / mapWidth * x;

        mapPlayer_y = bg_y / mapHeight * y;
        mapPlayer_x += _offsetX;
        mapPlayer_y += _offsetY;
        return new Vector3(mapPlayer_x, mapPlayer_y, 0);
    }

    /// <summary>
    /// 小地图坐标转世界坐标
    /// </summary>
    public Vector3 getMapPos(Vector3 pos)
    {
        // Inverse of getMiniMapPos without its offsets. The input goes into the map's local space,
        // is divided by the pixels-per-unit scale and has the center added back, so a local x of 5
        // at scale 0.5 gives 100 + 10 = 110. The world y stays 0.
        pos = map.transform.InverseTransformPoint(pos);
        Vector3 vec3 = Vector3.zero;

        vec3.x = pos.x / ((bg_x / mapWidth));
        vec3.z = pos.y / ((bg_y / mapHeight));
        vec3.x += centerPos.x;
        vec3.z += centerPos.z;
        return vec3;
    }
    /// <summary>
    /// Same mapping as getMiniMapPos but uses the full map's rect size and adds no offset.
    /// </summary>
    Vector3 getMiniMaxMapPos(Vector3 pos)
    {
        float x = (pos.x - centerPos.x);
        float y = (pos.z - centerPos.z);

        mapPlayer_x = bg_x_max / mapWidth * x;
        mapPlayer_y = bg_y_max / mapHeight * y;

        return new Vector3(mapPlayer_x, mapPlayer_y, 0);
    }
    Vector3 getMapMaxPos(Vector3 pos)
    {
        pos = maxMap.transform.InverseTransformPoint(pos);
        Vector3 vec3 = Vector3.zero;

        vec3.x = pos.x / ((bg_x_max / mapWidth));
        vec3.z = pos.y / ((bg_y_max / mapHeight));
        vec3.x += centerPos.x;
        vec3.z += centerPos.z;
        return vec3;
    }
    /// <summary>
    /// Dead roles are ignored, and an id already present is only logged. Otherwise the role gets
    /// one icon under each map, a sprite chosen by role type, and an icon name. Boss roles keep the
    /// prefab's default sprite and name.
    /// </summary>
    public void AddToMini(CQ_Base_Role c_role)
    {
        if (c_role.isdead == true)
        {
            return;
        }
        if (CQGameVariable.miniiconDic.ContainsKey(c_role.IdSelf) == false)
        {
            c_role.miniMapIcon = GameAuxiliary.getPrefab("MiniMap/MiniMapHerd", map.gameObject);
            c_role.miniMaxMapIcon = GameAuxiliary.getPrefab("MiniMap/MiniMapHerd", maxMap.gameObject);
            CQGameVariable.miniiconDic.Add(c_role.IdSelf, c_role);
            switch (c_role.cq_RoleType)
            {
                case CQ_RoleType.player:
                    c_role.miniMapIcon.GetComponent<Image>().sprite = GameAuxiliary.getResSprite("dl_2_3");
                    c_role.miniMaxMapIcon.GetComponent<Image>().sprite = GameAuxiliary.getResSprite("dl_2_3");
                    c_role.miniMapIcon.name = c_role.IdSelf.ToString();
                    c_role.miniMaxMapIcon.name = c_role.IdSelf.ToString();
                    break;
                case CQ_RoleType.monoster:
                    c_role.miniMapIcon.GetComponent<Image>().sprite = GameAuxiliary.getResSprite("dl_2_4");
                    c_role.miniMaxMapIcon.GetComponent<Image>().sprite = GameAuxiliary.getResSprite("dl_2_4");
                    c_role.miniMapIcon.name = c_role.IdSelf.ToString();
                    c_role.miniMaxMapIcon.name = c_role.IdSelf.ToString();
                    break;
                case CQ_RoleType.npc:
                    c_role.miniMapIcon.GetComponent<Image>().sprite = GameAuxiliary.getResSprite("dl_2_1");
                    c_role.miniMaxMapIcon.GetComponent<Image>().sprite = GameAuxiliary.getResSprite("dl_2_1");
                    c_role.miniMapIcon.name = "npc";
                    c_role.miniMaxMapIcon.name = "npc";
                    break;
                case CQ_RoleType.pet:
                    c_role.miniMapIcon.GetComponent<Image>().sprite = GameAuxiliary.getResSprite("dl_2_1");
                    c_role.miniMaxMapIcon.GetComponent<Image>().sprite = GameAuxiliary.getResSprite("dl_2_1");
                    c_role.miniMapIcon.name = c_role.IdSelf.ToString();
                    c_role.miniMaxMapIcon.name = c_role.IdSelf.ToString();
                    break;
                case CQ_RoleType.boss:
                    break;
            }
            // RemoveToMini is set as the role's death callback, so the entry and both icons can be
            // dropped when the role dies.
            c_role.onDeadIcon = RemoveToMini;
        }
        else
        {
            WW.Log.error("已经包含");
        }
    }
    public void RemoveToMini(CQ_Base_Role c_role)
    {
        // Removing an id that is absent does nothing, so repeated calls do no harm.
        if (CQGameVariable.miniiconDic.ContainsKey(c_role.IdSelf) == true)
        {
            CQGameVariable.miniiconDic.Remove(c_role.IdSelf);
            Destroy(c_role.miniMapIcon);
            Destroy(c_role.miniMaxMapIcon);
        }
    }
    /// <summary>
    /// Added to every small-map position after scaling; the full map does not use them.
    /// </summary>
    float _offsetX = 0;
    float _offsetY = 0;

    bool isadd = false;
    Vector3 oldPos;
    Vector3 newPos;
}
