/*
 * Reads a printer layout from a byte buffer as two fixed-size byte fields and ten Int32FromBytes
 * values, all laid end to end. The fields are read in declaration order, and each one starts at
 * the end of the previous one. Both byte fields use the BytesBuffer default of 100 bytes. It can
 * also copy another instance or start from blank default values.
 */
using System;
using GenericToolBox;

namespace EVVETIA.SYMELOR.MelreVan
{
    /// <summary>
    /// Marshals Enc_Printer_Layout_Info_S to and from a message buffer
    /// </summary>
    [Serializable]
    public class ENC_PRINTER_LAYOUT_INFO
    {
        public BytesBuffer cPrinterName;
        public Int32FromBytes bOrientationPortrait;
        public Int32FromBytes bRotateCard180Deg;
        public Int32FromBytes iTextSize;
        public Int32FromBytes bTextBold;
        public Int32FromBytes bTextItalic;
        public Int32FromBytes bTextUnderlined;
        public BytesBuffer cFontName;
        public Int32FromBytes uiPrintText1XCoordinates;
        public Int32FromBytes uiPrintText1YCoordinates;
        public Int32FromBytes uiPrintText2XCoordinates;
        public Int32FromBytes uiPrintText2YCoordinates;

        /// <summary>
        /// The buffer must hold every field from pos onward, or the first read that runs past the
        /// end throws.
        /// </summary>
        public ENC_PRINTER_LAYOUT_INFO(byte[] buffer, int pos)
        {
            int x = pos;

            // The two-argument BytesBuffer reads exactly 100 bytes, so the first integer starts at
            // pos + 100.
            cPrinterName = new BytesBuffer(buffer, x);
            x += cPrinterName.length;

            bOrientationPortrait = new Int32FromBytes(buffer, x);
            x += bOrientationPortrait.length;

            bRotateCard180Deg = new Int32FromBytes(buffer, x);
            x += bRotateCard180Deg.length;

            // The six integers between the two byte fields are read one after another. Their
            // lengths decide where cFontName begins, at pos + 100 plus the sum of the six lengths.
            iTextSize = new Int32FromBytes(buffer, x);
            x += iTextSize.length;

            bTextBold = new Int32FromBytes(buffer, x);
            x += bTextBold.length;

            bTextItalic = new Int32FromBytes(buffer, x);
            x += bTextItalic.length;

            bTextUnderlined = new Int32FromBytes(buffer, x);
            x += bTextUnderlined.length;

            // cFontName is also 100 bytes, so the four coordinate values start 100 bytes after it
            // begins.
            cFontName = new BytesBuffer(buffer, x);
            x += cFontName.length;

            uiPrintText1XCoordinates = new Int32FromBytes(buffer, x);
            x += uiPrintText1XCoordinates.length;

            uiPrintText1YCoordinates = new Int32FromBytes(buffer, x);
            x += uiPrintText1YCoordinates.length;

            uiPrintText2XCoordinates = new Int32FromBytes(buffer, x);
            x += uiPrintText2XCoordinates.length;

            // This is the last field, so the offset is not advanced.
            uiPrintText2YCoordinates = new Int32FromBytes(buffer, x);
        }

        public ENC_PRINTER_LAYOUT_INFO(ENC_PRINTER_LAYOUT_INFO src) //copy
        {
            // The BytesBuffer copy constructor clones the byte array, so later changes to the
            // copy's bytes do not reach src.
            cPrinterName = new BytesBuffer(src.cPrinterName);
            bOrientationPortrait = new Int32FromBytes(src.bOrientationPortrait);
            bRotateCard180Deg = new Int32FromBytes(src.bRotateCard180Deg);
            iTextSize = new Int32FromBytes(src.iTextSize);
            bTextBold = new Int32FromBytes(src.bTextBold);
            bTextItalic = new Int32FromBytes(src.bTextItalic);
            bTextUnderlined = new Int32FromBytes(src.bTextUnderlined);
            cFontName = new BytesBuffer(src.cFontName);
            uiPrintText1XCoordinates = new Int32FromBytes(src.uiPrintText1XCoordinates);
            uiPrintText1YCoordinates = new Int32FromBytes(src.uiPrintText1YCoordinates);
            uiPrintText2XCoordinates = new Int32FromBytes(src.uiPrintText2XCoordinates);
            uiPrintText2YCoordinates = new Int32FromBytes(src.uiPrintText2YCoordinates);
        }

        public ENC_PRINTER_LAYOUT_INFO()
        {
            // BytesBuffer() gives 100 zero bytes, which matches the size the buffer constructor
            // reads.
            cPrinterName = new BytesBuffer();
            bOrientationPortrait = new Int32FromBytes();
            bRotateCard180Deg = new Int32FromBytes();
            iTextSize = new Int32FromBytes();
            bTextBold = new Int32FromBytes();
            bTextItalic = new Int32FromBytes();
            bTextUnderlined = new Int32FromBytes();
            cFontName = new BytesBuffer();
            uiPrintText1XCoordinates = new Int32FromBytes();
            uiPrintText1YCoordinates = new Int32FromBytes();
            uiPrintText2XCoordinates = new Int32FromBytes();
            uiPrintText2YCoordinates = new Int32FromBytes();
        }
    }
}
