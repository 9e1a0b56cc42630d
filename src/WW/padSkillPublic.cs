/*
 * Chooses a Vector3 for a skill from the map type of the chapter selected by
 * PadGameVariable.checkpointId. On map type 1, type 1 gives (0,-90,0) and any other type gives
 * (0,90,0); on map type 2, they give (0,0,0) and (0,180,0); any other map type gives the zero
 * vector. skillSelf and skillTarget run the same lookup, so they return equal vectors for the same
 * inputs.
 */
using UnityEngine;

namespace WW
{
    public class padSkillPublic
    {

        public static Vector3 skillSelf(int type)
        {
            // The chapter is looked up on every call, so a change to checkpointId takes effect on
            // the next call.
            DBInfochapter dBInfochapter = DBInfochapter.Get(PadGameVariable.checkpointId);
            Vector3 result = default(Vector3);
            if (dBInfochapter.mapType == 1)
            {
                if (type == 1)
                {
                    result = new Vector3(0, -90, 0);
                }
                else
                {
                    result = new Vector3(0, 90, 0);
                }
            }
            else if (dBInfochapter.mapType == 2)
            {
                if (type == 1)
                {
                    result = new Vector3(0, 0, 0);
                }
                else
                {
                    result = new Vector3(0, 180, 0);
                }
            }
            return result;
        }

        public static Vector3 skillTarget(int type)
        {
            DBInfochapter dBInfochapter = DBInfochapter.Get(PadGameVariable.checkpointId);
            Vector3 result = default(Vector3);
            if (dBInfochapter.mapType == 1)
            {
                if (type == 1)
                {
                    result = new Vector3(0, -90, 0);
                }
                else
                {
                    result = new Vector3(0, 90, 0);
                }
            }
            else if (dBInfochapter.mapType == 2)
            {
                if (type == 1)
                {
                    result = new Vector3(0, 0, 0);
                }
                else
                {
                    result = new Vector3(0, 180, 0);
                }
            }
            return result;
        }

    }
}
