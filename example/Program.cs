/*
 * Builds a server-to-EMS message in memory, encodes it with Server2EMSMessageToStream, and parses
 * the encoded bytes back into a second message. It then prints the encoded size and reads the
 * computer name, message ID and keycard bytes from the decoded copy, not the original.
 */
using System;
using System.Text;
using EVVETIA.SYMELOR.MelreVan;

namespace MelreVan.Example
{
    public static class Program
    {
        public static void Main()
        {
            Server2EMSMessageInfo message = new Server2EMSMessageInfo();
            // The name is given as ASCII bytes and replaces the field's existing array.
            message.EMSComputerName.value = Encoding.ASCII.GetBytes("EMS-01");
            message.MessageID.value = 42;
            message.ReadWriteKCInfo1.wReadWriteLength.value = 4;
            // CopyTo writes into the array the field already holds, so that array keeps its own
            // size and only its first four bytes change.
            new byte[] { 0x00, 0x80, 0xAB, 0xFF }.CopyTo(message.ReadWriteKCInfo1.ReadWriteBuffer.value, 0);

            Server2EMSMessageToStream stream = new Server2EMSMessageToStream(message);
            Server2EMSMessageInfo decoded = new Server2EMSMessageInfo(stream.value);

            Console.WriteLine("Encoded: " + stream.length + " bytes");
            // TrimEnd removes any trailing NUL padding from the name bytes before printing.
            Console.WriteLine("EMSComputerName: " + decoded.EMSComputerName.svalue.TrimEnd('\0'));
            Console.WriteLine("MessageID: " + decoded.MessageID.value);
            // Only the first wReadWriteLength bytes are printed, so a length of 4 gives
            // "00-80-AB-FF" even though the buffer may hold more bytes.
            Console.WriteLine("Keycard data: " + BitConverter.ToString(decoded.ReadWriteKCInfo1.ReadWriteBuffer.value, 0, decoded.ReadWriteKCInfo1.wReadWriteLength.value));
        }
    }
}
