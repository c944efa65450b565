/*
 * Builds the outgoing connect packet from the session's connect data. A 34-byte header carries
 * SDU, TDU, data length, data offset and ANO flags. The connect text follows the header in the
 * same buffer when it is short; when it is longer than 230 characters, send writes it separately
 * after the packet.
 */
using com.ms.vjsharp.cor;

namespace oracle.net.ns
{
	[JavaInterfaces("1;oracle/net/ns/SQLnetDef;")]
	public class ConnectPacket:Packet, SQLnetDef
	{
		private bool connDataOflow;

		public ConnectPacket(SessionAtts sessionAtts):base(sessionAtts)
		{
			this.data = sessionAtts.cOption.conn_data.ToString();
			this.dataLen = this.data != null ? this.data.Length : 0;
			this.connDataOflow = this.dataLen > 230;
			// Example: 200 characters give a 234-byte buffer, while 300 characters give only the
			// 34-byte header.
			int bufferLength = this.connDataOflow ? 34 : 34 + this.dataLen;
			((Packet)this).createBuffer(bufferLength, 1, 0);
			this.buffer[8] = 1;
			this.buffer[9] = 52;
			this.buffer[10] = 1;
			this.buffer[11] = 44;
			this.buffer[12] = 0;
			this.buffer[13] = 0;
			// Two-byte big-endian values: an SDU of 2048 gives bytes 8 and 0.
			this.buffer[14] = (sbyte)(this.sdu / 256);
			this.buffer[15] = (sbyte)(this.sdu % 256);
			this.buffer[16] = (sbyte)(this.tdu / 256);
			this.buffer[17] = (sbyte)(this.tdu % 256);
			this.buffer[18] = 79;
			this.buffer[19] = -104;
			this.buffer[22] = 0;
			this.buffer[23] = 1;
			this.buffer[24] = (sbyte)(this.dataLen / 256);
			this.buffer[25] = (sbyte)(this.dataLen % 256);
			this.buffer[27] = 34;
			int anoFlags;
			// Without ANO the flag byte is 4. Otherwise the session's flags are cut to one byte,
			// and the same value fills both bytes 32 and 33.
			if(!sessionAtts.anoEnabled)
			{
				anoFlags = 4;
			}
			else
			{
				anoFlags = (sbyte)sessionAtts.getANOFlags();
			}

			this.buffer[33] = (sbyte)anoFlags;
			this.buffer[32] = (sbyte)anoFlags;
			if(!this.connDataOflow && this.dataLen > 0)
			{
				com.ms.vjsharp.lang.StringImpl.getBytes(this.data, 0, this.dataLen, this.buffer, 34);
			}
		}

		/// <summary>
		/// @exception IOException I/O exception handler
		/// </summary>
		[JavaThrownExceptions("1;java/io/IOException;")]
		public override void send()
		{
			base.send();
			// Overflowed connect data goes straight to nsOutputStream after the packet and is
			// flushed so it is not held back.
			if(this.connDataOflow)
			{
				sbyte[] connectData = new sbyte[this.dataLen];
				com.ms.vjsharp.lang.StringImpl.getBytes(this.data, 0, this.dataLen, connectData, 0);
				this.sAtts.nsOutputStream.write(connectData);
				this.sAtts.nsOutputStream.flush();
			}
		}
	} //end of class ConnectPacket

} //end of namespace oracle.net.ns
