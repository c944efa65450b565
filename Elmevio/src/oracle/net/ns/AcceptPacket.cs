/*
 * Decodes an accept packet received from the peer. It reads big-endian 16-bit header fields from
 * fixed offsets, extracts the payload, and stores the negotiated SDU and TDU on the session, never
 * leaving the SDU above the TDU.
 */
using com.ms.vjsharp.cor;

namespace oracle.net.ns
{
	[JavaInterfaces("1;oracle/net/ns/SQLnetDef;")]
	public class AcceptPacket:Packet, SQLnetDef
	{
		public  int version;
		public  int options;
		public  int sduSize;
		public  int tduSize;
		public  int myHWByteOrder;
		public  int flag0;
		public  int flag1;

		[JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
		public AcceptPacket(Packet packet):base(packet)
		{
			// Each field joins two bytes, high byte first. Masking with 255 turns a signed byte
			// into 0..255, so bytes 1 and -1 give 256 + 255 = 511.
			this.version = this.buffer[8] & 255;
			this.version <<= 8;
			this.version |= this.buffer[9] & 255;
			this.options = this.buffer[10] & 255;
			this.options <<= 8;
			this.options |= this.buffer[11] & 255;
			this.sduSize = this.buffer[12] & 255;
			this.sduSize <<= 8;
			this.sduSize |= this.buffer[13] & 255;
			this.tduSize = this.buffer[14] & 255;
			this.tduSize <<= 8;
			this.tduSize |= this.buffer[15] & 255;
			this.myHWByteOrder = this.buffer[16] & 255;
			this.myHWByteOrder <<= 8;
			this.myHWByteOrder |= this.buffer[17] & 255;
			this.dataLen = this.buffer[18] & 255;
			this.dataLen <<= 8;
			this.dataLen |= this.buffer[19] & 255;
			this.dataOff = this.buffer[20] & 255;
			this.dataOff <<= 8;
			this.dataOff |= this.buffer[21] & 255;
			// The flags are not masked, so they keep the byte's sign and range from -128 to 127.
			this.flag0 = this.buffer[22];
			this.flag1 = this.buffer[23];
			((Packet)this).extractData();
			this.sAtts.setSDU(this.sduSize);
			this.sAtts.setTDU(this.tduSize);
			// Example: an SDU of 8192 with a TDU of 4096 leaves the session SDU at 4096.
			if(this.tduSize < this.sduSize)
			{
				this.sAtts.setSDU(this.tduSize);
			}
		}
	} //end of class AcceptPacket

} //end of namespace oracle.net.ns
