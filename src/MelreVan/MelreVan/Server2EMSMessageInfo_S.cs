/*
 * Holds the server-to-EMS message as plain unsigned integers, byte arrays and nested struct
 * values, and can produce bytes through ByteArrayValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GenericToolBox;

namespace EVVETIA.SYMELOR.MelreVan
{
    [Serializable]
    public struct Server2EMSMessageInfo_S
    {
        public UInt32 MessageType;
        public UInt32 MessageID;
        public UInt32 RequesterID;
        public UInt32 UTID;
        public UInt32 EncoderID;
        public UInt32 TerminalID;
        public UInt32 PMSID;
        public byte[] EMSComputerName;
        public byte[] MsgData;
        public UInt32 Coercivity;
        public Enc_Read_Write_Keycard_Info_s ReadWriteKCInfo1;
        public Enc_Read_Write_Keycard_Info_s ReadWriteKCInfo2;
        public Enc_Read_Write_Keycard_Info_s ReadWriteKCInfo3;
        public Enc_Configuration_Info_S EncoderConfigInfo;
        public Enc_Printer_Layout_Info_S PrinterLayoutInfo;
        public Enc_Special_Command_Info_S SpecialCommandInfo;

        /// <summary>
        /// Each get builds a new list and returns MessageType as the 4 bytes from BitConverter, in
        /// the machine's byte order. On a little-endian machine, 1 becomes 01 00 00 00.
        /// </summary>
        public byte[] ByteArrayValue
        {
            get
            {
                List<byte> bytes = new List<byte>();
                bytes.AddRange(BitConverter.GetBytes(MessageType)); // 0
                return bytes.ToArray();
            }
        }


    }
}
