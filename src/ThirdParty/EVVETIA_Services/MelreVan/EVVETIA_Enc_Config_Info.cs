/*
 * Groups an encoder's type, quantity, ID and communication settings as unsigned integer fields,
 * all zero in a default struct.
 */
using System;

namespace EVVETIA.SYMELOR.MelreVan
{
    [Serializable()]
    public struct Enc_Configuration_Info_S
    {  
        public uint EncoderType;
        public uint EncoderQty;     
        public uint EncoderID;      
	    public uint ComType ; 
	    public uint ComPort ; 
	    public uint BRate ;   
	    public uint Parity ; 
	    public uint Databits ;
	    public uint Stopbits ;
    }
}
