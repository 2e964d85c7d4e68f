/*
 * Checks the byte conversions used by the message types: integers are written and read least
 * significant byte first, negatives included, and a DateTime takes 32 bytes that round-trip to the
 * second.
 */
using System;
using System.Buffers.Binary;
using EVVETIA.SYMELOR.MelreVan;
using Xunit;

namespace MelreVan.Tests
{
    public class ConversionTests
    {
        [Fact]
        public void Server2EMSMessageInfo_S_GivesMessageTypeLeastSignificantByteFirst()
        {
            Server2EMSMessageInfo_S s = new Server2EMSMessageInfo_S { MessageType = 0x01020304, MessageID = 9 };

            Assert.Equal(new byte[] { 0x04, 0x03, 0x02, 0x01 }, s.ByteArrayValue);
        }

        [Fact]
        public void Integers_LeastSignificantByteFirst_NegativesIncluded()
        {
            // The top bit is set, so the unchecked cast makes this a negative long, which tests
            // sign handling across eight bytes.
            long int64 = unchecked((long)0x8807060504030201);
            Assert.Equal(new byte[] { 0xFE, 0xFF }, new BytesFromInt16(-2).value);
            Assert.Equal(new byte[] { 0xEB, 0x32, 0xA4, 0xF8 }, new BytesFromInt32(-123456789).value);
            Assert.Equal(new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x88 }, new BytesFromInt64(int64).value);

            // The leading 0x99 moves every value off offset zero, so each reader must honour pos:
            // the Int16 at 1, the Int32 at 3 and the Int64 at 7.
            byte[] data = { 0x99, 0xFE, 0xFF, 0xEB, 0x32, 0xA4, 0xF8, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x88 };
            Assert.Equal(-2, new Int16FromBytes(data, 1).value);
            Assert.Equal(-123456789, new Int32FromBytes(data, 3).value);
            Assert.Equal(int64, new Int64FromBytes(data, 7).value);
            // ValuByteArray gives the same four bytes in reverse order.
            Assert.Equal(new byte[] { 0xF8, 0xA4, 0x32, 0xEB }, new Int32FromBytes(data, 3).ValuByteArray);
        }

        [Fact]
        public void DateTime_ThirtyTwoBytes_RoundTripToTheSecond()
        {
            byte[] bytes = new BytesFromDateTime(new DateTime(2026, 12, 10, 18, 39, 43, 500)).value;
            // The 32 bytes read as eight little-endian ints: year, month, day, hour, minute,
            // second and two zeros, so the 500 ms is dropped.
            int[] fields = new int[bytes.Length / 4];
            for (int i = 0; i < fields.Length; i++)
            {
                fields[i] = BinaryPrimitives.ReadInt32LittleEndian(bytes.AsSpan(i * 4));
            }
            Assert.Equal(new[] { 2026, 12, 10, 18, 39, 43, 0, 0 }, fields);

            byte[] buffer = new byte[40];
            // Placing the bytes at offset 5 of a larger buffer checks that the reader starts at
            // pos.
            bytes.CopyTo(buffer, 5);
            DateTimeFromBytes back = new DateTimeFromBytes(buffer, 5);
            Assert.Equal(new DateTime(2026, 12, 10, 18, 39, 43), back.value);
            Assert.Equal(32, back.length);
        }

        [Fact]
        public void DateTimeFromBytes_NoValidDate_GivesTheCurrentTime()
        {
            byte[] bytes = new BytesFromDateTime(new DateTime(2026, 1, 31)).value;
            // Month 13 means the bytes hold no valid date, so the reader falls back to
            // DateTime.Now, which the test checks by timing around the call.
            bytes[4] = 13; // month

            DateTime before = DateTime.Now;
            DateTime value = new DateTimeFromBytes(bytes, 0).value;

            Assert.InRange(value, before, DateTime.Now);
        }
    }
}
