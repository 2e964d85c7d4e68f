/*
 * Rebuilds a DateTime from the 32-byte layout that BytesFromDateTime writes. It reads eight 4-byte
 * little-endian integers through Int32FromBytes, and only the first six form the date and time.
 */
using System;


namespace EVVETIA.SYMELOR.MelreVan {
		/// <summary>
		/// Represents an DateTime from an array of bytes using least significant byte first order
		/// </summary>
	[Serializable]
	public class DateTimeFromBytes {

		public DateTime value;
		public int length;

		private Int32FromBytes year;
		private Int32FromBytes month;
		private Int32FromBytes day;
		private Int32FromBytes hour;
		private Int32FromBytes minutes;
		private Int32FromBytes seconds;
		private Int32FromBytes daylight;
		private Int32FromBytes UTCoffset;

		public DateTimeFromBytes(byte[] buffer, int index) {
			// length holds the start offset until the end, so index minus length gives the bytes
			// consumed. Starting from 10, the fields span 10 to 41 and length becomes 32.
			length = index;
			this.year = new Int32FromBytes(buffer, index);
			index += year.length;
			this.month = new Int32FromBytes(buffer, index);
			index += month.length;
			this.day = new Int32FromBytes(buffer, index);
			index += day.length;
			this.hour = new Int32FromBytes(buffer, index);
			index += hour.length;
			this.minutes = new Int32FromBytes(buffer, index);
			index += minutes.length;
			this.seconds = new Int32FromBytes(buffer, index);
			index += seconds.length;
			this.daylight = new Int32FromBytes(buffer, index);
			index += daylight.length;
			this.UTCoffset = new Int32FromBytes(buffer, index);
			index += UTCoffset.length;
			// Out-of-range fields, such as month 0, make the DateTime constructor throw, and the
			// local current time is used instead. The last two fields never reach value.
			try {
				value = new DateTime(year.value, month.value, day.value, hour.value, minutes.value, seconds.value);
			}
			catch (Exception)	{
				value = System.DateTime.Now;
			}
			length  = index - length;
		}

		public DateTimeFromBytes() {
			this.year = new Int32FromBytes();
			this.month = new Int32FromBytes();
			this.day = new Int32FromBytes();
			this.hour = new Int32FromBytes();
			this.minutes = new Int32FromBytes();
			this.seconds = new Int32FromBytes();
			this.daylight = new Int32FromBytes();
			this.UTCoffset = new Int32FromBytes();
			value = new DateTime(DateTime.UtcNow.Ticks);
			// Gives 4 * 8 = 32, the same length as the buffer form.
			length = year.length * 8;
		}

	}
}
