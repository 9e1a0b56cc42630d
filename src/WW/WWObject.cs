/*
 * Base object holding an integer InfoID with a plain getter and setter.
 */
namespace WW
{
    public class WWObject
    {
        protected int infoID;

        public int InfoID
        {
            get
            {
                return infoID;
            }

            set
            {
                infoID = value;
            }
        }
    }
}
