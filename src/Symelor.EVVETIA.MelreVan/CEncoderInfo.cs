using System;


namespace EVVETIA.SYMELOR.MelreVan {
	/// <summary>
	/// Holds encoder settings. The constructor calls Init, so every field starts with a known
	/// value.
	/// </summary>
	[Serializable]
	public class CEncoderInfo {


		#region public properties
		private eEncoderMode m_EncoderMode;
		/// <summary>
		/// Gets or sets the encoder mode.
		/// </summary>
		/// <value>The encoder mode.</value>
		public eEncoderMode EncoderMode {
			get { return m_EncoderMode; }
			set { m_EncoderMode = value; }
		}

		private int m_EncoderID;
		/// <summary>
		/// Gets or sets the encoder ID.
		/// </summary>
		/// <value>The encoder ID.</value>
		public int EncoderID {
			get { return m_EncoderID; }
			set { m_EncoderID = value; }
		}

		/// <summary>
		/// IP addresses and the mask are kept as plain uint values. Nothing here fixes their byte
		/// order.
		/// </summary>
		private uint m_StaticIPAddress;
		/// <summary>
		/// Gets or sets the static IP address.
		/// </summary>
		/// <value>The static IP address.</value>
		public uint StaticIPAddress {
			get { return m_StaticIPAddress; }
			set { m_StaticIPAddress = value; }
		}

		private int m_MessageAckTimeout;
		/// <summary>
		/// Gets or sets the message ack timeout.
		/// </summary>
		/// <value>The message ack timeout.</value>
		public int MessageAckTimeout {
			get { return m_MessageAckTimeout; }
			set { m_MessageAckTimeout = value; }
		}

		private int m_MessageRetry;
		/// <summary>
		/// Gets or sets the message retry.
		/// </summary>
		/// <value>The message retry.</value>
		public int MessageRetry {
			get { return m_MessageRetry; }
			set { m_MessageRetry = value; }
		}

		private int m_DeselectTimeout;
		/// <summary>
		/// Gets or sets the deselect timeout.
		/// </summary>
		/// <value>The deselect timeout.</value>
		public int DeselectTimeout {
			get { return m_DeselectTimeout; }
			set { m_DeselectTimeout = value; }
		}

		private string m_ACSServerName;
		/// <summary>
		/// Gets or sets the name of the ACS server.
		/// </summary>
		/// <value>The name of the ACS server.</value>
		public string ACSServerName {
			get { return m_ACSServerName; }
			set { m_ACSServerName = value; }
		}

		private uint m_ACSServerStaticIP;
		/// <summary>
		/// Gets or sets the ACS server static IP.
		/// </summary>
		/// <value>The ACS server static IP.</value>
		public uint ACSServerStaticIP {
			get { return m_ACSServerStaticIP; }
			set { m_ACSServerStaticIP = value; }
		}

		private uint m_DefaultGatewayIP;
		/// <summary>
		/// Gets or sets the default gateway IP.
		/// </summary>
		/// <value>The default gateway IP.</value>
		public uint DefaultGatewayIP {
			get { return m_DefaultGatewayIP; }
			set { m_DefaultGatewayIP = value; }
		}

		private uint m_SubnetMask;
		/// <summary>
		/// Gets or sets the subnet mask.
		/// </summary>
		/// <value>The subnet mask.</value>
		public uint SubnetMask {
			get { return m_SubnetMask; }
			set { m_SubnetMask = value; }
		}

		private uint m_LocalDSNIP;
		/// <summary>
		/// Gets or sets the local DSN IP.
		/// </summary>
		/// <value>The local DSN IP.</value>
		public uint LocalDSNIP {
			get { return m_LocalDSNIP; }
			set { m_LocalDSNIP = value; }
		}

		private uint m_ServerPort;
		/// <summary>
		/// Gets or sets the server port.
		/// </summary>
		/// <value>The server port.</value>
		public uint ServerPort {
			get { return m_ServerPort; }
			set { m_ServerPort = value; }
		}

		private uint m_TransactionID;
		/// <summary>
		/// Gets or sets the transaction ID.
		/// </summary>
		/// <value>The transaction ID.</value>
		public uint TransactionID {
			get { return m_TransactionID; }
			set { m_TransactionID = value; }
		}
		#endregion public properties



		public CEncoderInfo() {
			Init();
		}


		/// <summary>
		/// Resets every field to its default, so calling this on an instance already in use
		/// discards all earlier settings. Only MessageAckTimeout (30) and ServerPort (28000) start
		/// non-zero. ACSServerName starts as an empty string, not null.
		/// </summary>
		public void Init() {
			m_EncoderMode = eEncoderMode.None;
			m_EncoderID = 0;
			m_StaticIPAddress = 0;
			m_MessageAckTimeout = 30;
			m_MessageRetry = 0;
			m_DeselectTimeout =	0;
			m_ACSServerName = String.Empty;
			m_ACSServerStaticIP = 0;
			m_DefaultGatewayIP = 0;
			m_SubnetMask = 0;
			m_LocalDSNIP = 0;
			m_ServerPort = 28000;
			m_TransactionID = 0;
		}

	}
}
