/*
 * Reads a keycard read/write block from a byte buffer: an integer, a 100-byte data buffer, then
 * two more integers, all laid end to end. It records the total bytes it covers in length, so a
 * caller can step past the block. Each constructor sets length in its own way.
 */
using System;
using GenericToolBox;

namespace EVVETIA.SYMELOR.MelreVan
{
    /// <summary>
    /// Marshals Enc_Read_Write_Keycard_Info_s to and from a message buffer
    /// </summary>
    [Serializable]
    public class ENC_READ_WRITE_KEYCARD_INFO
    {
        public Int32FromBytes wReadWriteLength;
        public BytesBuffer ReadWriteBuffer;
        public Int32FromBytes iReadWriteFormat;
        public Int32FromBytes iReadWriteOption;
        public int length;

        /// <summary>
        /// length ends up as x - pos, the number of bytes the four reads consumed.
        /// </summary>
        public ENC_READ_WRITE_KEYCARD_INFO(byte[] buffer, int pos)
        {
            int x = pos;

            wReadWriteLength = new Int32FromBytes(buffer, x);
            x += wReadWriteLength.length;

            // ReadWriteBuffer is always 100 bytes here, whatever value wReadWriteLength holds.
            ReadWriteBuffer = new BytesBuffer(buffer, x);
            x += ReadWriteBuffer.length;

            iReadWriteFormat = new Int32FromBytes(buffer, x);
            x += iReadWriteFormat.length;

            iReadWriteOption = new Int32FromBytes(buffer, x);
            x += iReadWriteOption.length;

            length = x - pos;
        }

        public ENC_READ_WRITE_KEYCARD_INFO(ENC_READ_WRITE_KEYCARD_INFO src) //copy
        {
            wReadWriteLength = new Int32FromBytes(src.wReadWriteLength);
            ReadWriteBuffer = new BytesBuffer(src.ReadWriteBuffer);
            iReadWriteFormat = new Int32FromBytes(src.iReadWriteFormat);
            iReadWriteOption = new Int32FromBytes(src.iReadWriteOption);
            // length is copied as is and not worked out again from the copied fields.
            length = src.length;
        }

        public ENC_READ_WRITE_KEYCARD_INFO()
        {
            wReadWriteLength = new Int32FromBytes();
            ReadWriteBuffer = new BytesBuffer();
            iReadWriteFormat = new Int32FromBytes();
            iReadWriteOption = new Int32FromBytes();
            // length is worked out from the parts: 100 for the default buffer plus the lengths of
            // the three integers, which matches what the buffer constructor would consume.
            length = wReadWriteLength.length + ReadWriteBuffer.length + iReadWriteFormat.length + iReadWriteOption.length;
        }
    }
}
