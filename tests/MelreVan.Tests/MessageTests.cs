/*
 * Checks how the two message types map to their fixed byte layouts: Server2EMS is 10958 bytes and
 * EMS2Server is 10580. Each message is read from marked bytes to confirm every field's offset, and
 * is composed from a blank and encoded through its ToStream type. Each is also round-tripped both
 * from an object and from random bytes. The Server2EMS copy constructor is checked for leaving its
 * source untouched.
 */
using System;
using System.Buffers.Binary;
using System.Linq;
using System.Text;
using EVVETIA.SYMELOR.MelreVan;
using Xunit;

namespace MelreVan.Tests
{
    public class MessageTests
    {
        // Writes value + 1000 at each offset, so every field reads a value of its own
        private static byte[] Message(int size, params int[] intOffsets)
        {
            // Each offset needs four bytes of room. Adding 1000 makes a field at offset 0 read
            // 1000 rather than the blank zero, so a missed read can't pass.
            byte[] buffer = new byte[size];
            foreach (int pos in intOffsets)
            {
                BinaryPrimitives.WriteInt32LittleEndian(buffer.AsSpan(pos), pos + 1000);
            }
            return buffer;
        }

        [Fact]
        public void Server2EMSMessageInfo_ReadsEachFieldFromItsOffset()
        {
            // 10958 is the whole Server2EMS message, and the offsets are where its int fields
            // start, ending with the special-command count at 954.
            byte[] buffer = Message(10958, 0, 4, 8, 12, 16, 20, 24, 228, 232, 338, 342, 558, 674, 678, 710, 950, 954);
            Encoding.ASCII.GetBytes("EMS-01").CopyTo(buffer, 28);
            // Single marker bytes go at the start of each byte-array field, such as MsgData at
            // 128, right after the 100-byte computer name that starts at 28.
            buffer[128] = 0x4D;
            buffer[236] = 0xAA;
            // AtlasKeycardType is two bytes, so the next int field starts at 338, not 340.
            BinaryPrimitives.WriteInt16LittleEndian(buffer.AsSpan(336), -3);
            buffer[346] = 0xC1;
            buffer[714] = 0x50;
            buffer[838] = 0x46;
            buffer[958] = 0x5A;
            // The last byte of the message is the last byte of the 10000-byte special-command
            // buffer: 958 + 9999 = 10957.
            buffer[10957] = 0x5C;

            Server2EMSMessageInfo m = new Server2EMSMessageInfo(buffer);

            // Subtracting 1000 turns each value read back into the offset it was written at.
            Assert.Equal(new[] { 0, 4, 8, 12, 16, 20, 24, 228, 232, 338, 342, 558, 674, 678, 710, 950, 954 }, new[] {
                m.MessageType.value, m.MessageID.value, m.RequesterID.value, m.UTID.value, m.EncoderID.value,
                m.TerminalID.value, m.PMSID.value, m.Coercivity.value, m.EncoderType.value, m.RFIDSecurity.value,
                m.ReadWriteKCInfo1.wReadWriteLength.value, m.ReadWriteKCInfo2.iReadWriteFormat.value,
                m.ReadWriteKCInfo3.iReadWriteOption.value, m.EncoderConfigInfo.EncoderType.value,
                m.EncoderConfigInfo.Stopbits.value, m.PrinterLayoutInfo.uiPrintText2YCoordinates.value,
                m.SpecialCommandInfo.wSpecialCommandLength.value }.Select(v => v - 1000));
            Assert.Equal("EMS-01", m.EMSComputerName.svalue.TrimEnd('\0'));
            // The name is read as 100 bytes even though only six were written.
            Assert.Equal(100, m.EMSComputerName.value.Length);
            Assert.Equal(0x4D, m.MsgData.value[0]);
            Assert.Equal(0xAA, m.MACAddress.value[0]);
            Assert.Equal(-3, m.AtlasKeycardType.value);
            Assert.Equal(0xC1, m.ReadWriteKCInfo1.ReadWriteBuffer.value[0]);
            Assert.Equal(0x50, m.PrinterLayoutInfo.cPrinterName.value[0]);
            Assert.Equal(0x46, m.PrinterLayoutInfo.cFontName.value[0]);
            Assert.Equal(0x5A, m.SpecialCommandInfo.SpecialCommandBuffer.value[0]);
            Assert.Equal(0x5C, m.SpecialCommandInfo.SpecialCommandBuffer.value[9999]);
        }

        private static Server2EMSMessageInfo ComposedServer2EMS()
        {
            Server2EMSMessageInfo m = new Server2EMSMessageInfo();
            m.MessageID.value = 42;
            // Only six bytes replace the name array. The encoding test expects them at offset 28
            // followed by zeros, with the message still 10958 bytes long.
            m.EMSComputerName.value = Encoding.ASCII.GetBytes("EMS-01");
            m.AtlasKeycardType.value = -3;
            m.RFIDSecurity.value = 7;
            m.ReadWriteKCInfo1.wReadWriteLength.value = 16;
            // Offset 5 of the ReadWriteKCInfo1 buffer, which starts at 346, lands at 351 in the
            // stream.
            new byte[] { 0x00, 0x80, 0xFF }.CopyTo(m.ReadWriteKCInfo1.ReadWriteBuffer.value, 5);
            m.PrinterLayoutInfo.uiPrintText1XCoordinates.value = 120;
            m.SpecialCommandInfo.wSpecialCommandLength.value = 2;
            m.SpecialCommandInfo.SpecialCommandBuffer.value[9999] = 0xEE;
            return m;
        }

        [Fact]
        public void Server2EMSMessage_ComposedFromBlank_EncodesAllZerosButWhatWasSet()
        {
            // The expected stream is all zeros apart from exactly the fields that
            // ComposedServer2EMS sets, each at its offset.
            byte[] expected = new byte[10958];
            BinaryPrimitives.WriteInt32LittleEndian(expected.AsSpan(4), 42);
            Encoding.ASCII.GetBytes("EMS-01").CopyTo(expected, 28);
            BinaryPrimitives.WriteInt16LittleEndian(expected.AsSpan(336), -3);
            BinaryPrimitives.WriteInt32LittleEndian(expected.AsSpan(338), 7);
            BinaryPrimitives.WriteInt32LittleEndian(expected.AsSpan(342), 16);
            new byte[] { 0x00, 0x80, 0xFF }.CopyTo(expected, 351);
            // uiPrintText1XCoordinates sits at 938.
            BinaryPrimitives.WriteInt32LittleEndian(expected.AsSpan(938), 120);
            BinaryPrimitives.WriteInt32LittleEndian(expected.AsSpan(954), 2);
            expected[10957] = 0xEE;

            Server2EMSMessageToStream stream = new Server2EMSMessageToStream(ComposedServer2EMS());

            Assert.Equal(10958, stream.length);
            Assert.Equal(expected, stream.value);
        }

        [Fact]
        public void Server2EMSMessage_RoundTripsBothWays()
        {
            // Object to bytes to object: each set value must survive encoding and then decoding.
            Server2EMSMessageInfo m = new Server2EMSMessageInfo(new Server2EMSMessageToStream(ComposedServer2EMS()).value);
            Assert.Equal(42, m.MessageID.value);
            Assert.Equal("EMS-01", m.EMSComputerName.svalue.TrimEnd('\0'));
            Assert.Equal(-3, m.AtlasKeycardType.value);
            Assert.Equal(7, m.RFIDSecurity.value);
            Assert.Equal(16, m.ReadWriteKCInfo1.wReadWriteLength.value);
            Assert.Equal(new byte[] { 0x00, 0x80, 0xFF }, m.ReadWriteKCInfo1.ReadWriteBuffer.value.Skip(5).Take(3));
            Assert.Equal(120, m.PrinterLayoutInfo.uiPrintText1XCoordinates.value);
            Assert.Equal(2, m.SpecialCommandInfo.wSpecialCommandLength.value);
            Assert.Equal(0xEE, m.SpecialCommandInfo.SpecialCommandBuffer.value[9999]);

            byte[] bytes = new byte[10958];
            // The fixed seed makes the random bytes repeatable. The inserted run with 0x00, 0x80
            // and 0xFF checks that zero and high bytes come back unchanged, so going from bytes to
            // object to bytes loses nothing across the whole message.
            new Random(1).NextBytes(bytes);
            new byte[] { 0x41, 0x00, 0x80, 0xFF, 0x42 }.CopyTo(bytes, 500);
            Assert.Equal(bytes, new Server2EMSMessageToStream(new Server2EMSMessageInfo(bytes)).value);
        }

        [Fact]
        public void Server2EMSMessageInfo_Copy_LeavesTheSourceAsItWas()
        {
            Server2EMSMessageInfo source = ComposedServer2EMS();
            // The source is encoded before copying so its bytes can be compared after the copy has
            // been changed.
            byte[] before = new Server2EMSMessageToStream(source).value;

            Server2EMSMessageInfo copy = new Server2EMSMessageInfo(source);
            Assert.Equal(before, new Server2EMSMessageToStream(copy).value);
            // The changes reach into an int field, a nested buffer, the encoder config, the
            // printer layout and the special-command buffer. The source's bytes staying equal
            // shows that none of these is shared.
            copy.MessageID.value = 99;
            copy.ReadWriteKCInfo1.ReadWriteBuffer.value[5] = 0x11;
            copy.EncoderConfigInfo.ComPort.value = 3;
            copy.PrinterLayoutInfo.cPrinterName.value[0] = 0x50;
            copy.SpecialCommandInfo.SpecialCommandBuffer.value[9999] = 0x22;

            Assert.Equal(before, new Server2EMSMessageToStream(source).value);
        }

        [Fact]
        public void EMS2ServerMessageInfo_ReadsEachFieldFromItsOffset()
        {
            // EMS2Server is 10580 bytes, and its special-command count is at 576, so the buffer
            // runs from 580 to 10579.
            byte[] buffer = Message(10580, 0, 4, 8, 12, 16, 20, 24, 28, 132, 236, 452, 568, 572, 576);
            // Here the computer name starts at 32, after CyclesSinceLastCleaning at 28.
            Encoding.ASCII.GetBytes("EMS-02").CopyTo(buffer, 32);
            buffer[136] = 0x4D;
            buffer[240] = 0xC1;
            buffer[580] = 0x5A;
            buffer[10579] = 0x5C;

            EMS2ServerMessageInfo m = new EMS2ServerMessageInfo(buffer);

            Assert.Equal(new[] { 0, 4, 8, 12, 16, 20, 24, 28, 132, 236, 452, 568, 572, 576 }, new[] {
                m.ENCMessageType.value, m.MessageID.value, m.RequesterID.value, m.UTID.value, m.EncoderID.value,
                m.TerminalID.value, m.PMSID.value, m.CyclesSinceLastCleaning.value, m.EncoderType.value,
                m.ReadWriteKCInfo1.wReadWriteLength.value, m.ReadWriteKCInfo2.iReadWriteFormat.value,
                m.ReadWriteKCInfo3.iReadWriteOption.value, m.Result.value,
                m.SpecialCommandInfo.wSpecialCommandLength.value }.Select(v => v - 1000));
            Assert.Equal("EMS-02", m.EMSComputerName.svalue.TrimEnd('\0'));
            Assert.Equal(0x4D, m.MsgData.value[0]);
            Assert.Equal(0xC1, m.ReadWriteKCInfo1.ReadWriteBuffer.value[0]);
            Assert.Equal(0x5A, m.SpecialCommandInfo.SpecialCommandBuffer.value[0]);
            Assert.Equal(0x5C, m.SpecialCommandInfo.SpecialCommandBuffer.value[9999]);
        }

        [Fact]
        public void EMS2ServerMessage_ComposedFromBlank_RoundTripsBothWays()
        {
            EMS2ServerMessageInfo composed = new EMS2ServerMessageInfo();
            composed.CyclesSinceLastCleaning.value = 12;
            // A negative Result checks that signed values survive encoding.
            composed.Result.value = -1;
            composed.EMSComputerName.value = Encoding.ASCII.GetBytes("EMS-02");
            new byte[] { 0x00, 0x80, 0xFF }.CopyTo(composed.ReadWriteKCInfo2.ReadWriteBuffer.value, 5);

            EMS2ServerMessageToStream stream = new EMS2ServerMessageToStream(composed);
            EMS2ServerMessageInfo m = new EMS2ServerMessageInfo(stream.value);

            // The stream length is the full message size, whatever fields were set.
            Assert.Equal(10580, stream.length);
            Assert.Equal(12, m.CyclesSinceLastCleaning.value);
            Assert.Equal(-1, m.Result.value);
            Assert.Equal("EMS-02", m.EMSComputerName.svalue.TrimEnd('\0'));
            Assert.Equal(new byte[] { 0x00, 0x80, 0xFF }, m.ReadWriteKCInfo2.ReadWriteBuffer.value.Skip(5).Take(3));

            byte[] bytes = new byte[10580];
            new Random(2).NextBytes(bytes);
            // This is the same lossless check as for Server2EMS, with another seed and the run
            // placed at offset 300.
            new byte[] { 0x41, 0x00, 0x80, 0xFF, 0x42 }.CopyTo(bytes, 300);
            Assert.Equal(bytes, new EMS2ServerMessageToStream(new EMS2ServerMessageInfo(bytes)).value);
        }
    }
}
