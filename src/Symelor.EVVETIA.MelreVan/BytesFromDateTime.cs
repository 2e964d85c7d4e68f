/*
 * Packs a DateTime into a fixed 32-byte block of eight 4-byte little-endian integers built by
 * BytesFromInt32: year, month, day, hour, minute and second, then two zero slots.
 * DateTimeFromBytes reads the same layout back.
 */
using System;

namespace EVVETIA.SYMELOR.MelreVan {
	[Serializable]
	public class BytesFromDateTime {

		public Byte[] value;
		public int length;


		public BytesFromDateTime(DateTime ADate) {
			// A new array starts zeroed, and eight 4-byte fields fill all 32 bytes. Hour 13, for
			// example, is the fourth field, so it lands at offset 12 as 0D 00 00 00.
			this.value = new Byte[32];
			int index = 0;
			BytesFromInt32 temp = new BytesFromInt32(ADate.Year);
			for (int i = 0; i < temp.length; i++) {
				this.value[index + i] = temp.value[i];
			}
			index += temp.length;
			temp = new BytesFromInt32(ADate.Month);
			for (int i = 0; i < temp.length; i++) {
				this.value[index + i] = temp.value[i];
			}
			index += temp.length;
			temp = new BytesFromInt32(ADate.Day);
			for (int i = 0; i < temp.length; i++) {
				this.value[index + i] = temp.value[i];
			}
			index += temp.length;
			temp = new BytesFromInt32(ADate.Hour);
			for (int i = 0; i < temp.length; i++) {
				this.value[index + i] = temp.value[i];
			}
			index += temp.length;
			temp = new BytesFromInt32(ADate.Minute);
			for (int i = 0; i < temp.length; i++) {
				this.value[index + i] = temp.value[i];
			}
			index += temp.length;
			temp = new BytesFromInt32(ADate.Second);
			for (int i = 0; i < temp.length; i++) {
				this.value[index + i] = temp.value[i];
			}
			index += temp.length;
			// The last two fields are always written as zero, so milliseconds and the DateTime
			// kind are not kept.
			temp = new BytesFromInt32(0);
			for (int i = 0; i < temp.length; i++) {
				this.value[index + i] = temp.value[i];
			}
			index += temp.length;
			temp = new BytesFromInt32(0);
			for (int i = 0; i < temp.length; i++) {
				this.value[index + i] = temp.value[i];
			}
			index += temp.length;
			this.length = 32;

		}
	}
}
