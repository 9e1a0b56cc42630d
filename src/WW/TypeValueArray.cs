/*
 * Wraps an object array and returns elements by index; an index out of range throws.
 */
using UnityEngine;
namespace WW
{
    public class TypeValueArray
    {
        object[] values;
        public TypeValueArray(object[] Values)
        {
            values = Values;
        }

        public object getValues(int index)
        {
            return values[index];
        }
    }
}
