using System;

namespace EVVETIA.SYMELOR.MelreVan
{
    /// <summary>Specifies the Connection State of the Service channel with KIPES.</summary>
    [Serializable()]
    public enum eConnectionState
    {
        ONLINE,		/// <summary> Connection is open and ONLINE to KIPES.</summary>
        OFFLINE		/// <summary> Connection is offline from KIPES.</summary>
    }

    /// <summary>Specifies the Status of communication from Service module's Transaction Manager to the Client Application.</summary>
    [Serializable()] 
    public enum eApplicationReadWriteStatus
    {
        Success,			///<summary>Transaction succeeded. </summary>
        Error,				///<summary>Transaction failed due to Unknown/undefined reason.</summary>
        NoData,             ///<summary>No Data found on the card. </summary>
        NotRequired,        ///<summary>Data not required for reading. </summary>
        Timeout,            ///<summary>Time out on the card reader. </summary>
        NoSpaceOnCard,      ///<summary>Insufficient space on the card for writing data. </summary>
        /// <summary>
        /// None is 99, so the default value of this enum is Success (0), not None. A field never
        /// assigned, or a zeroed value, reads as Success.
        /// </summary>
        None = 99			///<summary>None.</summary>
    }

    [Serializable()]
    public enum eSaflokCardFormat
    {
        /// <summary>
        /// None is -1, so default(eSaflokCardFormat) is Legacy (0). The values 1, 2, 4 and 5 have
        /// no names, but casting those integers still succeeds and yields an unnamed value.
        /// </summary>
        None = -1,
        Legacy = 0,
        NewCollege = 3,
        NewSectoring = 6,
    }

    [Serializable()]
    public enum eSaflokCardType
    {
        /// <summary>
        /// None is 0 and is therefore the default value.
        /// </summary>
        None = 0,
        AccessCard = 1,
        InterrogationCard = 2,
    }
 
    ///<summary> Specifies the status to communicate with the Client Application. </summary>
    [Serializable()]
    public enum eSaflokDataStatus
    {
        NoBasicAccessData,              ///<summary>Basic Access Data is not configured. </summary>
        NoPOSData,                      ///<summary>Minibar Data is not configured. </summary>
        NoElevatorData,                 ///<summary>Elevator Rights Configuration is not found. </summary>
        NoVariableKeyData,              ///<summary>VariableKey configuration is not found. </summary>
        NoStaffLogRecordsData,          ///<summary>Staff Log records configuration is not found. </summary>
        /// <summary>
        /// None is 99, so an unassigned value reads as NoBasicAccessData rather than None.
        /// </summary>
        None = 99,						///<summary>None.</summary>
    }

    [Serializable()]
    public enum eSaflokEncoderCommand
    {
        /// <summary>
        /// Values follow declaration order (None = 0 through CancelOperation = 7). Add new commands
        /// at the end so that stored or sent values keep their meaning.
        /// </summary>
        None,
        OpenEncoder,
        ReadUID,
        PrepareWrite,
        WriteData,
        ReadData,
        CloseEncoder,
        CancelOperation
    }

    [Serializable()]
    public enum eSaflokTransactionStatus
    {
        /// <summary>
        /// The StringValue text is not always the member name: EncoderBusy shows "Busy", Cancelled
        /// shows "OperationCancelled" and Timeout shows "CardTimeout". Numbers are explicit, so
        /// members may be reordered but not renumbered. Values 22 to 98 are unused.
        /// </summary>
        [GEN.Tools.StringValue("Success")]
        Success = 0,
        [GEN.Tools.StringValue("Busy")]
        EncoderBusy = 1,
        [GEN.Tools.StringValue("Offline")]
        EncoderOffline = 2,
        [GEN.Tools.StringValue("Not Registered")]
        EncoderNotRegistered = 3,
        [GEN.Tools.StringValue("EncoderError")]
        EncoderError = 4,
        [GEN.Tools.StringValue("Invalid MAC Address")]
        InvalidMACAddress = 5,
        [GEN.Tools.StringValue("Invalid Start Sector")]
        InvalidStartSector = 6,
        [GEN.Tools.StringValue("Invalid Saflok Card Type")]
        InvalidSaflokCardType = 7,
        [GEN.Tools.StringValue("Invalid Card Type")]
        InvalidCardType = 8,
        [GEN.Tools.StringValue("Invalid Basic Access Data")]
        InvalidBasicAccessData = 9,
        [GEN.Tools.StringValue("Invalid VariableKey Count")]
        InvalidVariableKeyCount = 10,
        [GEN.Tools.StringValue("No Space For VariableKey")]
        NoSpaceForVariableKey = 11,
        [GEN.Tools.StringValue("Application Error")]
        ApplicationError = 12,
        [GEN.Tools.StringValue("Exception occured")]
        ExceptionOccured = 13,
        [GEN.Tools.StringValue("No Space For SaflokCardFormat")]
        NoSpaceForSaflokCardFormat       = 14,
        [GEN.Tools.StringValue("Connection To KIPES Refused")]
        ConnectionToKIPESRefused = 15,
        [GEN.Tools.StringValue("OperationCancelled")]
        Cancelled = 16,
        [GEN.Tools.StringValue("CardTimeout")]
        Timeout = 17,
        [GEN.Tools.StringValue("Invalid Host Address")]
        InvalidHostAddress = 18,
        [GEN.Tools.StringValue("Unsupported Encoder Command")]
        UnsupportedEncoderCommand = 19,
        [GEN.Tools.StringValue("Invalid Encoder Address")]
        InvalidEncoderAddress = 20,
        [GEN.Tools.StringValue("Invalid Encoder Type")]
        InvalidEncoderType = 21,
        /// <summary>
        /// At 99, None stays apart from the status codes. The default value is Success (0).
        /// </summary>
        [GEN.Tools.StringValue("None")]
        None = 99
    }

    /// <summary>Specifies the current mode status of the decoder.</summary>
    [Serializable()] 
    public enum eEncoderMode
    {
        /// <summary>
        /// None is declared last (3), so the default mode is Atlas, not None.
        /// </summary>
        Atlas,              ///<summary>The decoder is in Atlas MODE</summary> 
        Saflok,             ///<summary>The decoder is in Saflok MODE.</summary> 
        EPlex,              ///<summary>The decoder is in EPlex MODE.</summary> 
        None                ///<summary>The decoder MODE is undefined.</summary>
    }

    /// <summary>Specifies the type of request, response or status.</summary>
    [Serializable()] 
    public enum eStatusCodes
    {
        /// <summary>
        /// None is 0 and is the default, so an unset status never reads as Success.
        /// </summary>
        None,                   ///<summary>Status None or unknown</summary>
        Success,                ///<summary>Status Success</summary>
        Fail,                   ///<summary>Status Fail</summary>
        IncorrectKeyType,       ///<summary>Incorrect key Type</summary>
        IncorrectKeyUID,        ///<summary>Incorrect key UID</summary>
        IncorrectPropertyCode   ///<summary>Incorrect PMS Property Code</summary>
    }

    /// <summary>Specifies the type of Status sent by the client to the Base, to know the status of the System and its corresponding Devices.</summary>
    [Serializable()] 
    public enum eSystemOperations
    {
        /// <summary>
        /// None is 0 and is the default. Members take values by position, so inserting one shifts
        /// every later value.
        /// </summary>
        None,                           /// <summary>Defines that no operation was/is being performed at kipes end.</summary>
        RequestEncodeKey,               /// <summary>The transaction is a request to read-write data from/into the keycards.</summary>
        RequestReadKey,                 /// <summary>The transaction is a request to read keycard before encoding for obtaining card id.</summary>
        RequestStatus,                  /// <summary>The transaction is a status from the server.</summary>
        KIPESRequestLogin,              /// <summary>Request sent from client for connecting to the service from KIPES. </summary>
        KIPESRequestConfig,             /// <summary>Request sent from client for server  KIPES. </summary>
        KIPESRequestLogout,             /// <summary>Request sent from client for logging out from KIPES. </summary>
        KIPESResponseStatus,            /// <summary>KIPES Status sent to client</summary>
        KIPESRequestDetectServer        /// <summary>Request sent from client for detecting KIPES service after giving LOGIN request</summary>
    }

    [Serializable()]
    public enum eProcessorState
    {
        /// <summary>
        /// IDLE is 0 and is the default state. Add new states after ABORTING to keep existing
        /// values unchanged.
        /// </summary>
        IDLE,
        ENCODING,
        READING,
        WAITFORCARDREMOVAL_ENCODED,
        WAITFORCARDREMOVAL_READ,
        ABORTING
    }

    [Serializable()]
    public enum eSAFLOKKeyType
    {
        /// <summary>
        /// None is 0 and is the default; New is 1 and Duplicate is 2.
        /// </summary>
        None,
        New,
        Duplicate
    }

    [Serializable()]
    public enum eSAFLOKKeySectorTarget
    {
        /// <summary>
        /// None is 0 and is the default target.
        /// </summary>
        None,
        StandardEncoding,
        SpecialEncoding
    }

    /// <summary>Specifies the type of the message and the layer to which the message belongs to.</summary>
    [Serializable()]
    public enum eTransMngrMsgType
    {
        /// <summary>
        /// MSG_FROM_SERVER is 0 and is the default message type.
        /// </summary>
        MSG_FROM_SERVER,		///<summary>Defines the message arriving from the server.</summary>
        MSG_FROM_DEVICE,		///<summary>Defines the message arriving from the device operations layer.</summary>
        MSG_FROM_COMSTACK,	    ///<summary>Defines the message arriving from the communication layer.</summary>
        MSG_TIMEREVENT,		    ///<summary>Defines the message arriving from the timer events to the communication layer.</summary>
    }

    /// <summary>Specifies the type of the message from Server MSG_1-Setup Properties of Server,MSG_2-Execute Operations,MSG_3-Retrieve Response</summary>
    [Serializable()]
    public enum eToServerMsgType
    {
        /// <summary>
        /// Each name's number is one higher than its value: MSG_1 is 0 and MSG_3 is 2.
        /// </summary>
        MSG_1,		/// <summary>Setup Properties of Server</summary>
        MSG_2,  	/// <summary>Execute Operations</summary>
        MSG_3,      /// <summary>Retrieve Response  </summary>
    }

    [Serializable()] 
    public enum eTransactionState
    {
        //<summary>No Transaction is carried out.</summary>
        NONE,
        //<summary>The Transaction is in processing state.</summary>
        PENDING,
        //<summary>The transaction has completed successfully.</summary>
        COMPLETED_SUCCESS,
        //<summary>The Transaction execution has failed.</summary>
        COMPLETED_FAILED,
        //<summary>The Transaction has failed due to invalid request.</summary>
        COMPLETED_FAILED_INVALIDREQUEST,
        //<summary>The Transaction execution has failed due to Timeout.</summary>
        COMPLETED_FAILED_TIMEOUT,
        //<summary>The Transaction is cancelled by the user.</summary>
        COMPLETED_FAILED_CANCELLED
    }
        
    /// <summary>Specifies the type of message received from the communication stack.</summary>
    [Serializable()] 
    public enum eATLASMessageType
    {
        //<summary>Treats the message as a response from KIPES</summary>
        Response = 0,
        
        //<summary>Treats the message as a request sent by hte client application</summary> 
        Request = 1,
        
        //<summary>Treats the message as a Status transaction</summary>
        Status = 2
    }

    /// <summary>Specifies the type of KIPES encoder types to configure.</summary>
    [Serializable()]
    public enum KipesEncoderType
    {
        /// <summary>Undefined Encoder Type.</summary>
        Undefined = 0,
        /// <summary>Kipes IP.</summary>
        KipesIp = 1,
        /// <summary>Datacard DPM Encoder.</summary>
        DatacardDpm = 2
        
    }
}
