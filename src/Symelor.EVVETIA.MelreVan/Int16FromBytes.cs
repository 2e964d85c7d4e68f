using System;
using System.Linq;

namespace EVVETIA.SYMELOR.MelreVan {
	/// <summary>
	/// Represents an integer from an array of bytes using least significant byte first order
	/// </summary>
	[Serializable]
	public class Int16FromBytes {

		public Int16 value;
		private Int16 Byte1;
		private Int16 Byte2;
		public Int16 length;

		/// <summary>
		/// Convert 2 bytes to a 16-bit integer
		/// </summary>
		/// <param name="data">Array of bytes to convert</param>
		/// <param name="pos">index into data</param>
		public Int16FromBytes(Byte[] data, int pos) {
			this.Byte1 = data[pos + 1];
			this.Byte1 <<= 8;
			this.Byte2 = data[pos];
			this.value = (Int16)(Byte1 + Byte2);
			this.length = 2;
		}

		public Int16FromBytes() {
			Byte1 = 0;
			Byte2 = 0;
			value = 0;
			this.length = 2;
		}

		public Int16FromBytes(Int16FromBytes src) {
			this.Byte1 = src.Byte1;
			this.Byte2 = src.Byte2;
			this.value = src.value;
			this.length = src.length;
		}
	}

}
