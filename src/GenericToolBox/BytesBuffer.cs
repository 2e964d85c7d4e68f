using System;
using System.Text;

namespace GenericToolBox
{
    /// <summary>
    /// A run of bytes taken from a message buffer: 100 bytes, or the size given
    /// </summary>
    [Serializable]
    public class BytesBuffer
    {
        public byte[] value;
        public int length;

        /// <summary>
        /// The same bytes as a string, one char per byte
        /// </summary>
        public string svalue
        {
            get { return Encoding.Latin1.GetString(value); }
        }

        public BytesBuffer(byte[] buffer, int pos) : this(buffer, pos, 100)
        { }

        public BytesBuffer(byte[] buffer, int pos, int size)
        {
            value = new byte[size];
            Array.Copy(buffer, pos, value, 0, size);
            length = size;
        }

        public BytesBuffer(BytesBuffer src) //copy
        {
            value = (byte[])src.value.Clone();
            length = src.length;
        }

        public BytesBuffer() : this(new byte[100], 0)
        { }
    }
}
