/*
 * Flattens a message info object into one byte array by appending its fields in a fixed order to
 * an ArrayList, then copying that list into value. Integers go through BytesFromInt32 as 4
 * little-endian bytes, and one field goes through BytesFromInt16 as 2. Five text fields are
 * zero-padded to 100 bytes. The three read/write buffers and the special command buffer are copied
 * at their own lengths. The order of the blocks below is the wire layout, so reordering, adding or
 * removing a block shifts every later offset the reader expects.
 */
using System;
using System.Collections.Generic;

namespace EVVETIA.SYMELOR.MelreVan {
	[Serializable]
	public class Server2EMSMessageToStream {
		/// <summary>
		/// The size of the finished message depends on the variable-length buffers, so length is
		/// taken from the list count and is not fixed.
		/// </summary>
		public Byte[] value;
		public int length;

		/// <summary>
		/// Each field keeps the converter built for one block. Because they are private, only value
		/// and length are visible from outside.
		/// </summary>
		private BytesFromInt32 WriteLengthBytes1;
		private BytesFromInt32 WriteLengthBytes2;
		private BytesFromInt32 WriteLengthBytes3;
		private BytesFromInt32 MessageTypeBytes;
		private BytesFromInt32 MessageIDBytes;
		private BytesFromInt32 RequesterIDBytes;
		private BytesFromInt32 UTIDBytes;
		private BytesFromInt32 EncoderIDBytes;
		private BytesFromInt32 TerminalIDBytes;
		private BytesFromInt32 PMSIDBytes;
		private BytesFromInt32 CoercivityBytes;
		private BytesFromInt32 EncoderTypeBytes;
		private BytesFromInt16 AtlasKeycardTypeBytes;
		private BytesFromInt32 RFIDSecurityBytes;
		private BytesFromInt32 WriteFormatBytes1;
		private BytesFromInt32 WriteFormatBytes2;
		private BytesFromInt32 WriteFormatBytes3;
		private BytesFromInt32 WriteTrackBytes1;
		private BytesFromInt32 WriteTrackBytes2;
		private BytesFromInt32 WriteTrackBytes3;
		private BytesFromInt32 uiEncoderTypeBytes;
		private BytesFromInt32 uiEncoderQtyBytes;
		private BytesFromInt32 uiEncoderIDBytes;
		private BytesFromInt32 uiComTypeBytes;
		private BytesFromInt32 uiComPortBytes;
		private BytesFromInt32 uiBRateBytes;
		private BytesFromInt32 uiParityBytes;
		private BytesFromInt32 uiDatabitsBytes;
		private BytesFromInt32 uiStopbitsBytes;
		private BytesFromInt32 bOrientationPortraitBytes;
		private BytesFromInt32 bRotateCard180DegBytes;
		private BytesFromInt32 iTextSizeBytes;
		private BytesFromInt32 bTextBoldBytes;
		private BytesFromInt32 bTextItalicBytes;
		private BytesFromInt32 bTextUnderlinedBytes;
		private BytesFromInt32 uiPrintText1XCoordinatesBytes;
		private BytesFromInt32 uiPrintText1YCoordinatesBytes;
		private BytesFromInt32 uiPrintText2XCoordinatesBytes;
		private BytesFromInt32 uiPrintText2YCoordinatesBytes;
		private BytesFromInt32 SpecialCommandLengthBytes;

		public Server2EMSMessageToStream(Server2EMSMessageInfo Info) {
			// ArrayList boxes each added byte, and the boxed entries are unpacked again when value
			// is filled at the end.
			System.Collections.ArrayList bBytes = new System.Collections.ArrayList();

            					// The header is seven 4-byte integers, from MessageType at offset
            					// 0 through PMSID at offset 24, and it ends at byte 28.
            					MessageTypeBytes = new BytesFromInt32(Info.MessageType.value);
					for (int i = 0; i < MessageTypeBytes.length; i++) {
						bBytes.Add(MessageTypeBytes.value[i]);
					}


			
					MessageIDBytes = new BytesFromInt32(Info.MessageID.value);
					for (int i = 0; i < MessageIDBytes.length; i++) {
						bBytes.Add(MessageIDBytes.value[i]);
					}


			
					RequesterIDBytes = new BytesFromInt32(Info.RequesterID.value);
					for (int i = 0; i < RequesterIDBytes.length; i++) {
						bBytes.Add(RequesterIDBytes.value[i]);
					}


			
					UTIDBytes = new BytesFromInt32(Info.UTID.value);
					for (int i = 0; i < UTIDBytes.length; i++) {
						bBytes.Add(UTIDBytes.value[i]);
					}


			
					EncoderIDBytes = new BytesFromInt32(Info.EncoderID.value);
					for (int i = 0; i < EncoderIDBytes.length; i++) {
						bBytes.Add(EncoderIDBytes.value[i]);
					}


			
					TerminalIDBytes = new BytesFromInt32(Info.TerminalID.value);
					for (int i = 0; i < TerminalIDBytes.length; i++) {
						bBytes.Add(TerminalIDBytes.value[i]);
					}


			
					PMSIDBytes = new BytesFromInt32(Info.PMSID.value);
					for (int i = 0; i < PMSIDBytes.length; i++) {
						bBytes.Add(PMSIDBytes.value[i]);
					}


			
					// Adds each element of the computer name as one entry. With fewer than 100
					// elements, the loop below pads the field with zeros to 100 bytes, so this
					// block spans offsets 28 to 127.
					for (int i = 0; i < Info.EMSComputerName.svalue.Length; i++) {
						bBytes.Add(Info.EMSComputerName.svalue[i]);
					}
					
					// A value of 100 or more elements gets no padding and is written whole, so the
					// field is then longer than 100 and every later offset moves with it.
					if (Info.EMSComputerName.svalue.Length < 100) {
						for(int i = Info.EMSComputerName.svalue.Length; i < 100; i++) {
							bBytes.Add((byte)0);
						}
					}
					


			
					// Uses the same 100-byte padded layout as the computer name, at offsets 128 to
					// 227 when the text is shorter than 100.
					for (int i = 0; i < Info.MsgData.svalue.Length; i++) {
						bBytes.Add(Info.MsgData.svalue[i]);
					}
					
					if (Info.MsgData.svalue.Length < 100) {
						for(int i = Info.MsgData.svalue.Length; i < 100; i++) {
							bBytes.Add((byte)0);
						}
					}
					


			
					// With both text fields padded to 100, Coercivity sits at 228 and EncoderType
					// at 232.
					CoercivityBytes = new BytesFromInt32(Info.Coercivity.value);
					for (int i = 0; i < CoercivityBytes.length; i++) {
						bBytes.Add(CoercivityBytes.value[i]);
					}


			
					EncoderTypeBytes = new BytesFromInt32(Info.EncoderType.value);
					for (int i = 0; i < EncoderTypeBytes.length; i++) {
						bBytes.Add(EncoderTypeBytes.value[i]);
					}


			
					// MACAddress is the third padded text field and spans 236 to 335 in the padded
					// case.
					for (int i = 0; i < Info.MACAddress.svalue.Length; i++) {
						bBytes.Add(Info.MACAddress.svalue[i]);
					}
					
					if (Info.MACAddress.svalue.Length < 100) {
						for(int i = Info.MACAddress.svalue.Length; i < 100; i++) {
							bBytes.Add((byte)0);
						}
					}
					


			
					// This is the only 2-byte integer in the message, written low byte first at
					// 336 and 337. RFIDSecurity therefore begins at 338 and the first read/write
					// length at 342.
					AtlasKeycardTypeBytes = new BytesFromInt16(Info.AtlasKeycardType.value);
					for (int i = 0; i < AtlasKeycardTypeBytes.length; i++) {
						bBytes.Add(AtlasKeycardTypeBytes.value[i]);
					}


			
					RFIDSecurityBytes = new BytesFromInt32(Info.RFIDSecurity.value);
					for (int i = 0; i < RFIDSecurityBytes.length; i++) {
						bBytes.Add(RFIDSecurityBytes.value[i]);
					}


			
					// Each of the three read/write blocks has the same four parts: a 4-byte
					// length, the raw buffer, a 4-byte format and a 4-byte option. The length
					// written is wReadWriteLength as stored, independent of how many buffer bytes
					// the next loop copies.
					WriteLengthBytes1 = new BytesFromInt32(Info.ReadWriteKCInfo1.wReadWriteLength.value);
					for (int i = 0; i < WriteLengthBytes1.length; i++) {
						bBytes.Add(WriteLengthBytes1.value[i]);
					}


			
			

			
					// In each block, the loop copies as many entries of value as svalue has, with
					// no padding. value must therefore have at least that many entries, and the
					// size of this block moves everything after it.
					for (int i = 0; i < Info.ReadWriteKCInfo1.ReadWriteBuffer.svalue.Length; i++) {
						bBytes.Add(Info.ReadWriteKCInfo1.ReadWriteBuffer.value[i]);
					}
					


			
					WriteFormatBytes1 = new BytesFromInt32(Info.ReadWriteKCInfo1.iReadWriteFormat.value);
					for (int i = 0; i < WriteFormatBytes1.length; i++) {
						bBytes.Add(WriteFormatBytes1.value[i]);
					}


			
					WriteTrackBytes1 = new BytesFromInt32(Info.ReadWriteKCInfo1.iReadWriteOption.value);
					for (int i = 0; i < WriteTrackBytes1.length; i++) {
						bBytes.Add(WriteTrackBytes1.value[i]);
					}


			
					// The second read/write block has the same layout as the first and starts
					// right after the first block's option field.
					WriteLengthBytes2 = new BytesFromInt32(Info.ReadWriteKCInfo2.wReadWriteLength.value);
					for (int i = 0; i < WriteLengthBytes2.length; i++) {
						bBytes.Add(WriteLengthBytes2.value[i]);
					}


			
			

			
					for (int i = 0; i < Info.ReadWriteKCInfo2.ReadWriteBuffer.svalue.Length; i++) {
						bBytes.Add(Info.ReadWriteKCInfo2.ReadWriteBuffer.value[i]);
					}
					


			
					WriteFormatBytes2 = new BytesFromInt32(Info.ReadWriteKCInfo2.iReadWriteFormat.value);
					for (int i = 0; i < WriteFormatBytes2.length; i++) {
						bBytes.Add(WriteFormatBytes2.value[i]);
					}


			
					WriteTrackBytes2 = new BytesFromInt32(Info.ReadWriteKCInfo2.iReadWriteOption.value);
					for (int i = 0; i < WriteTrackBytes2.length; i++) {
						bBytes.Add(WriteTrackBytes2.value[i]);
					}


			
					// Third and last read/write block.
					WriteLengthBytes3 = new BytesFromInt32(Info.ReadWriteKCInfo3.wReadWriteLength.value);
					for (int i = 0; i < WriteLengthBytes3.length; i++) {
						bBytes.Add(WriteLengthBytes3.value[i]);
					}


			
			

			
					for (int i = 0; i < Info.ReadWriteKCInfo3.ReadWriteBuffer.svalue.Length; i++) {
						bBytes.Add(Info.ReadWriteKCInfo3.ReadWriteBuffer.value[i]);
					}
					


			
					WriteFormatBytes3 = new BytesFromInt32(Info.ReadWriteKCInfo3.iReadWriteFormat.value);
					for (int i = 0; i < WriteFormatBytes3.length; i++) {
						bBytes.Add(WriteFormatBytes3.value[i]);
					}


			
					WriteTrackBytes3 = new BytesFromInt32(Info.ReadWriteKCInfo3.iReadWriteOption.value);
					for (int i = 0; i < WriteTrackBytes3.length; i++) {
						bBytes.Add(WriteTrackBytes3.value[i]);
					}


			
					// Nine 4-byte encoder configuration integers follow in order, from EncoderType
					// to Stopbits, 36 bytes in all.
					uiEncoderTypeBytes = new BytesFromInt32(Info.EncoderConfigInfo.EncoderType.value);
					for (int i = 0; i < uiEncoderTypeBytes.length; i++) {
						bBytes.Add(uiEncoderTypeBytes.value[i]);
					}


			
					uiEncoderQtyBytes = new BytesFromInt32(Info.EncoderConfigInfo.EncoderQty.value);
					for (int i = 0; i < uiEncoderQtyBytes.length; i++) {
						bBytes.Add(uiEncoderQtyBytes.value[i]);
					}


			
					uiEncoderIDBytes = new BytesFromInt32(Info.EncoderConfigInfo.EncoderID.value);
					for (int i = 0; i < uiEncoderIDBytes.length; i++) {
						bBytes.Add(uiEncoderIDBytes.value[i]);
					}


			
					uiComTypeBytes = new BytesFromInt32(Info.EncoderConfigInfo.ComType.value);
					for (int i = 0; i < uiComTypeBytes.length; i++) {
						bBytes.Add(uiComTypeBytes.value[i]);
					}


			
					uiComPortBytes = new BytesFromInt32(Info.EncoderConfigInfo.ComPort.value);
					for (int i = 0; i < uiComPortBytes.length; i++) {
						bBytes.Add(uiComPortBytes.value[i]);
					}


			
					uiBRateBytes = new BytesFromInt32(Info.EncoderConfigInfo.BRate.value);
					for (int i = 0; i < uiBRateBytes.length; i++) {
						bBytes.Add(uiBRateBytes.value[i]);
					}


			
					uiParityBytes = new BytesFromInt32(Info.EncoderConfigInfo.Parity.value);
					for (int i = 0; i < uiParityBytes.length; i++) {
						bBytes.Add(uiParityBytes.value[i]);
					}


			
					uiDatabitsBytes = new BytesFromInt32(Info.EncoderConfigInfo.Databits.value);
					for (int i = 0; i < uiDatabitsBytes.length; i++) {
						bBytes.Add(uiDatabitsBytes.value[i]);
					}


			
					uiStopbitsBytes = new BytesFromInt32(Info.EncoderConfigInfo.Stopbits.value);
					for (int i = 0; i < uiStopbitsBytes.length; i++) {
						bBytes.Add(uiStopbitsBytes.value[i]);
					}


			
					// The printer layout begins with the printer name, padded with zeros to 100
					// like the earlier text fields.
					for (int i = 0; i < Info.PrinterLayoutInfo.cPrinterName.svalue.Length; i++) {
						bBytes.Add(Info.PrinterLayoutInfo.cPrinterName.svalue[i]);
					}
					
					if (Info.PrinterLayoutInfo.cPrinterName.svalue.Length < 100) {
						for(int i = Info.PrinterLayoutInfo.cPrinterName.svalue.Length; i < 100; i++) {
							bBytes.Add((byte)0);
						}
					}
					


			
					// Six 4-byte printer settings follow, from orientation through underline, 24
					// bytes in all.
					bOrientationPortraitBytes = new BytesFromInt32(Info.PrinterLayoutInfo.bOrientationPortrait.value);
					for (int i = 0; i < bOrientationPortraitBytes.length; i++) {
						bBytes.Add(bOrientationPortraitBytes.value[i]);
					}


			
					bRotateCard180DegBytes = new BytesFromInt32(Info.PrinterLayoutInfo.bRotateCard180Deg.value);
					for (int i = 0; i < bRotateCard180DegBytes.length; i++) {
						bBytes.Add(bRotateCard180DegBytes.value[i]);
					}


			
					iTextSizeBytes = new BytesFromInt32(Info.PrinterLayoutInfo.iTextSize.value);
					for (int i = 0; i < iTextSizeBytes.length; i++) {
						bBytes.Add(iTextSizeBytes.value[i]);
					}


			
					bTextBoldBytes = new BytesFromInt32(Info.PrinterLayoutInfo.bTextBold.value);
					for (int i = 0; i < bTextBoldBytes.length; i++) {
						bBytes.Add(bTextBoldBytes.value[i]);
					}


			
					bTextItalicBytes = new BytesFromInt32(Info.PrinterLayoutInfo.bTextItalic.value);
					for (int i = 0; i < bTextItalicBytes.length; i++) {
						bBytes.Add(bTextItalicBytes.value[i]);
					}


			
					bTextUnderlinedBytes = new BytesFromInt32(Info.PrinterLayoutInfo.bTextUnderlined.value);
					for (int i = 0; i < bTextUnderlinedBytes.length; i++) {
						bBytes.Add(bTextUnderlinedBytes.value[i]);
					}


			
					// The font name is the fifth 100-byte padded text field and comes after the
					// six settings.
					for (int i = 0; i < Info.PrinterLayoutInfo.cFontName.svalue.Length; i++) {
						bBytes.Add(Info.PrinterLayoutInfo.cFontName.svalue[i]);
					}
					
					if (Info.PrinterLayoutInfo.cFontName.svalue.Length < 100) {
						for(int i = Info.PrinterLayoutInfo.cFontName.svalue.Length; i < 100; i++) {
							bBytes.Add((byte)0);
						}
					}
					


			
					// Two X/Y pairs of print coordinates follow, 16 bytes in all.
					uiPrintText1XCoordinatesBytes = new BytesFromInt32(Info.PrinterLayoutInfo.uiPrintText1XCoordinates.value);
					for (int i = 0; i < uiPrintText1XCoordinatesBytes.length; i++) {
						bBytes.Add(uiPrintText1XCoordinatesBytes.value[i]);
					}


			
					uiPrintText1YCoordinatesBytes = new BytesFromInt32(Info.PrinterLayoutInfo.uiPrintText1YCoordinates.value);
					for (int i = 0; i < uiPrintText1YCoordinatesBytes.length; i++) {
						bBytes.Add(uiPrintText1YCoordinatesBytes.value[i]);
					}


			
					uiPrintText2XCoordinatesBytes = new BytesFromInt32(Info.PrinterLayoutInfo.uiPrintText2XCoordinates.value);
					for (int i = 0; i < uiPrintText2XCoordinatesBytes.length; i++) {
						bBytes.Add(uiPrintText2XCoordinatesBytes.value[i]);
					}


			
					uiPrintText2YCoordinatesBytes = new BytesFromInt32(Info.PrinterLayoutInfo.uiPrintText2YCoordinates.value);
					for (int i = 0; i < uiPrintText2YCoordinatesBytes.length; i++) {
						bBytes.Add(uiPrintText2YCoordinatesBytes.value[i]);
					}


				
						// The special command block is a 4-byte length taken from
						// wSpecialCommandLength, followed by the buffer with no padding.
						SpecialCommandLengthBytes = new BytesFromInt32(Info.SpecialCommandInfo.wSpecialCommandLength.value);
						for (int i = 0; i < SpecialCommandLengthBytes.length; i++) {
							bBytes.Add(SpecialCommandLengthBytes.value[i]);
						}
		
			
			

			
					// The buffer's own length field bounds this copy, not wSpecialCommandLength,
					// so value must have at least that many entries.
					for (int i = 0; i < Info.SpecialCommandInfo.SpecialCommandBuffer.length; i++) {
						bBytes.Add(Info.SpecialCommandInfo.SpecialCommandBuffer.value[i]);
					}
					


			// With all five text fields under 100 and every buffer empty, the message is 28 + 200
			// + 8 + 100 + 6 + 36 + 36 + 100 + 24 + 100 + 16 + 4 = 658 bytes. Each buffer adds its
			// own size to that total.
			this.length = bBytes.Count;
			this.value = new Byte[bBytes.Count];
			// Walks the list in insertion order, so value keeps the block order built above.
			System.Collections.IEnumerator enumerator = bBytes.GetEnumerator();
			int index = 0;
			while (enumerator.MoveNext()) {
				// Convert.ToByte unboxes each entry and throws OverflowException for a numeric
				// entry outside 0 to 255.
				this.value[index] = Convert.ToByte(enumerator.Current);
				index++;
			}

		}
	}
}
