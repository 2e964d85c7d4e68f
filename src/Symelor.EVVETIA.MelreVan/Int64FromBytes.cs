/*
 * Reads eight bytes at pos as a little-endian 64-bit integer, the reverse of BytesFromInt64. The
 * default constructor gives zero with the same length of 8.
 */
using System;
using System.Linq;

namespace EVVETIA.SYMELOR.MelreVan {
	/// <summary>
	/// Represents an integer from an array of bytes using least significant byte first order
	/// </summary>
	[Serializable]
	public class Int64FromBytes {
		public Int64 value;
		private Int64 Byte1;
		private Int64 Byte2;
		private Int64 Byte3;
		private Int64 Byte4;
		private Int64 Byte5;
		private Int64 Byte6;
		private Int64 Byte7;
		private Int64 Byte8;
		public int length;

		/// <summary>
		/// data must hold index pos + 7. Each byte is widened unsigned into an Int64 before
		/// shifting, so the OR gets no sign spill. For example, bytes 01 02 followed by six zeros
		/// give 0x0201 = 513.
		/// </summary>
		public Int64FromBytes(Byte[] data, int pos) {
			this.Byte1 = data[pos + 7];
			this.Byte1 <<= 56;
			this.Byte2 = data[pos + 6];
			this.Byte2 <<= 48;
			this.Byte3 = data[pos + 5];
			this.Byte3 <<= 40;
			this.Byte4 = data[pos + 4];
			this.Byte4 <<= 32;
			this.Byte5 = data[pos + 3];
			this.Byte5 <<= 24;
			this.Byte6 = data[pos + 2];
			this.Byte6 <<= 16;
			this.Byte7 = data[pos + 1];
			this.Byte7 <<= 8;
			this.Byte8 = data[pos];
			value = Byte1 |
					Byte2 |
					Byte3 |
					Byte4 |
					Byte5 |
					Byte6 |
					Byte7 |
					Byte8;
			this.length = 8;
		}

		public Int64FromBytes() {
			Byte1 = 0;
			Byte2 = 0;
			Byte3 = 0;
			Byte4 = 0;
			Byte5 = 0;
			Byte6 = 0;
			Byte7 = 0;
			Byte8 = 0;
			this.value = 0;
			this.length = 8;
		}


	}

}
