using System;
using System.Linq;
using System.Text;

namespace EVVETIA.SYMELOR.MelreVan {
	/// <summary>
	/// Represents an integer from an array of bytes using least significant byte first order
	/// </summary>
	[Serializable]
	public class Int32FromBytes {

		public int value;
		private int Byte1;
		private int Byte2;
		private int Byte3;
		private int Byte4;
		public int length;


		/// <summary>
		/// Convert 4 bytes to an integer
		/// </summary>
		/// <param name="data">Array of bytes to convert</param>
		/// <param name="pos">index into data</param>
		public Int32FromBytes(Byte[] data, int pos) {
			this.Byte1 = data[pos + 3];
			this.Byte1 <<= 24;
			this.Byte2 = data[pos + 2];
			this.Byte2 <<= 16;
			this.Byte3 = data[pos + 1];
			this.Byte3 <<= 8;
			this.Byte4 = data[pos];
			value = Byte1 | 
					Byte2 | 
					Byte3 | 
					Byte4;
			this.length = 4;

		}

		public Int32FromBytes() {
			Byte1 = 0;
			Byte2 = 0;
			Byte3 = 0;
			Byte4 = 0;
			value = 0;
			this.length = 4;
		}

		public Int32FromBytes(Int32FromBytes src) {
			this.Byte1 = src.Byte1;
			this.Byte2 = src.Byte2;
			this.Byte3 = src.Byte3;
			this.Byte4 = src.Byte4;
			this.value = src.value;
			this.length = src.length;
		}

		public Byte[] ValuByteArray {
			get {
				// Returns the value most significant byte first, which is the reverse of the order
				// this class reads.
				Byte[] data = BitConverter.GetBytes(this.value);
				if (BitConverter.IsLittleEndian) Array.Reverse(data);
				return data;
			}

		}

	}
}
