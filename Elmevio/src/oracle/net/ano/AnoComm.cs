/*
 * Encodes and decodes negotiation values on the session's input and output streams, which are
 * captured at construction. Numbers are written big-endian with a fixed width of 1, 2 or 4 bytes.
 * The write and read methods move bare values, while the send and receive methods wrap a value in
 * a 4-byte header of a 2-byte length and a 2-byte type, where the type fixes the kind (0 string, 1
 * raw or array, 2 UB1, 3 UB2, 4 UB4, 5 version, 6 status). Sending validates the header before
 * writing it, and receiving checks the type and length. End of stream on a read is reported as an
 * IOException.
 */
namespace oracle.net.ano
{
	using System;
	using System.Windows.Forms;
	using com.ms.vjsharp.cor;
	using oracle.net.ns;
	using System.IO;
	using oracle.net.ano;
	[ JavaInterfaces("1;oracle/net/ano/AnoServices;") ]
	public class AnoComm : AnoServices
	{
		[ JavaFlags(4) ]
		[ JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;") ]
		public virtual int readUB2()
		{
			// Reads two bytes as a big-endian number and masks it to 16 bits, so the result is
			// 0..65535; for example, bytes 0x01 0x02 give 258.
			int size = 2;
			sbyte[] buffer = new sbyte[size];
			int value = (int)this.readNumber(buffer);
			return value & 65535;
		}

		public AnoComm(oracle.net.ns.SessionAtts session)
		{
			// The streams are fetched only here, so if the session later replaces its streams,
			// this object keeps using the earlier ones.
			output = session.getOutputStream();
			input = session.getInputStream();
			return;
		}

		[ JavaFlags(4) ]
		[ JavaThrownExceptions("1;java/io/IOException;") ]
		public virtual void sendUB2(int value)
		{
			// Sends type 3 with length 2: the 4-byte header followed by the 2-byte value.
			sendPktHeader(2, 3);
			writeUB2(value);
			return;
		}

		[ JavaThrownExceptions("1;java/io/IOException;") ]
		[ JavaFlags(4) ]
		public virtual void sendString(System.String value)
		{
			// Sends a type 0 packet; checkPacketHeader places no length limit on type 0.
			sendPktHeader(com.ms.vjsharp.lang.StringImpl.length(value), 0);
			output.write(com.ms.vjsharp.lang.StringImpl.getBytes(value));
			return;
		}

		[ JavaFlags(4) ]
		[ JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;") ]
		public virtual short readUB1()
		{
			int value = 0;
			try
			{
				// read returns 0..255, or a negative value at end of stream. The negative case
				// becomes NetException(0), which the catch turns into an IOException with the same
				// message.
				short read = (short)input.read();
				value = read;
				if (read < 0)
				{
					oracle.net.ns.NetException error = new oracle.net.ns.NetException(0);
					throw error;
				}
			}
			catch (oracle.net.ns.NetException caught)
			{
				java.io.IOException wrapped = new java.io.IOException(caught.getMessage());
				throw wrapped;
			}
			return (short)value;
		}

		[ JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;") ]
		[ JavaFlags(4) ]
		public virtual sbyte[] receiveRaw()
		{
			// Expects type 1; the header's length, which is not bounded for type 1, sets the size
			// of the array that readRaw fills.
			int length = this.receiveHeader(1);
			return this.readRaw(length);
		}

		[ JavaFlags(4) ]
		[ JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;") ]
		public virtual long receiveVersion()
		{
			// The header must be type 5 with a length of at most 4; the return value is the peer's
			// 4-byte version.
			this.receiveHeader(5);
			return readUB4();
		}

		[ JavaThrownExceptions("1;java/io/IOException;") ]
		[ JavaFlags(4) ]
		public virtual void sendStatus(int status)
		{
			sendPktHeader(2, 6);
			writeUB2(status);
			return;
		}

		[ JavaFlags(4) ]
		[ JavaThrownExceptions("1;java/io/IOException;") ]
		public virtual void sendUB4(long value)
		{
			sendPktHeader(4, 4);
			writeUB4(value);
			return;
		}

		[ JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;") ]
		[ JavaFlags(4) ]
		public virtual void sendPktHeader(int length, int type)
		{
			// The header is validated before anything is written, so an invalid length or type
			// throws with nothing sent. For example, sendUB4 writes 00 04 00 04 followed by the
			// four value bytes.
			this.checkPacketHeader(length, type);
			writeUB2(length);
			writeUB2(type);
			return;
		}

		[ JavaFlags(4) ]
		[ JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;") ]
		public virtual int receiveUB2()
		{
			this.receiveHeader(3);
			int value = readUB2();
			return value & 65535;
		}

		[ JavaThrownExceptions("1;oracle/net/ns/NetException;") ]
		private void checkHeader(int length, int type, int expectedType)
		{
			oracle.net.ns.NetException error;
			// Three checks run in order: the type must be 0..7 (313), it must equal the expected
			// type (314), and the length must fit that type. The limits are at most 1 for type 2,
			// at most 2 for types 3 and 6, at most 4 for types 4 and 5, and at least 10 for type
			// 7; types 0 and 1 accept any length.
			if (type < 0 || type > 7)
			{
				error = new oracle.net.ns.NetException(313);
				throw error;
			}
			if (type != expectedType)
			{
				error = new oracle.net.ns.NetException(314);
				throw error;
			}
			switch (expectedType)
			{
				case 2:
					if (length > 1)
					{
						error = new oracle.net.ns.NetException(312);
						throw error;
					}
					break;
				case 3:
				case 6:
					if (length > 2)
					{
						error = new oracle.net.ns.NetException(312);
						throw error;
					}
					break;
				case 4:
				case 5:
					if (length > 4)
					{
						error = new oracle.net.ns.NetException(312);
						throw error;
					}
					break;
				case 7:
					if (length < 10)
					{
						error = new oracle.net.ns.NetException(312);
						throw error;
					}
					break;
				default:
					error = new oracle.net.ns.NetException(313);
					throw error;
				case 0:
				case 1:
					break;
			}
		}

		[ JavaFlags(4) ]
		[ JavaThrownExceptions("1;java/io/IOException;") ]
		public virtual void writeVersion()
		{
			// Writes the fixed value from getVersion as a bare 4 bytes with no packet header,
			// which is how Ano's header carries it.
			writeUB4(getVersion());
		}

		[ JavaFlags(4) ]
		[ JavaThrownExceptions("1;java/io/IOException;") ]
		public virtual void sendVersion()
		{
			// Sends type 5 with length 4, followed by the same constant that writeVersion uses.
			sendPktHeader(4, 5);
			writeUB4(getVersion());
			return;
		}

		[ JavaFlags(4) ]
		[ JavaThrownExceptions("1;java/io/IOException;") ]
		public virtual void writeUB1(short value)
		{
			// Only the low 8 bits are sent; for example, 0x1FF is sent as 0xFF.
			output.write(255 & value);
			return;
		}

		[ JavaFlags(4) ]
		[ JavaThrownExceptions("1;java/io/IOException;") ]
		public virtual void flush()
		{
			output.flush();
			return;
		}

		[ JavaFlags(4) ]
		[ JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;") ]
		public virtual short receiveUB1()
		{
			// The header must be type 2 with a length of at most 1, followed by one bare byte.
			this.receiveHeader(2);
			int value = readUB1();
			return (short)value;
		}

		[ JavaFlags(4) ]
		[ JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;") ]
		public virtual int[] receiveUB2Array()
		{
			int length = this.receiveHeader(1);
			// After the type-1 header comes the magic constant (4 bytes), the element type, which
			// must be 3 (2 bytes), and the element count (4 bytes), followed by count 2-byte
			// values.
			long magic = readUB4();
			int arrayType = readUB2();
			long count = readUB4();
			if (magic != -559038737L || arrayType != 3)
			{
				oracle.net.ns.NetException error = new oracle.net.ns.NetException(310);
				throw error;
			}
			int size = (int)count;
			// A count that is negative as an int throws here, before the length check.
			if ((int)count <= -1)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			// The count must fit the header length. For example, a length of 16 leaves room for
			// (16-10)/2 = 3 values, so a count of 4 raises 310. A length under 10 cannot hold even
			// the prefix.
			if (length < 10 || count > (long)((length - 10) / 2))
			{
				oracle.net.ns.NetException error = new oracle.net.ns.NetException(310);
				throw error;
			}
			int[] values = new int[size];
			for (int index = 0; index < values.Length; index = 1 + index)
			{
				values[index] = readUB2();
			}
			return values;
		}

		[ JavaFlags(4) ]
		[ JavaThrownExceptions("1;java/io/IOException;") ]
		public virtual void sendUB2Array(int[] values)
		{
			// The length is the 10-byte prefix plus 2 bytes per element; for example, three values
			// give 16.
			sendPktHeader(10 + values.Length * 2, 1);
			writeUB4(-559038737L);
			writeUB2(3);
			writeUB4((long)values.Length);
			for (int index = 0; index < values.Length; index = 1 + index)
			{
				// Each element is cut to its low 16 bits.
				writeUB2(values[index] & 65535);
			}
		}

		[ JavaFlags(4) ]
		[ JavaThrownExceptions("1;java/io/IOException;") ]
		public virtual void writeUB2(int value)
		{
			int size = 2;
			sbyte[] buffer = new sbyte[size];
			// The cast to short keeps the low 16 bits, and toBytes writes them big-endian into the
			// 2-byte buffer, so 258 becomes 0x01 0x02.
			int length = this.toBytes((short)(65535 & value), buffer);
			output.write(buffer, 0, length);
		}

		[ JavaFlags(4) ]
		public virtual long getVersion()
		{
			return 135286784L;
		}

		private sbyte toBytes(int value, sbyte[] buffer)
		{
			int count = 0;
			// Fills the buffer starting with the most significant byte; for a 4-byte buffer the
			// shifts are 24, 16, 8 and 0. The return value is the number of bytes written, which
			// equals buffer.Length.
			for (int shift = buffer.Length - 1; shift >= 0; shift = -1 + shift)
			{
				sbyte[] target = buffer;
				int index = count;
				count = (sbyte)(index + 1);
				target[index] = (sbyte)((value >> 8 * shift) & 255);
			}
			return (sbyte)count;
		}

		[ JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;") ]
		private sbyte[] readRaw(int length)
		{
			int size = length;
			// A negative length throws NegativeArraySizeException before anything is allocated; a
			// zero length gives an empty array.
			if (length <= -1)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			sbyte[] buffer = new sbyte[size];
			try
			{
				if (input.read(buffer) < 0)
				{
					oracle.net.ns.NetException error = new oracle.net.ns.NetException(0);
					throw error;
				}
			}
			catch (oracle.net.ns.NetException caught)
			{
				java.io.IOException wrapped = new java.io.IOException(caught.getMessage());
				throw wrapped;
			}
			return buffer;
		}

		[ JavaFlags(4) ]
		[ JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;") ]
		public virtual long readUB4()
		{
			int size = 4;
			sbyte[] buffer = new sbyte[size];
			long value = this.readNumber(buffer);
			return value;
		}

		[ JavaFlags(4) ]
		[ JavaThrownExceptions("1;java/io/IOException;") ]
		public virtual void writeUB4(long value)
		{
			int size = 4;
			sbyte[] buffer = new sbyte[size];
			// The cast to int keeps the low 32 bits of the long, and toBytes writes them
			// big-endian as four bytes.
			int length = this.toBytes((int)(-1L & value), buffer);
			output.write(buffer, 0, length);
		}

		[ JavaThrownExceptions("1;oracle/net/ns/NetException;") ]
		private void checkPacketHeader(int length, int type)
		{
			oracle.net.ns.NetException error;
			// Applies the same per-type length rules as checkHeader, but without comparing against
			// an expected type, because the sender chooses the type.
			if (type < 0 || type > 7)
			{
				error = new oracle.net.ns.NetException(313);
				throw error;
			}
			switch (type)
			{
				case 2:
					if (length > 1)
					{
						error = new oracle.net.ns.NetException(312);
						throw error;
					}
					break;
				case 3:
				case 6:
					if (length > 2)
					{
						error = new oracle.net.ns.NetException(312);
						throw error;
					}
					break;
				case 4:
				case 5:
					if (length > 4)
					{
						error = new oracle.net.ns.NetException(312);
						throw error;
					}
					break;
				case 7:
					if (length < 10)
					{
						error = new oracle.net.ns.NetException(312);
						throw error;
					}
					break;
				default:
					error = new oracle.net.ns.NetException(313);
					throw error;
				case 0:
				case 1:
					break;
			}
		}

		[ JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;") ]
		private int readBytes(sbyte[] buffer, int offset, int length)
		{
			int count = 0;
			try
			{
				// Returns the number of bytes read, which can be less than length; end of stream
				// becomes an IOException.
				if ((count = input.read(buffer, offset, length)) < 0)
				{
					oracle.net.ns.NetException error = new oracle.net.ns.NetException(0);
					throw error;
				}
			}
			catch (oracle.net.ns.NetException caught)
			{
				java.io.IOException wrapped = new java.io.IOException(caught.getMessage());
				throw wrapped;
			}
			return count;
		}

		[ JavaThrownExceptions("1;java/io/IOException;") ]
		[ JavaFlags(4) ]
		public virtual void sendRaw(sbyte[] data)
		{
			// Type 1 has no length bound in checkPacketHeader, so an array of any size passes the
			// check.
			sendPktHeader(data.Length, 1);
			output.write(data);
			return;
		}

		[ JavaFlags(4) ]
		[ JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;") ]
		public virtual long receiveUB4()
		{
			this.receiveHeader(4);
			long value = readUB4();
			return value;
		}

		[ JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;") ]
		[ JavaFlags(4) ]
		public virtual System.String receiveString()
		{
			// Expects a type 0 header; its length is the number of bytes read and passed to
			// StringImpl.createString.
			int length = this.receiveHeader(0);
			System.String value = com.ms.vjsharp.lang.StringImpl.createString(this.readRaw(length));
			return value;
		}

		[ JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;") ]
		private int receiveHeader(int expectedType)
		{
			// Reads the 2-byte length and then the 2-byte type, in the same order sendPktHeader
			// writes them, and returns the length so the caller can size its read.
			int length = readUB2();
			int type = readUB2();
			this.checkHeader(length, type, expectedType);
			return length;
		}

		[ JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;") ]
		private long readNumber(sbyte[] buffer)
		{
			long value = 0L;
			try
			{
				// A single read fills the buffer, and the bytes are combined big-endian; for
				// example, {0x00, 0x00, 0x01, 0x00} gives 256.
				if (input.read(buffer) < 0)
				{
					oracle.net.ns.NetException error = new oracle.net.ns.NetException(0);
					throw error;
				}
			}
			catch (oracle.net.ns.NetException caught)
			{
				java.io.IOException wrapped = new java.io.IOException(caught.getMessage());
				throw wrapped;
			}
			for (int index = 0; index < buffer.Length; index = 1 + index)
			{
				value |= (buffer[index] & 255) << 8 * (buffer.Length - 1 - index);
			}
			value &= -1L;
			return value;
		}

		[ JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;") ]
		[ JavaFlags(4) ]
		public virtual int receiveStatus()
		{
			// The header must be type 6 with a length of at most 2, followed by the 2-byte status.
			this.receiveHeader(6);
			return readUB2();
		}

		[ JavaThrownExceptions("1;java/io/IOException;") ]
		[ JavaFlags(4) ]
		public virtual void sendUB1(short value)
		{
			// Sends type 2 with length 1, followed by the low 8 bits of the value.
			sendPktHeader(1, 2);
			output.write(255 & value);
			return;
		}

		[ JavaFlags(4227072) ]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString((object)this);
		}

		[ JavaThrownExceptions("1;java/lang/CloneNotSupportedException;") ]
		[ JavaFlags(4227076) ]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private const bool trace = false;

		private java.io.InputStream input;

		private java.io.OutputStream output;
	}
}
