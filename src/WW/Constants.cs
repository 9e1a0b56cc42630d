/*
 * HEAD_LEN adds the data-length field (4) to the type field (0), giving 4 bytes.
 */
namespace WW
{
    public class Constants
    {
        public static int HEAD_DATA_LEN = 4;
        public static int HEAD_TYPE_LEN = 0;

        public static int HEAD_LEN
        {
            get
            {
                return HEAD_DATA_LEN+HEAD_TYPE_LEN;
            }
        }
    }
}
