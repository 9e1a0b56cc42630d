/*
 * Wraps a float array. getType returns the first element, getValues reads any index, and SetValue
 * stores an int converted to float. getCount counts the elements by iterating, which gives the
 * array length.
 */
using UnityEngine;

namespace WW
{
    public class TypeValueFloat
    {
        private float[] floatValues;
        public TypeValueFloat(float[] values)
        {
            floatValues = values;
        }

        public float getType()
        {

            // An empty array makes this throw.
            return floatValues[0];
        }
        public float getValues(int index)
        {

            return floatValues[index];
        }



        public int getCount()
        {
            int index = 0;
            foreach (var info in floatValues)
            {
                index++;
            }
            return index;
        }

        public void SetValue(int index, int value)
        {
            floatValues[index] = value;
        }

    }
}
