using System;


namespace EVVETIA.SYMELOR.MelreVan {
	/// <summary>
	/// Represents a 32-bit integer as an array of bytes using least significant byte first order
	/// </summary>
	[Serializable]
	public class BytesFromInt32 {
		public Byte[] value;
		public int length;

		/// <summary>
		/// Example: 0x12345678 gives {0x78, 0x56, 0x34, 0x12}. Negative values keep their
		/// two's-complement bytes.
		/// </summary>
		public BytesFromInt32(int data) {
			value = new Byte[4];
			value[0] = (Byte)(data & 0xFF);
			value[1] = (Byte)((data >> 8) & 0xFF);
			value[2] = (Byte)((data >> 16) & 0xFF);
			value[3] = (Byte)((data >> 24) & 0xFF);
			length = 4;
		}

	}
}
