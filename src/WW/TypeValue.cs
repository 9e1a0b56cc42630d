/*
 * Pairs an integer type code with a boxed value type and offers typed getters. Each getter checks
 * the exact boxed type and returns that type's zero when it differs, so no numeric conversion ever
 * happens.
 */
using System;
using UnityEngine;

namespace WW
{
    public class TypeValue
    {
        protected int type;
        protected ValueType value;
        public TypeValue(int type, ValueType value)
        {
            this.type = type;
            this.value = value;
        }

        public int Type
        {
            get
            {
                return type;
            }

            set
            {
                type = value;
            }
        }

        public ValueType Value
        {
            get
            {
                return value;
            }

            set
            {
                this.value = value;
            }
        }

        public bool ValueBool
        {
            get
            {
                // Returns false for a null value or for any value that is not a bool.
                return (this.value is bool && (bool)this.value);
            }
        }

        public int ValueInt
        {
            get
            {
                // Example: a value boxed as the long 5 gives ValueInt 0 and ValueLong 5, because
                // an is test on a boxed value needs the exact type.
                if (this.value is int)
                    return (int)this.value;
                return 0;
            }
        }
        public long ValueLong
        {
            get
            {
                if (this.value is long)
                    return (long)this.value;
                return 0L;
            }
        }
        public double ValueDouble
        {
            get
            {
                if (this.value is double)
                    return (double)this.value;
                return 0;
            }
        }
        public float ValueFloat
        {
            get
            {
                if (this.value is float)
                    return (float)this.value;
                return 0;
            }
        }
    }
}
