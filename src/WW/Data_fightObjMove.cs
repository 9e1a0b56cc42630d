/*
 * Drives one delayed, timed movement of a scene object toward a fixed end position. The
 * constructor works out the travel time from the map distance and the speed, and sets the start
 * time to now plus the delay. isStart activates the object once that time is reached, updateMove
 * restarts a linear tween toward the end at most once per 0.1 seconds, and isGO reports arrival.
 * The skill fields are only stored.
 */
using UnityEngine;

namespace WW
{
    public class Data_fightObjMove : WWObject
    {
        private float targetLocalPostionX;
        private float targetLocalPostionZ;
        /// <summary>
        /// Set by updateMove once the object is close to endPosition; nothing in this class clears
        /// it.
        /// </summary>
        private bool isgo = false;

        private GameObject skillObj;
        private int skillInfoId;
        private Vector3 skillInfoIdPosition;
        private Vector3 skillScale;

        

        /// <summary>
        /// Time of the last accepted updateMove tick; it starts at construction time, so the first
        /// tick passes only after 0.1 seconds.
        /// </summary>
        private float goTime = 0;

        private float startTime;
        private GameObject obj;
        private int id;
        private Vector3 startPosition;
        private Vector3 endPosition;
        private float delayTime;
        private float moveTime;
        private float moveSpeed;

        /// <summary>
        /// moveTime is the distance between start and end, after both pass through mouseXYToMapXY,
        /// divided by moveSpeed: 30 map units at speed 10 give 3 seconds. A speed of 0 gives an
        /// infinite moveTime, or NaN when the two points coincide. Times come from
        /// GameInit.getMsTime, which returns Time.time in seconds.
        /// </summary>
        public Data_fightObjMove(GameObject obj, int id, Vector3 startPosition, Vector3 endPosition, float delayTime, float RmoveTime, float moveSpeed)
        {
            this.obj = obj;
            this.id = id;
            this.startPosition = startPosition;
            this.endPosition = endPosition;
            this.delayTime = delayTime;

            this.moveSpeed = moveSpeed;
            this.moveTime = Vector2.Distance(UtilTools.mouseXYToMapXY(startPosition), UtilTools.mouseXYToMapXY(endPosition)) / this.moveSpeed;
            startTime = GameInit.getMsTime() + delayTime;

            goTime = GameInit.getMsTime() ;
        }

        /// <summary>
        /// Once the current time reaches startTime, every call activates obj through
        /// NGUITools.SetActive and returns true.
        /// </summary>
        public bool isStart()
        {

            if (GameInit.getMsTime() >= this.startTime)
            {
                NGUITools.SetActive(obj,true);
                return true;
            }
            return false;

        }

        /// <summary>
        /// Accepts a tick only when more than 0.1 seconds have passed since the last accepted one,
        /// and stores checkTime when it does.
        /// </summary>
        bool checkGo(float checkTime)
        {

            if (goTime + 0.1f < checkTime)
            {
                goTime = checkTime;
                return true;
            }
            return false;
        }

        public bool updateMove(float time)
        {


            if (checkGo(time))
            {


             
                // Step vector from the current position toward endPosition at moveSpeed; it feeds
                // temp below, while the tween itself targets endPosition directly.
                Vector3 v3 = UtilFight.getMovePoint(this.obj.transform.position, this.endPosition, this.moveSpeed);


                UtilJson.rotationGameobjectA(this.obj, this.endPosition);



                if (Obj != null)
                {
                    Vector3 temp = new Vector3(this.obj.transform.position.x + v3.x, this.obj.transform.position.y + v3.y, this.obj.transform.position.z + v3.z);
                    // Each accepted tick restarts the tween with the time remaining of moveTime,
                    // never less than one throttle tick.
                    float remainingTime = Mathf.Max(this.startTime + this.moveTime - time, 0.1f);
                    // Example: with startTime 2 and moveTime 3, a tick at 4.0 tweens over 1
                    // second, and a tick at 4.95 uses the 0.1 second floor.
                    iTween.MoveTo(obj, iTween.Hash("position", this.endPosition, "time", remainingTime, "easetype", iTween.EaseType.linear));
                    // Either test marks arrival: being within 0.2 world units of endPosition, or
                    // being within 5 units after both points are mapped through mouseXYToMapXY.
                    if(Vector3.Distance(this.obj.transform.position, this.endPosition)<=0.2f)
                    {
                        isgo = true; 
                    }
                    if(Vector2.Distance(UtilTools.mouseXYToMapXY(this.obj.transform.position), UtilTools.mouseXYToMapXY(this.endPosition))<5)
                    {
                        isgo = true;
                    }
                }
            }

            // Returns false on every path; arrival is read through isGO instead.
            return false;
        }

        /// <summary>
        /// Tweens to a map point, mapped through mapXYToMouseXY, over one second with linear
        /// easing; it does not turn the object and does not touch isgo.
        /// </summary>
        public void SetPosMove(float x,float y,float z)
        {
            Vector2 vector = UtilTools.mapXYToMouseXY(x, z,0,0);
            if (Obj != null)
            {
                Vector3 temp = new Vector3(vector.x, y, vector.y);
                iTween.MoveTo(obj, iTween.Hash( "position", temp, "time", 1f, "easetype", iTween.EaseType.linear));
            }
        }

        public bool isGO()
        {
            return isgo;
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

        public Vector3 StartPosition
        {
            get
            {
                return startPosition;
            }

            set
            {
                startPosition = value;
            }
        }

        public Vector3 EndPosition
        {
            get
            {
                return endPosition;
            }

            set
            {
                endPosition = value;
            }
        }

        public float DelayTime
        {
            get
            {
                return delayTime;
            }

            set
            {
                delayTime = value;
            }
        }

        public float MoveTime
        {
            get
            {
                return moveTime;
            }

            set
            {
                moveTime = value;
            }
        }

        public float MoveSpeed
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

        public GameObject SkillObj
        {
            get
            {
                return skillObj;
            }

            set
            {
                skillObj = value;
            }
        }

        public int SkillInfoId
        {
            get
            {
                return skillInfoId;
            }

            set
            {
                skillInfoId = value;
            }
        }

        public Vector3 SkillInfoIdPosition
        {
            get
            {
                return skillInfoIdPosition;
            }

            set
            {
                skillInfoIdPosition = value;
            }
        }
        
        public Vector3 SkillScale
        {
            get
            {
                return skillScale;
            }

            set
            {
                skillScale = value;
            }
        }


    }
}
