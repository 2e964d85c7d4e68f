using System;

namespace EVVETIA.SYMELOR.MelreVan {
	/// <summary>
	/// Represents a 64-bit integer as an array of bytes using least significant byte first order
	/// </summary>
	[Serializable]
	public class BytesFromInt64 {
		public Byte[] value;
		public int length;

		/// <summary>
		/// Example: 0x0102030405060708 gives {0x08, 0x07, ..., 0x01}. The sign-extending shift on
		/// negative values does no harm because each byte is masked with 0xFF.
		/// </summary>
		public BytesFromInt64(long data) {
			value = new Byte[8];
			value[0] = (Byte)(data & 0xFF);
			value[1] = (Byte)((data >> 8) & 0xFF);
			value[2] = (Byte)((data >> 16) & 0xFF);
			value[3] = (Byte)((data >> 24) & 0xFF);
			value[4] = (Byte)((data >> 32) & 0xFF);
			value[5] = (Byte)((data >> 40) & 0xFF);
			value[6] = (Byte)((data >> 48) & 0xFF);
			value[7] = (Byte)((data >> 56) & 0xFF);
			length = 8;
		}

	}
}
