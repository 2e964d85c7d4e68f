/*
 * Reads nine Int32FromBytes values laid end to end in a byte buffer, in one fixed order, each
 * starting where the previous one ended. It can also copy another instance or start from default
 * values. The order of reads in the buffer constructor fixes the byte layout, so moving or adding
 * a field shifts every field after it. The class stores no total length, so a caller cannot learn
 * from it where the next data starts.
 */
using System;

namespace EVVETIA.SYMELOR.MelreVan
{
    /// <summary>
    /// Marshals Enc_Configuration_Info_S to and from a message buffer
    /// </summary>
    [Serializable]
    public class ENC_CONFIGURATION_INFO
    {
        public Int32FromBytes EncoderType;
        public Int32FromBytes EncoderQty;
        public Int32FromBytes EncoderID;
        public Int32FromBytes ComType;
        public Int32FromBytes ComPort;
        public Int32FromBytes BRate;
        public Int32FromBytes Parity;
        public Int32FromBytes Databits;
        public Int32FromBytes Stopbits;

        public ENC_CONFIGURATION_INFO(byte[] buffer, int pos)
        {
            // x is the running offset, and each read advances it by that field's own length.
            int x = pos;

            EncoderType = new Int32FromBytes(buffer, x);
            x += EncoderType.length;

            EncoderQty = new Int32FromBytes(buffer, x);
            x += EncoderQty.length;

            EncoderID = new Int32FromBytes(buffer, x);
            x += EncoderID.length;

            ComType = new Int32FromBytes(buffer, x);
            x += ComType.length;

            ComPort = new Int32FromBytes(buffer, x);
            x += ComPort.length;

            BRate = new Int32FromBytes(buffer, x);
            x += BRate.length;

            Parity = new Int32FromBytes(buffer, x);
            x += Parity.length;

            Databits = new Int32FromBytes(buffer, x);
            x += Databits.length;

            // x is not advanced after the last field because nothing else is read.
            Stopbits = new Int32FromBytes(buffer, x);
        }

        /// <summary>
        /// Builds a new Int32FromBytes from each field of src, so the copy holds its own field
        /// objects and not references to those of src.
        /// </summary>
        public ENC_CONFIGURATION_INFO(ENC_CONFIGURATION_INFO src) //copy
        {
            EncoderType = new Int32FromBytes(src.EncoderType);
            EncoderQty = new Int32FromBytes(src.EncoderQty);
            EncoderID = new Int32FromBytes(src.EncoderID);
            ComType = new Int32FromBytes(src.ComType);
            ComPort = new Int32FromBytes(src.ComPort);
            BRate = new Int32FromBytes(src.BRate);
            Parity = new Int32FromBytes(src.Parity);
            Databits = new Int32FromBytes(src.Databits);
            Stopbits = new Int32FromBytes(src.Stopbits);
        }

        /// <summary>
        /// Every field comes from the parameterless Int32FromBytes constructor, and no buffer is
        /// read.
        /// </summary>
        public ENC_CONFIGURATION_INFO()
        {
            EncoderType = new Int32FromBytes();
            EncoderQty = new Int32FromBytes();
            EncoderID = new Int32FromBytes();
            ComType = new Int32FromBytes();
            ComPort = new Int32FromBytes();
            BRate = new Int32FromBytes();
            Parity = new Int32FromBytes();
            Databits = new Int32FromBytes();
            Stopbits = new Int32FromBytes();
        }
    }
}
