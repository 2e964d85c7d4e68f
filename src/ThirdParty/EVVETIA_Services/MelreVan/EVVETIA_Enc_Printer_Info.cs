/*
 * Holds printer layout settings for card printing: printer and font names as raw byte arrays, int
 * flags, text size and two text positions.
 */
using System;

namespace EVVETIA.SYMELOR.MelreVan
{
     [Serializable()]
    public struct Enc_Printer_Layout_Info_S
    {
        /// <summary>
        /// A default struct leaves this and cFontName null until arrays are assigned.
        /// </summary>
        public byte[] cPrinterName;//MAX_PATH
        public int bOrientationPortrait;
        public int bRotateCard180Deg;

        public int iTextSize;
        public int bTextBold;
        public int bTextItalic;
        public int bTextUnderlined;
        public byte[] cFontName;//LF_FACESIZE

        public uint uiPrintText1XCoordinates;
        public uint uiPrintText1YCoordinates;

        public uint uiPrintText2XCoordinates;
        public uint uiPrintText2YCoordinates;
    }
}
