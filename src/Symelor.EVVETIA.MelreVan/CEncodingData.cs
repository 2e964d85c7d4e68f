/*
 * Holds two private byte arrays with no accessors; the empty constructor leaves both null.
 */
using System;

namespace EVVETIA.SYMELOR.MelreVan {
	[Serializable]
	public class CEncodingData {

		#region public properties
		private byte[] m_AccessKey;
		private byte[] m_HotelCode;
		#endregion public properties

		public CEncodingData() {
		
		}
		
	}
}
