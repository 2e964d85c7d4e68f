/*
 * Reads a special-command block from a message buffer as a count field followed by a fixed
 * 10000-byte buffer, or builds it as a copy or as zeros. The length field sums both parts, 10004
 * in the tests (count at 954, buffer from 958 to 10957), so a caller can step to whatever follows
 * the block.
 */
using System;
using GenericToolBox;

namespace EVVETIA.SYMELOR.MelreVan
{
    /// <summary>
    /// Marshals Enc_Special_Command_Info_S to and from a message buffer
    /// </summary>
    [Serializable]
    public class ENC_SPECIAL_COMMAND_INFO
    {
        public const int SpecialCommandBufferSize = 10000;

        public Int32FromBytes wSpecialCommandLength;
        public BytesBuffer SpecialCommandBuffer;
        public int length;

        public ENC_SPECIAL_COMMAND_INFO(byte[] buffer, int pos)
        {
            wSpecialCommandLength = new Int32FromBytes(buffer, pos);
            // Always copies 10000 bytes whatever the count says, so buffer needs that many bytes
            // past the count or Array.Copy throws.
            SpecialCommandBuffer = new BytesBuffer(buffer, pos + wSpecialCommandLength.length, SpecialCommandBufferSize);
            length = wSpecialCommandLength.length + SpecialCommandBuffer.length;
        }

        public ENC_SPECIAL_COMMAND_INFO(ENC_SPECIAL_COMMAND_INFO src) //copy
        {
            wSpecialCommandLength = new Int32FromBytes(src.wSpecialCommandLength);
            SpecialCommandBuffer = new BytesBuffer(src.SpecialCommandBuffer);
            length = src.length;
        }

        public ENC_SPECIAL_COMMAND_INFO()
        {
            wSpecialCommandLength = new Int32FromBytes();
            SpecialCommandBuffer = new BytesBuffer(new byte[SpecialCommandBufferSize], 0, SpecialCommandBufferSize);
            length = wSpecialCommandLength.length + SpecialCommandBuffer.length;
        }
    }
}
