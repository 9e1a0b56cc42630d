/*
 * Holds the runtime state of one fighting unit and drives its scene object. It stores ids, hit
 * points, owner and bounds, builds a health bar under the object when constructed, and moves and
 * turns the object with iTween. A short color flash is started by startShowColor and ended by
 * later calls to oldColor, which compare Time.time with the saved start time; the original color
 * is captured once in the constructor. Movement entries are a JsonData list read through one
 * cursor, MoveJsonDataIndex, which getMoveJsonData and isMoveRotation both use. Buff objects are
 * kept in a dictionary keyed by info id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

namespace WW
{
    public class Data_fightObj : WWObject
    {
        /// <summary>
        /// Length of a color flash in seconds, compared with Time.time in oldColor; for a flash
        /// started at 10.0, the original color returns at the first oldColor call after 10.5.
        /// </summary>
        public static readonly float SHOW_TIME = 0.5f;

        /// <summary>
        /// Zero until the first checkGo call, which then passes without looking at goTime; after
        /// that, checkGo applies its one-second gap.
        /// </summary>
        private int sign=0;
        /// <summary>
        /// Original _Color captured by saveColoer and put back by oldColor.
        /// </summary>
        protected Color color;
        /// <summary>
        /// True from startShowColor until the oldColor call that restores the color; while it is
        /// false, oldColor does nothing.
        /// </summary>
        private bool isInshowRed = false;
        private float showStartTime;
        private float goTime = 0;

        private bool isRect = false;
        private info_card infoCard;




        private List<Vector2> movePos;
        /// <summary>
        /// Movement entries, read one at a time through getMoveJsonData with moveJsonDataIndex as
        /// the cursor.
        /// </summary>
        private JsonData moveJsonData;
        private int moveJsonDataIndex;


        private GameObject fightPreLoadGameObj;

        private GameObject obj;
        private int level;
        private int id;
        private int hp;
        private int maxHp;
        private GameObject rootPool;
        private GameObject rootBloodFather;
        private int moveSpeed;
        private String owner;

        private float x1;
        private float x2;
        private float y1;
        private float y2;

        /// <summary>
        /// Buff objects keyed by info id; addBuffer keeps the first object stored for each key.
        /// </summary>
        private Dictionary<int,GameObject> buffList;

        /// <summary>
        /// Gates move: the object is repositioned only when this is true, while turning toward the
        /// target does not depend on it.
        /// </summary>
        public bool isMove;

        /// <summary>
        /// The field assignments must come before creatSliderHp and saveColoer because both read
        /// them: the health bar is given obj, infoID, owner, hp and level, and the saved color is
        /// read from obj's renderers, so obj must be set here. The optional bounds default to zero
        /// and are only stored.
        /// </summary>
        public Data_fightObj(int id,int level, int hp, int maxHp, GameObject fightPreLoadGameObj, GameObject rootPool, GameObject rootBloodFather, GameObject obj, int moveSpeed, String owner, int infoId, float x1 = 0, float y1 = 0, float x2 = 0, float y2 = 0, bool isRect = false)
        {
            this.level = level;
            this.obj = obj;
            this.id = id;
            this.hp = hp;
            this.maxHp = maxHp;
            this.rootPool = rootPool;
            this.rootBloodFather = rootBloodFather;
            this.moveSpeed = moveSpeed;
            this.owner = owner;
            this.infoID = infoId;
            this.fightPreLoadGameObj = fightPreLoadGameObj;
            this.isRect = isRect;
            this.X1 = x1;
            this.X2 = x2;
            this.Y1 = y1;
            this.Y2 = y2;

            this.buffList = new Dictionary<int, GameObject>();
            this.infoCard = new info_card(infoId);


            creatSliderHp();

            saveColoer();

        }

        /// <summary>
        /// Reads _Color from every material on every SkinnedMeshRenderer below Obj; each pass
        /// overwrites color, so the value kept is the last material visited, and color stays at its
        /// default when no renderer is found.
        /// </summary>
        private void saveColoer()
        {
            SkinnedMeshRenderer[] m = Obj.transform.GetComponentsInChildren<SkinnedMeshRenderer>();
            foreach (SkinnedMeshRenderer meshRender in m)
            {
                foreach (Material material in meshRender.materials)
                {
                    color = material.GetColor("_Color");
                }
            }
        }

        /// <summary>
        /// Meant to be called repeatedly after startShowColor; it restores the saved color only
        /// once more than SHOW_TIME has passed, then clears the flag so later calls return at once.
        /// </summary>
        public void oldColor()
        {

            if (isInshowRed)
            {
                if (Time.time > showStartTime + SHOW_TIME)
                {
                    changeColor(color);
                    isInshowRed = false;
                }

            }
        }

        /// <summary>
        /// Applies the RGB of the given color to every skinned material below Obj but keeps each
        /// material's own alpha, so a faded unit stays faded during a flash.
        /// </summary>
        private void changeColor(Color color)
        {
            SkinnedMeshRenderer[] m = Obj.transform.GetComponentsInChildren<SkinnedMeshRenderer>();
            foreach (SkinnedMeshRenderer meshRender in m)
            {
                foreach (Material material in meshRender.materials)
                {
                    material.SetColor("_Color", new Color(color.r, color.g, color.b, material.color.a));
                }
            }
        }

        /// <summary>
        /// Starting a flash while one is running resets showStartTime, so the 0.5 second window
        /// counts from the latest call; the saved original color is left as it was.
        /// </summary>
        public void startShowColor(Color color)
        {
            isInshowRed = true;
            changeColor(color);
            showStartTime = Time.time;

        }

        /// <summary>
        /// Throttle: the first call always returns true, and later calls return true only when more
        /// than one second has passed since the last accepted one, storing checkTime when they
        /// pass. Example: after the first call goTime is still 0, so a call at 3.2 passes and
        /// stores 3.2, a call at 4.0 fails because 4.2 is not below 4.0, and a call at 4.3 passes.
        /// </summary>
        public bool checkGo(float checkTime)
        {
            if (sign == 0)
            {
                sign = 1;
                return true;
            }
            if (goTime + 1 < checkTime)
            {
                goTime = checkTime;
                return true;
            }
            return false;
        }

        public void playMove()
        {
        }

        /// <summary>
        /// x and z are mapped to scene coordinates by mapXYToMouseXY, and y goes to setObjPos
        /// unchanged. The object turns toward the mapped point only while isMoveRotation holds, and
        /// moves only when isMove is true.
        /// </summary>
        public void move(float x, float y, float z)
        {
            Vector2 vector = UtilTools.mapXYToMouseXY(x, z,0,0);

            if (isMoveRotation())
            {
                UtilJson.rotationGameobjectA(Obj, vector.x, vector.y);

            }

            try
            {
                if (isMove == true)
                {
                    setObjPos(x, y, z);

                }
            }
            catch (Exception e)
            {
                // Any exception from setObjPos is logged together with MonoHelper.PrintLog and
                // then passed on to the caller.
                Debug.Log("" + e + MonoHelper.PrintLog);
                throw e;
            }
        }




        /// <summary>
        /// A second call with the same infoId is ignored, so the object already stored stays and
        /// the new one is not tracked.
        /// </summary>
        public void addBuffer(int infoId,GameObject buffObj){
            Log.log("addBuffer "+infoId);
            if(!this.buffList.ContainsKey(infoId)){
                this.buffList.Add(infoId,buffObj);
            
            }

        }

        /// <summary>
        /// Returns the object stored for infoId, or null when the key is absent or holds null, and
        /// drops the key when it is present; the log line goes through Log.error.
        /// </summary>
        public GameObject removeBuffer(int infoId){
            GameObject buffObj = null;
            Log.error("removeBuffer "+infoId);
            if(this.buffList.ContainsKey(infoId)){
                if(this.buffList[infoId]!=null)
                {
                    buffObj = this.buffList[infoId] ;
                }
                this.buffList.Remove(infoId);

            }
            return buffObj;

        }


        /// <summary>
        /// Turns the object to face the mapped target, then starts a one-second linear iTween to
        /// it; nothing happens when Obj is null.
        /// </summary>
        public void setObjPos(float x, float y, float z)
        {
            if (this.Obj != null)
            {
                Vector2 vector = UtilTools.mapXYToMouseXY(x, z,0,0);
                Vector3 temp = new Vector3(vector.x, y, vector.y);

                obj.transform.LookAt(temp);
                iTween.MoveTo(obj, iTween.Hash( "position", temp, "time", 1f, "easetype", iTween.EaseType.linear));

            }
        }


        /// <summary>
        /// True while more than two entries are still unread. Example with 5 entries: cursor values
        /// 0 to 2 give true and 3 and 4 give false, so the object stops turning for the last two
        /// points. Returns false when no data is set.
        /// </summary>
        public bool isMoveRotation()
        {
            if (MoveJsonData != null&&this.MoveJsonDataIndex < moveJsonData.Count - 2)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Returns the entry at the cursor and then advances the cursor, or returns null when no
        /// data is set or every entry has been read; because isMoveRotation reads the same cursor,
        /// each call here changes its answer.
        /// </summary>
        public JsonData getMoveJsonData()
        {
            if (MoveJsonData != null&& MoveJsonDataIndex< moveJsonData.Count)
            {
               
                return MoveJsonData[MoveJsonDataIndex++];
            }
            return null;
        }

		public bool IsMove()
		{
			return true;
		}

        /// <summary>
        /// Loads the Fight/SliderHp prefab, renames it, parents it to obj at local zero, and hands
        /// its SliderHp component the unit's object, info id, owner, hp and level; if the prefab
        /// has no SliderHp component, GetComponent returns null and the TransObj call throws.
        /// </summary>
        public void creatSliderHp()
        {
            GameObject canCard = GameAuxiliary.getPrefab("Fight/SliderHp");
            canCard.name = "SliderHp";
            canCard.transform.parent = obj.transform;
            canCard.transform.localPosition = Vector3.zero;

            this._sliderHp = canCard.GetComponent<SliderHp>();
            this._sliderHp.TransObj(obj,this.infoID,this.owner,this.hp,this.level);
        }

        public SliderHp _sliderHp;

        /// <summary>
        /// Hides the health bar's GameObject; the test uses Unity's object-to-bool conversion,
        /// which is false for a destroyed object.
        /// </summary>
        public void deadHPActive()
        {
            if (this._sliderHp.gameObject)
            {
                this._sliderHp.gameObject.SetActive(false);
            }
        }

        public void jianSpeed(float pre)
        {
        }

        public GameObject Obj
        {
            get
            {
                return obj;
            }

            set
            {
                obj = value;
            }
        }

        

        public int Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        public int Hp
        {
            get
            {
                return hp;
            }

            set
            {
                hp = value;
            }
        }

        public int MaxHp
        {
            get
            {
                return maxHp;
            }

            set
            {
                maxHp = value;
            }
        }

        public GameObject RootPool
        {
            get
            {
                return rootPool;
            }

            set
            {
                rootPool = value;
            }
        }

        public GameObject RootBloodFather
        {
            get
            {
                return rootBloodFather;
            }

            set
            {
                rootBloodFather = value;
            }
        }

        public int MoveSpeed
        {
            get
            {
                return moveSpeed;
            }

            set
            {
                moveSpeed = value;
            }
        }

        public string Owner
        {
            get
            {
                return owner;
            }

            set
            {
                owner = value;
            }
        }

        public GameObject FightPreLoadGameObj
        {
            get
            {
                return fightPreLoadGameObj;
            }

            set
            {
                fightPreLoadGameObj = value;
            }
        }

        public float X1
        {
            get
            {
                return x1;
            }

            set
            {
                x1 = value;
            }
        }

        public float X2
        {
            get
            {
                return x2;
            }

            set
            {
                x2 = value;
            }
        }

        public float Y1
        {
            get
            {
                return y1;
            }

            set
            {
                y1 = value;
            }
        }

        public float Y2
        {
            get
            {
                return y2;
            }

            set
            {
                y2 = value;
            }
        }

        public List<Vector2> MovePos
        {
            get
            {
                return movePos;
            }

            set
            {
                movePos = value;
            }
        }


        public info_card InfoCard
        {
            get
            {
                return infoCard;
            }

            set
            {
                infoCard = value;
            }
        }

        public bool IsRect
        {
            get
            {
                return isRect;
            }

            set
            {
                isRect = value;
            }
        }

        public JsonData MoveJsonData
        {
            get
            {
                return moveJsonData;
            }

            set
            {
                moveJsonData = value;
            }
        }

        /// <summary>
        /// Setting this rewinds or skips the cursor shared by getMoveJsonData and isMoveRotation;
        /// assigning a new MoveJsonData does not reset it.
        /// </summary>
        public int MoveJsonDataIndex
        {
            get
            {
                return moveJsonDataIndex;
            }

            set
            {
                moveJsonDataIndex = value;
            }
        }

        public Dictionary<int, GameObject> BuffList
        {
            get
            {
                return buffList;
            }

            set
            {
                buffList = value;
            }
        }

        public int Level
        {
            get
            {
                return level;
            }

            set
            {
                level = value;
            }
        }
    }
}
