/*
 * Holds one data packet whose payload starts after a 10-byte header, with the length in bytes 0-1
 * and the flags in bytes 8-9. pktOffset is a single cursor: it fills the buffer before send and
 * drains it after receive, and each send resets it to 10. isBufferFull and isBufferEmpty tell
 * callers when the payload space is used up or fully read.
 */
using com.ms.vjsharp.cor;

namespace oracle.net.ns
{
	[JavaInterfaces("1;oracle/net/ns/SQLnetDef;")]
	public class DataPacket:Packet, SQLnetDef
	{
		public  const bool DEBUG2 = false;
		public  int pktOffset;
		public  int dataFlags;
		public  bool isBufferFull;
		public  bool isBufferEmpty;
		public  int availableBytesToSend;
		public  int availableBytesToRead;

		public DataPacket(SessionAtts sessionAtts, int packetLength):base(sessionAtts, packetLength, 6, 0)
		{
			this.isBufferFull = false;
			this.isBufferEmpty = false;
			this.initialize(packetLength);
		}

		public DataPacket(SessionAtts sessionAtts):this(sessionAtts, sessionAtts.getSDU())
		{
		}

		[JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
		public override void receive()
		{
			base.receive();
			this.pktOffset = 10;
			this.dataOff = 10;
			this.dataLen = this.length - this.dataOff;
			this.dataFlags = this.buffer[8] & 255;
			this.dataFlags <<= 8;
			this.dataFlags |= this.buffer[9] & 255;
			// Flag bit 64 marks end of data and sets the session's dataEOF; nothing here clears it
			// again.
			if((this.dataFlags & 64) != 0)
			{
				this.sAtts.dataEOF = true;
			}
		}

		/// <summary>
		/// @exception IOException I/O exception handler
		/// </summary>
		[JavaThrownExceptions("1;java/io/IOException;")]
		public override void send()
		{
			this.send(0);
		}

		/// <summary>
		/// @exception IOException I/O exception handler
		/// </summary>
		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void send(int flags)
		{
			this.buffer[8] = (sbyte)(flags / 256);
			this.buffer[9] = (sbyte)(flags % 256);
			// The length field is pktOffset, header included, and only that filled part of the
			// buffer is written. For example, 100 payload bytes give a length of 110.
			this.setBufferLength(this.pktOffset);
			this.sAtts.ntOutputStream.write(this.buffer, 0, this.pktOffset);
			this.pktOffset = 10;
			this.availableBytesToSend = 0;
			this.isBufferFull = false;
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual int putDataInBuffer(sbyte[] source, int offset, int maxCount)
		{
			// Copies the smaller of maxCount and the free space. With a 2048-byte buffer at offset
			// 2000 and maxCount 100, 48 bytes go in, isBufferFull becomes true and
			// availableBytesToSend is 2038.
			int copied = (uint)(this.buffer.Length - this.pktOffset) > (uint)maxCount ? maxCount : this.buffer.Length - this.pktOffset;
			if(copied > 0)
			{
				java.lang.System.arraycopy(source, offset, this.buffer, this.pktOffset, copied);
				this.pktOffset += copied;
				this.isBufferFull = this.pktOffset == this.buffer.Length;
				this.availableBytesToSend = this.dataOff >= this.pktOffset ? 0 : this.pktOffset - this.dataOff;
			}

			return copied;
		}

		/// <summary>
		/// @exception NetException Elementary layer exception handler
		/// </summary>
		[JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		public virtual int getDataFromBuffer(sbyte[] target, int offset, int maxCount)
		{
			// Reads at most what remains before length. With length 60, offset 10 and maxCount
			// 100, it copies 50 bytes, sets isBufferEmpty and leaves availableBytesToRead at 0.
			// When nothing remains, no state changes.
			int copied = this.length - this.pktOffset > maxCount ? maxCount : this.length - this.pktOffset;
			if(copied > 0)
			{
				java.lang.System.arraycopy(this.buffer, this.pktOffset, target, offset, copied);
				this.pktOffset += copied;
				this.isBufferEmpty = this.pktOffset == this.length;
				this.availableBytesToRead = this.dataOff + this.dataLen - this.pktOffset;
			}

			return copied;
		}

		[JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		public virtual void setBufferLength(int bufferLength)
		{
			this.buffer[0] = (sbyte)(bufferLength / 256);
			this.buffer[1] = (sbyte)(bufferLength % 256);
		}

		public virtual void initialize(int packetLength)
		{
			this.pktOffset = 10;
			this.dataOff = 10;
			// The payload capacity is the packet length less the header; an SDU of 2048 gives
			// 2038.
			this.dataLen = packetLength - this.dataOff;
			this.dataFlags = 0;
		}
	} //end of class DataPacket

} //end of namespace oracle.net.ns
