/*
 * Carries one keycard read or write as a byte buffer with its length and format and option codes.
 */
using System;

namespace EVVETIA.SYMELOR.MelreVan
{
    [Serializable()]
    public struct Enc_Read_Write_Keycard_Info_s
    {
        public uint wReadWriteLength;// USHORT
        public byte[] ReadWriteBuffer;//512 1024 
        public uint iReadWriteFormat;//int
        public uint iReadWriteOption;//int
    }
}
