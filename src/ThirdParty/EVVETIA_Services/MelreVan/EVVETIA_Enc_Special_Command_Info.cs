/*
 * Pairs a special-command byte buffer with its length in one serializable struct.
 */
using System;

namespace EVVETIA.SYMELOR.MelreVan
{
    [Serializable()]
    public struct Enc_Special_Command_Info_S
    {
        public uint wSpecialCommandLength;//USHORT
        public byte[] SpecialCommandBuffer;//512 1024
    }
}
