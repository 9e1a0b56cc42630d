/*
 * Holds an id, a count and a free-form string, all set and read through properties without
 * validation.
 */
namespace WW
{
    public class propertyData
    {
        private int id;
        private int num;
        /// <summary>
        /// With no access modifier this field is private by default, so it is reachable only
        /// through ProString.
        /// </summary>
        string proString;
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

        public int Num
        {
            get
            {
                return num;
            }

            set
            {
                num = value;
            }
        }

        public string ProString
        {
            get
            {
                return proString;
            }

            set
            {
                proString = value;
            }
        }
    }
}
