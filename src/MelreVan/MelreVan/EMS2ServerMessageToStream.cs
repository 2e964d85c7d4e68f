/*
 * Serialises an EMS2ServerMessageInfo into one flat byte array, in the same field order that
 * EMS2ServerMessageInfo parses. Integer fields are turned into bytes through BytesFromInt32. The
 * computer name and the message data are copied and then zero-padded up to 100 bytes. Each of the
 * three key card blocks writes its length, then exactly 100 buffer bytes, then its format and its
 * option. Result, the special command length and the special command buffer follow. All bytes are
 * gathered in an ArrayList and copied into value at the end, and length records how many there
 * are.
 */
using System;
using System.Collections.Generic;
using GenericToolBox;
using System.Collections;

namespace EVVETIA.SYMELOR.MelreVan
{
    [Serializable]
    public class EMS2ServerMessageToStream
    {
        /// <summary>
        /// value holds the serialised message and length holds its byte count, and the constructor
        /// sets both only after every field has been appended.
        /// </summary>
        public byte[] value;
        public int length;

        public Int32FromBytes ENCMessageType;
        public Int32FromBytes MessageID;
        public Int32FromBytes RequesterID;
        public Int32FromBytes UTID;
        public Int32FromBytes EncoderID;
        public Int32FromBytes TerminalID;
        public Int32FromBytes PMSID;
        public Int32FromBytes CyclesSinceLastCleaning;
        public BytesBuffer EMSComputerName;
        public BytesBuffer MsgData;
        public Int32FromBytes Result;
        
        /// <summary>
        /// Each BytesFromInt32 converter used while writing is kept in its own field, and it stays
        /// on the object after construction.
        /// </summary>
        private BytesFromInt32 WriteLengthBytes1;
        private BytesFromInt32 WriteLengthBytes2;
        private BytesFromInt32 WriteLengthBytes3;

        private BytesFromInt32 MessageTypeBytes;
        private BytesFromInt32 EncoderMessageIDBytes;
        private BytesFromInt32 RequesterIDBytes;
        private BytesFromInt32 UTIDBytes;
        private BytesFromInt32 EncoderIDBytes;
        private BytesFromInt32 TerminalIDBytes;
        private BytesFromInt32 PMSIDBytes;
        private BytesFromInt32 CyclesSinceLastCleaningBytes;
        private BytesFromInt32 EncoderTypeBytes;
        private BytesFromInt32 WriteFormatBytes1;
        private BytesFromInt32 WriteFormatBytes2;
        private BytesFromInt32 WriteFormatBytes3;
        private BytesFromInt32 WriteTrackBytes1;
        private BytesFromInt32 WriteTrackBytes2;
        private BytesFromInt32 WriteTrackBytes3;
        private BytesFromInt32 ResultBytes;
        private BytesFromInt32 SpecialCommandLengthBytes;


        /// <summary>
        /// The fields are appended strictly in wire order. Changing the order here without matching
        /// the parsing side would misalign every later field for the reader.
        /// </summary>
        public EMS2ServerMessageToStream(EMS2ServerMessageInfo Info)
        {
            // ArrayList stores each element as a boxed object, so bytes and int literals can both
            // be added, and the loop at the end converts them back.
            ArrayList bBytes=new ArrayList();
            
            MessageTypeBytes = new BytesFromInt32(Info.ENCMessageType.value);
            for (int x = 0; x < MessageTypeBytes.length; x++)
            {
                bBytes.Add(MessageTypeBytes.value[x]);
            }

            EncoderMessageIDBytes = new BytesFromInt32(Info.MessageID.value);
            for (int x = 0; x < EncoderMessageIDBytes.length; x++)
            {
                bBytes.Add(EncoderMessageIDBytes.value[x]);
            }

            RequesterIDBytes = new BytesFromInt32(Info.RequesterID.value);
            for (int x = 0; x < RequesterIDBytes.length; x++)
            {
                bBytes.Add(RequesterIDBytes.value[x]);
            }

            UTIDBytes = new BytesFromInt32(Info.UTID.value);
            for (int x = 0; x < UTIDBytes.length; x++)
            {
                bBytes.Add(UTIDBytes.value[x]);
            }
            
            EncoderIDBytes = new BytesFromInt32(Info.EncoderID.value);
            for (int x = 0; x < EncoderIDBytes.length; x++)
            {
                bBytes.Add(EncoderIDBytes.value[x]);
            }

            TerminalIDBytes = new BytesFromInt32(Info.TerminalID.value);
            for (int x = 0; x < TerminalIDBytes.length; x++)
            {
                bBytes.Add(TerminalIDBytes.value[x]);
            }

            PMSIDBytes = new BytesFromInt32(Info.PMSID.value);
            for (int x = 0; x < PMSIDBytes.length; x++)
            {
                bBytes.Add(PMSIDBytes.value[x]);
            }

            CyclesSinceLastCleaningBytes = new BytesFromInt32(Info.CyclesSinceLastCleaning.value);
            for (int x = 0; x < CyclesSinceLastCleaningBytes.length; x++)
            {
                bBytes.Add(CyclesSinceLastCleaningBytes.value[x]);
            }

            // The name is copied element by element from svalue and then padded with zeros. For
            // example, a 12-character name gives 12 copied values plus 88 zeros, 100 in all. At
            // 100 characters or more the padding loop adds nothing and the whole name is written.
            for (int x = 0; x < Info.EMSComputerName.svalue.Length; x++)
            {
                bBytes.Add(Info.EMSComputerName.svalue[x]);
            }
            for (int x = Info.EMSComputerName.svalue.Length; x < 100; x++)
            {
                bBytes.Add(0x00);
            }

            EncoderTypeBytes = new BytesFromInt32(Info.EncoderType.value);
            for (int x = 0; x < EncoderTypeBytes.length; x++)
            {
                bBytes.Add(EncoderTypeBytes.value[x]);
            }

            // The loop bound comes from svalue.Length, but the bytes are taken from MsgData.value,
            // so value must have at least as many elements as svalue.
            for (int x = 0; x < Info.MsgData.svalue.Length; x++)
            {
                bBytes.Add(Info.MsgData.value[x]);
            }
            for (int x = Info.MsgData.svalue.Length; x < 100; x++)
            {
                bBytes.Add(0x00);
            }

            WriteLengthBytes1 = new BytesFromInt32(Info.ReadWriteKCInfo1.wReadWriteLength.value);
            for (int x = 0; x < WriteLengthBytes1.length; x++)
            {
                bBytes.Add(WriteLengthBytes1.value[x]);
            }
            // Exactly 100 bytes are written whatever wReadWriteLength holds. ReadWriteBuffer.value
            // must therefore have at least 100 elements, or indexing throws.
            for (int x = 0; x < 100; x++)
            {
                bBytes.Add(Info.ReadWriteKCInfo1.ReadWriteBuffer.value[x]);
            }

            WriteFormatBytes1 = new BytesFromInt32(Info.ReadWriteKCInfo1.iReadWriteFormat.value);
            for (int x = 0; x < WriteFormatBytes1.length; x++)
            {
                bBytes.Add(WriteFormatBytes1.value[x]);
            }

            WriteTrackBytes1 = new BytesFromInt32(Info.ReadWriteKCInfo1.iReadWriteOption.value);
            for (int x = 0; x < WriteTrackBytes1.length; x++)
            {
                bBytes.Add(WriteTrackBytes1.value[x]);
            }

            ////////////////////////// 2

            WriteLengthBytes2 = new BytesFromInt32(Info.ReadWriteKCInfo2.wReadWriteLength.value);
            for (int x = 0; x < WriteLengthBytes2.length; x++)
            {
                bBytes.Add(WriteLengthBytes2.value[x]);
            }
            for (int x = 0; x < 100; x++)
            {
                bBytes.Add(Info.ReadWriteKCInfo2.ReadWriteBuffer.value[x]);
            }

            WriteFormatBytes2 = new BytesFromInt32(Info.ReadWriteKCInfo2.iReadWriteFormat.value);
            for (int x = 0; x < WriteFormatBytes2.length; x++)
            {
                bBytes.Add(WriteFormatBytes2.value[x]);
            }

            WriteTrackBytes2 = new BytesFromInt32(Info.ReadWriteKCInfo2.iReadWriteOption.value);
            for (int x = 0; x < WriteTrackBytes2.length; x++)
            {
                bBytes.Add(WriteTrackBytes2.value[x]);
            }

            ////////////////////////// 3

            WriteLengthBytes3 = new BytesFromInt32(Info.ReadWriteKCInfo3.wReadWriteLength.value);
            for (int x = 0; x < WriteLengthBytes3.length; x++)
            {
                bBytes.Add(WriteLengthBytes3.value[x]);
            }
            for (int x = 0; x < 100; x++)
            {
                bBytes.Add(Info.ReadWriteKCInfo3.ReadWriteBuffer.value[x]);
            }

            WriteFormatBytes3 = new BytesFromInt32(Info.ReadWriteKCInfo3.iReadWriteFormat.value);
            for (int x = 0; x < WriteFormatBytes3.length; x++)
            {
                bBytes.Add(WriteFormatBytes3.value[x]);
            }

            WriteTrackBytes3 = new BytesFromInt32(Info.ReadWriteKCInfo3.iReadWriteOption.value);
            for (int x = 0; x < WriteTrackBytes3.length; x++)
            {
                bBytes.Add(WriteTrackBytes3.value[x]);
            }

            // Result follows the third key card block, matching the order the parser reads.
            ResultBytes = new BytesFromInt32(Info.Result.value);
            for (int x = 0; x < ResultBytes.length; x++)
            {
                bBytes.Add(ResultBytes.value[x]);
            }

            SpecialCommandLengthBytes = new BytesFromInt32(Info.SpecialCommandInfo.wSpecialCommandLength.value);
            for (int x = 0; x < SpecialCommandLengthBytes.length; x++)
            {
                bBytes.Add(SpecialCommandLengthBytes.value[x]);
            }
            // The special command buffer is written at the fixed size
            // ENC_SPECIAL_COMMAND_INFO.SpecialCommandBufferSize, not at wSpecialCommandLength.
            for (int x = 0; x < ENC_SPECIAL_COMMAND_INFO.SpecialCommandBufferSize; x++)
            {
                bBytes.Add(Info.SpecialCommandInfo.SpecialCommandBuffer.value[x]);
            }


            // length is taken from the list count before copying, so it always equals
            // value.Length.
            length = bBytes.Count;
            value=new byte[bBytes.Count];
            IEnumerator enumerator=bBytes.GetEnumerator();
            int index=0;
            while(enumerator.MoveNext())
            {
                // Convert.ToByte unboxes each stored element, whether a byte, a boxed int 0x00 or
                // an element of svalue. An element above 255 would throw OverflowException here.
                value[index]=Convert.ToByte(enumerator.Current);
                index++;
            }


            
        }
    }
}
