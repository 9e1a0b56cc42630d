/*
 * Adds an integer id to the type and value pair of TypeValue; the constructor passes type and
 * value to the base.
 */
using UnityEngine;

namespace WW
{
    public class TypeIdValue : TypeValue
    {
        private int id;

        public TypeIdValue(int id,int type, System.ValueType value)
            : base(type, value)
        {
            this.id = id;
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
    }
}
