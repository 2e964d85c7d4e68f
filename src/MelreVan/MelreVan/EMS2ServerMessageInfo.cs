/*
 * Parses a flat byte buffer into the fields of one EMS-to-server message. Each field is read at a
 * running offset, and the offset then moves on by the width that field reports, so the order of
 * the constructor's statements is the order on the wire. A parameterless constructor gives every
 * field a default-constructed object instead. EMS2ServerMessageToStream reads these same fields
 * back out, in this order, to rebuild the bytes.
 */
using System;
using GenericToolBox;

namespace EVVETIA.SYMELOR.MelreVan
{
    [Serializable]
    public class EMS2ServerMessageInfo
    {
        // Marshalling

        public Int32FromBytes ENCMessageType;
        public Int32FromBytes MessageID;
        public Int32FromBytes RequesterID;
        public Int32FromBytes UTID;
        public Int32FromBytes EncoderID;
        public Int32FromBytes TerminalID;
        public Int32FromBytes PMSID;
        public Int32FromBytes CyclesSinceLastCleaning;
        public BytesBuffer EMSComputerName;
        public Int32FromBytes EncoderType;
        public BytesBuffer MsgData;
        public ENC_READ_WRITE_KEYCARD_INFO ReadWriteKCInfo1;
        public ENC_READ_WRITE_KEYCARD_INFO ReadWriteKCInfo2;
        public ENC_READ_WRITE_KEYCARD_INFO ReadWriteKCInfo3;
        public Int32FromBytes Result;
        public ENC_SPECIAL_COMMAND_INFO SpecialCommandInfo;

        /// <summary>
        /// Reading starts at offset 0. Each field type reports its own length, and the offset moves
        /// on by that amount, so moving, adding or removing one step shifts every field read after
        /// it.
        /// </summary>
        public EMS2ServerMessageInfo(byte[] buffer)
        {

            // x is the running offset into buffer and is the start position handed to each field
            // constructor.
            int x = 0;

            ENCMessageType = new Int32FromBytes(buffer, x);
            x += ENCMessageType.length;

            MessageID = new Int32FromBytes(buffer, x);
            x += MessageID.length;

            RequesterID = new Int32FromBytes(buffer, x);
            x += RequesterID.length;

            UTID = new Int32FromBytes(buffer, x);
            x += UTID.length;

            EncoderID = new Int32FromBytes(buffer, x);
            x += EncoderID.length;

            TerminalID = new Int32FromBytes(buffer, x);
            x += TerminalID.length;
          
            PMSID = new Int32FromBytes(buffer, x);
            x += PMSID.length;

            CyclesSinceLastCleaning = new Int32FromBytes(buffer, x);
            x += CyclesSinceLastCleaning.length;

            // EMSComputerName and MsgData are BytesBuffer values whose width comes from
            // BytesBuffer.length rather than from anything in this file.
            EMSComputerName = new BytesBuffer(buffer, x);
            x += EMSComputerName.length;

            EncoderType = new Int32FromBytes(buffer, x);
            x += EncoderType.length;

            MsgData = new BytesBuffer(buffer, x);
            x += MsgData.length;

            // The three key card blocks lie back to back, and each one advances x by the length it
            // reports as a whole.
            ReadWriteKCInfo1 = new ENC_READ_WRITE_KEYCARD_INFO(buffer, x);
            x += ReadWriteKCInfo1.length;

            ReadWriteKCInfo2 = new ENC_READ_WRITE_KEYCARD_INFO(buffer, x);
            x += ReadWriteKCInfo2.length;

            ReadWriteKCInfo3 = new ENC_READ_WRITE_KEYCARD_INFO(buffer, x);
            x += ReadWriteKCInfo3.length;

            Result = new Int32FromBytes(buffer, x);
            x += Result.length;

            // The special command block comes last, after Result.
            SpecialCommandInfo = new ENC_SPECIAL_COMMAND_INFO(buffer, x);
            x += SpecialCommandInfo.length;
            
   

        }

        /// <summary>
        /// Gives every field a default-constructed object so that none of them is null and callers
        /// can set values directly before serialising.
        /// </summary>
        public EMS2ServerMessageInfo()
        {
            ENCMessageType = new Int32FromBytes();
            MessageID = new Int32FromBytes();
            RequesterID = new Int32FromBytes();
            UTID = new Int32FromBytes();
            EncoderID = new Int32FromBytes();
            TerminalID = new Int32FromBytes();
            PMSID = new Int32FromBytes();
            CyclesSinceLastCleaning = new Int32FromBytes();
            EMSComputerName = new BytesBuffer();
            EncoderType = new Int32FromBytes();
            MsgData = new BytesBuffer();
            ReadWriteKCInfo1 = new ENC_READ_WRITE_KEYCARD_INFO();
            ReadWriteKCInfo2 = new ENC_READ_WRITE_KEYCARD_INFO();
            ReadWriteKCInfo3 = new ENC_READ_WRITE_KEYCARD_INFO();
            Result = new Int32FromBytes();
            SpecialCommandInfo = new ENC_SPECIAL_COMMAND_INFO();
        }


    }
}
