/*
 * Parses the server-to-EMS message from a byte buffer at a running offset, as the EMS-to-server
 * parser does, and adds coercivity, a MAC address, a 16-bit keycard type, RFID security, an
 * encoder configuration block and a printer layout block. For the nested blocks, the offset moves
 * on by the sum of each block's member lengths rather than by a length the block reports. A copy
 * constructor builds every field anew from the source's field through that field type's copy
 * constructor. A parameterless constructor default-constructs every field.
 */
using System;
using GenericToolBox;

namespace EVVETIA.SYMELOR.MelreVan

{
    [Serializable]
    public class Server2EMSMessageInfo
    {
        // Marshalling
        

        public Int32FromBytes MessageType;
        public Int32FromBytes MessageID;
        public Int32FromBytes RequesterID;
        public Int32FromBytes UTID;
        public Int32FromBytes EncoderID;
        public Int32FromBytes TerminalID;
        public Int32FromBytes PMSID;

        public BytesBuffer EMSComputerName;
        public BytesBuffer MsgData;
        public Int32FromBytes Coercivity;
        public Int32FromBytes EncoderType;
        public BytesBuffer MACAddress;
        public Int16FromBytes AtlasKeycardType;
        public Int32FromBytes RFIDSecurity;

        public ENC_READ_WRITE_KEYCARD_INFO ReadWriteKCInfo1;
        public ENC_READ_WRITE_KEYCARD_INFO ReadWriteKCInfo2;
        public ENC_READ_WRITE_KEYCARD_INFO ReadWriteKCInfo3;
        public ENC_CONFIGURATION_INFO  EncoderConfigInfo;
        public ENC_PRINTER_LAYOUT_INFO PrinterLayoutInfo;
        public ENC_SPECIAL_COMMAND_INFO SpecialCommandInfo;

        /// <summary>
        /// Fields are read in wire order from offset 0, and x moves on by each field's reported
        /// length. Any change to a field's width or position shifts everything read after it.
        /// </summary>
        public Server2EMSMessageInfo(byte[] buffer)
        {
            int x = 0;

            MessageType = new Int32FromBytes(buffer, x);
            x += MessageType.length;
                        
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

            // The computer name, message data and MAC address are BytesBuffer values, each sized
            // by its own length property.
            EMSComputerName = new BytesBuffer(buffer,x); 
            x+= EMSComputerName.length;

            MsgData = new BytesBuffer(buffer, x);
            x+= MsgData.length;

            Coercivity = new Int32FromBytes(buffer, x);
            x += Coercivity.length;

            EncoderType = new Int32FromBytes(buffer, x);
            x += EncoderType.length;

            MACAddress = new BytesBuffer(buffer, x);
            x += MACAddress.length;

            // AtlasKeycardType is read through Int16FromBytes, so x moves on by that type's length
            // rather than by the Int32 width.
            AtlasKeycardType = new Int16FromBytes(buffer, x);
            x += AtlasKeycardType.length;

            RFIDSecurity = new Int32FromBytes(buffer, x);
            x += RFIDSecurity.length;

            // x moves on by the sum of all four member lengths of the block. The order of the
            // additions does not matter, but a member added to ENC_READ_WRITE_KEYCARD_INFO must be
            // added to each of the three sums, or every later field is read from the wrong offset.
            ReadWriteKCInfo1 = new ENC_READ_WRITE_KEYCARD_INFO(buffer, x);
            x += ReadWriteKCInfo1.iReadWriteFormat.length;
            x += ReadWriteKCInfo1.iReadWriteOption.length;
            x += ReadWriteKCInfo1.ReadWriteBuffer.length;
            x += ReadWriteKCInfo1.wReadWriteLength.length;

            ReadWriteKCInfo2 = new ENC_READ_WRITE_KEYCARD_INFO(buffer, x);
            x += ReadWriteKCInfo2.iReadWriteFormat.length;
            x += ReadWriteKCInfo2.iReadWriteOption.length;
            x += ReadWriteKCInfo2.ReadWriteBuffer.length;
            x += ReadWriteKCInfo2.wReadWriteLength.length;

            ReadWriteKCInfo3 = new ENC_READ_WRITE_KEYCARD_INFO(buffer, x);
            x += ReadWriteKCInfo3.iReadWriteFormat.length;
            x += ReadWriteKCInfo3.iReadWriteOption.length;
            x += ReadWriteKCInfo3.ReadWriteBuffer.length;
            x += ReadWriteKCInfo3.wReadWriteLength.length;

            // The configuration block's width is the sum of its nine member lengths, under the
            // same rule as the key card blocks.
            EncoderConfigInfo = new ENC_CONFIGURATION_INFO(buffer,x);
            x += EncoderConfigInfo.BRate.length;
            x += EncoderConfigInfo.ComPort.length;
            x += EncoderConfigInfo.ComType.length;
            x += EncoderConfigInfo.Databits.length;
            x += EncoderConfigInfo.EncoderID.length;
            x += EncoderConfigInfo.EncoderType.length;
            x += EncoderConfigInfo.EncoderQty.length;
            x += EncoderConfigInfo.Parity.length;
            x += EncoderConfigInfo.Stopbits.length;

            // The printer layout width is the sum of its twelve member lengths, names, flags, text
            // size and the four print coordinates included.
            PrinterLayoutInfo = new ENC_PRINTER_LAYOUT_INFO(buffer, x);
            x += PrinterLayoutInfo.cPrinterName.length; 
            x += PrinterLayoutInfo.bOrientationPortrait.length; 
            x += PrinterLayoutInfo.bRotateCard180Deg.length; 
            x += PrinterLayoutInfo.iTextSize.length; 
            x += PrinterLayoutInfo.bTextBold.length; 
            x += PrinterLayoutInfo.bTextItalic.length; 
            x += PrinterLayoutInfo.bTextUnderlined.length; 
            x += PrinterLayoutInfo.cFontName.length; 
            x += PrinterLayoutInfo.uiPrintText1XCoordinates.length; 
            x += PrinterLayoutInfo.uiPrintText1YCoordinates.length; 
            x += PrinterLayoutInfo.uiPrintText2XCoordinates.length; 
            x += PrinterLayoutInfo.uiPrintText2YCoordinates.length; 

            // The special command block is last, and x is not moved past it because nothing else
            // is read.
            SpecialCommandInfo = new ENC_SPECIAL_COMMAND_INFO(buffer,x);
        }

        /// <summary>
        /// Each field is rebuilt from the matching field of src through its own type's constructor,
        /// so src must have every field set. A null field in src reaches that constructor.
        /// </summary>
        public Server2EMSMessageInfo(Server2EMSMessageInfo src) //copy
        {
            this.MessageType = new Int32FromBytes(src.MessageType);

            this.MessageID = new Int32FromBytes(src.MessageID);

            this.RequesterID = new Int32FromBytes(src.RequesterID);

            this.UTID = new Int32FromBytes(src.UTID);

            this.EncoderID = new Int32FromBytes(src.EncoderID);

            this.TerminalID = new Int32FromBytes(src.TerminalID);

            this.PMSID = new Int32FromBytes(src.PMSID);

            this.EMSComputerName = new BytesBuffer(src.EMSComputerName);

            this.MsgData = new BytesBuffer(src.MsgData);

            this.Coercivity = new Int32FromBytes(src.Coercivity);

            this.EncoderType = new Int32FromBytes(src.EncoderType);

            this.MACAddress = new BytesBuffer(src.MACAddress);

            this.AtlasKeycardType = new Int16FromBytes(src.AtlasKeycardType);

            this.RFIDSecurity = new Int32FromBytes(src.RFIDSecurity);

            this.ReadWriteKCInfo1 = new ENC_READ_WRITE_KEYCARD_INFO(src.ReadWriteKCInfo1);

            this.ReadWriteKCInfo2 = new ENC_READ_WRITE_KEYCARD_INFO(src.ReadWriteKCInfo2);

            this.ReadWriteKCInfo3 = new ENC_READ_WRITE_KEYCARD_INFO(src.ReadWriteKCInfo3);

            this.EncoderConfigInfo = new ENC_CONFIGURATION_INFO(src.EncoderConfigInfo);

            this.PrinterLayoutInfo = new ENC_PRINTER_LAYOUT_INFO(src.PrinterLayoutInfo);
            
            SpecialCommandInfo = new ENC_SPECIAL_COMMAND_INFO(src.SpecialCommandInfo);
        
        }

        /// <summary>
        /// Every field gets a default-constructed object, so a message can be filled in field by
        /// field without null checks.
        /// </summary>
        public Server2EMSMessageInfo()
        {
            MessageType = new Int32FromBytes();
            MessageID = new Int32FromBytes();
            RequesterID = new Int32FromBytes();
            UTID = new Int32FromBytes();
            EncoderID = new Int32FromBytes();
            TerminalID = new Int32FromBytes();
            PMSID = new Int32FromBytes();
            EMSComputerName = new BytesBuffer();
            MsgData = new BytesBuffer();
            Coercivity = new Int32FromBytes();
            EncoderType = new Int32FromBytes();
            MACAddress = new BytesBuffer();
            AtlasKeycardType = new Int16FromBytes();
            RFIDSecurity = new Int32FromBytes();
            ReadWriteKCInfo1 = new ENC_READ_WRITE_KEYCARD_INFO();
            ReadWriteKCInfo2 = new ENC_READ_WRITE_KEYCARD_INFO();
            ReadWriteKCInfo3 = new ENC_READ_WRITE_KEYCARD_INFO();
            EncoderConfigInfo = new ENC_CONFIGURATION_INFO();
            PrinterLayoutInfo = new ENC_PRINTER_LAYOUT_INFO();
            SpecialCommandInfo = new ENC_SPECIAL_COMMAND_INFO();
            
        }

    }


}
