using System;


namespace EVVETIA.SYMELOR.MelreVan {
	/// <summary>
	/// Represents a 16-bit integer as an array of bytes using least significant byte first order
	/// </summary>
	[Serializable]
	public class BytesFromInt16 {
		public Byte[] value;
		public int length;

		/// <summary>
		/// Example: 0x1234 gives {0x34, 0x12}, and -1 gives {0xFF, 0xFF}.
		/// </summary>
		public BytesFromInt16(short data) {
			value = new Byte[2];
			value[0] = (Byte)(data & 0xFF);
			value[1] = (Byte)((data >> 8) & 0xFF);
			length = 2;
		}

	}
}
