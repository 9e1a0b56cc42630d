// Stand-in for the project's missing WW.DataBuffer: a byte buffer for socket frames, sized up front.
namespace WW
{
    public class DataBuffer
    {
        public byte[] buffer;
        public int length;

        public DataBuffer(int capacity)
        {
            buffer = new byte[capacity < 0 ? 0 : capacity];
            length = 0;
        }
    }
}
