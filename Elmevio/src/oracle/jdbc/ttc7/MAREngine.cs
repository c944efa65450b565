using System;

namespace oracle.jdbc.ttc7
{

	public class MAREngine
	{
		public static string toHex(long l, int numbytes)
		{
			switch (numbytes)
			{
				case 1:
					// Masks to the byte width, then pads to 2*numbytes hex digits by dropping as
					// many leading pad zeros as the value has digits. Example: toHex(255L, 2)
					// gives "0x00ff".
					return "0x" + ("00" + Convert.ToString(l & 255, 16)).Substring(Convert.ToString(l & 255, 16).Length);

				case 2:
					return "0x" + ("0000" + Convert.ToString(l & 65535, 16)).Substring(Convert.ToString(l & 65535, 16).Length);

				case 3:
					return "0x" + ("000000" + Convert.ToString(l & 0xffffff, 16)).Substring(Convert.ToString(l & 0xffffff, 16).Length);

				case 4:
					return "0x" + ("00000000" + Convert.ToString(l & 0xffffffff, 16)).Substring(Convert.ToString(l & 0xffffffff, 16).Length);

				case 5:
					return "0x" + ("0000000000" + Convert.ToString(l & 0xffffffffff, 16)).Substring(Convert.ToString(l & 0xffffffffff, 16).Length);

				case 6:
					return "0x" + ("000000000000" + Convert.ToString(l & 0xffffffffffff, 16)).Substring(Convert.ToString(l & 0xffffffffffff, 16).Length);

				case 7:
					return "0x" + ("00000000000000" + Convert.ToString(l & 0xffffffffffffff, 16)).Substring(Convert.ToString(l & 0xffffffffffffff, 16).Length);

				case 8:
					// Eight bytes are built from two four-byte halves, with the second losing its
					// "0x", so 0x0000000100000002 prints as "0x0000000100000002".
					return toHex(l >> 32, 4) + toHex(l, 4).Substring(2);

				default:
					return "more than 8 bytes";

			}
		}

		public static string toHex(sbyte b)
		{
			// Masking with 0xff prints negative bytes as unsigned, so -1 prints "0xff".
			return "0x" + ("00" + Convert.ToString((int)b & 0xff, 16)).Substring(Convert.ToString((int)b & 0xff, 16).Length);
		}

		public static string toHex(short s)
		{
			return toHex((long)s, 2);
		}

		public static string toHex(int op)
		{
			return toHex((long)op, 4);
		}

		public static string toHex(sbyte[] buffer, int numBytes)
		{
			if (buffer == null)
				return "null";
			if (numBytes > buffer.Length)
				return "byte array not long enough";

			System.String str = "[";
			// At most TTCC_MXIN (64) bytes are shown, with "..." appended when cut, so a 100-byte
			// buffer prints 64 entries.
			int n = System.Math.Min(TTCC_MXIN, numBytes);

			for (int i = 0; i < n; i++)
			{
				str = str + toHex(buffer[i]) + " ";
			}

			if (n < numBytes)
			{
				str = str + "...";
			}

			return str + "]";
		}

		public static string toHex(sbyte[] buffer)
		{
			if (buffer == null)
				return "null";
			return toHex(buffer, buffer.Length);
		}

		public MAREngine(oracle.net.ns.Communication net)
		{

			// These scratch buffers, together with retLen, are allocated once and reused by every
			// call, so one instance must not serve two calls at the same time.
			ignored = new sbyte[TTCC_ERR];
			tmpBuffer1 = new sbyte[1];
			tmpBuffer2 = new sbyte[2];
			tmpBuffer3 = new sbyte[3];
			tmpBuffer4 = new sbyte[4];
			retLen = new int[1];

			// A null net raises error 433. A NetException while obtaining the streams is rethrown
			// as IOException.
			if (net == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(433, null);
			}
			this.net = net;

			/* Get the inStream and outStream objects which are used by MAR */
			try
			{
				inStream = net.getInputStream();
				outStream = net.getOutputStream();
			}
			catch (oracle.net.ns.NetException nne)
			{
				java.io.IOException ioe = new java.io.IOException(nne.getMessage());
				throw ioe;
			}

			types = new TTCTypeRep();
			types.setRep((sbyte)1, (sbyte)2);
		}

		public virtual void initBuffers()
		{
		}

		/// <summary> marshals a byte
		/// </summary>
		/// <param name="a">one byte
		/// </param>

		public virtual void marshalSB1(sbyte a)
		{
			outStream.write((int)a);
		}

		/// <summary> marshals an unsigned byte.
		/// </summary>
		/// <param name="a">one unsigned byte
		/// </param>
		public virtual void marshalUB1(short a)
		{
			// The value is masked to 0..255, and write(int) sends only the low eight bits, so the
			// sbyte cast does not change the byte sent.
			outStream.write((int)(sbyte)(a & TTCC_ERR));
		}

		/// <summary> marshals two byte in triplet encoding
		/// </summary>
		/// <param name="a">two byte value
		/// </param>

		public virtual void marshalSB2(short a)
		{
			int preLength;

			preLength = value2Buffer((int)a, tmpBuffer2, (sbyte)1);

			if (preLength != 0)
			{
				outStream.write(tmpBuffer2, 0, preLength);
			}
		}

		/// <summary> marshals an unsigned 2-byte triplet encoded.
		/// </summary>
		/// <param name="a">unsigned short
		/// </param>
		public virtual void marshalUB2(int a)
		{
			// Masking and casting keep the same 16 bits, so 65535 goes out exactly like (short)-1.
			marshalSB2((short)(a & 0xffff));
		}

		/// <summary> marshals a four byte encoding a signed value.
		/// </summary>
		/// <param name="a">encode as triplet
		/// </param>

		public virtual void marshalSB4(int a)
		{
			int preLength;

			preLength = value2Buffer(a, tmpBuffer4, (sbyte)2);

			if (preLength != 0)
			{
				outStream.write(tmpBuffer4, 0, preLength);
			}
		}

		/// <summary> marshals a four byte encoding an unsigned value.
		/// </summary>
		/// <param name="a">encode as triplet
		/// </param>
		public virtual void marshalUB4(long a)
		{
			marshalSB4((int)(a & 0xFFFFFFFFL));
		}

		/// <summary> marshals a four byte
		/// </summary>
		/// <param name="a">signed four byte value
		/// </param>
		public virtual void marshalSWORD(int a)
		{
			marshalSB4(a);
		}

		/// <summary> marshals a sword
		/// </summary>
		/// <param name="a">unsigned sword value
		/// </param>
		public virtual void marshalUWORD(long a)
		{
			marshalSB4((int)(a & 0xFFFFFFFFL));
		}

		/// <summary> marshals an array of bytes
		/// </summary>
		/// <param name="b">array of bytes
		/// </param>

		public virtual void marshalB1Array(sbyte[] b)
		{
			if (b.Length > 0)
			{
				outStream.write(b);
			}
		}

		/// <summary> marshals an array of single byte value.
		/// </summary>
		/// <param name="b">array of byte data.
		/// </param>
		/// <param name="offset">start position
		/// </param>
		/// <param name="len">number of bytes
		/// </param>
		public virtual void marshalB1Array(sbyte[] b, int offset, int len)
		{
			if (b.Length > 0)
			{
				outStream.write(b, offset, len);
			}
		}

		/// <summary> marshals a vector of four byte unsigned values.
		/// </summary>
		/// <param name="rowIds">array of unsigned four bytes.
		/// </param>

		public virtual void marshalUB4Array(long[] rowIds)
		{
			for (int i = 0; i < rowIds.Length; i++)
			{
				marshalSB4((int)(rowIds[i] & 0xFFFFFFFFL));
			}
		}

		/// <summary> marshals the ocioon private data type auto_ptr_t.
		/// </summary>
		/// <param name="v">true if the auto pointer should be marshalled, false otherwise.
		/// </param>
		public virtual void marshalO2U(bool v)
		{
			if (v == true)
			{
				addPtr((sbyte)1);
			}
			else
			{
				addPtr((sbyte)0X0);
			}
		}

		/// <summary> marshals a null (zero) pointer.
		/// </summary>
		public virtual void marshalNULLPTR()
		{
			addPtr((sbyte)0X0);
		}

		/// <summary> marshals a non-null pointer.
		/// </summary>
		public virtual void marshalPTR()
		{
			addPtr((sbyte)1);
		}

		/// <summary> marshals a non-null (must be terminated with null before going over the wire) string.
		/// </summary>
		/// <param name="b">buffer containing the string
		/// </param>
		public virtual void marshalCHR(sbyte[] b)
		{
			if (b.Length > 0)
			{
				// Empty input writes nothing. With conversion the bytes get CLR length framing;
				// without it they are written raw.
				if (types.isConvNeeded() == true)
				{
					marshalCLR(b, b.Length);
				}
				else
				{
					outStream.write(b);
				}
			}
		}

		/// <summary> marshals a character length representation.
		/// 
		/// </summary>
		/// <param name="b">character buffer
		/// </param>
		/// <param name="length">the amount to be marshalled
		/// </param>
		/// 
		public virtual void marshalCLR(sbyte[] b, int length)
		{
			int clamchunk, remainder;

			// Data longer than TTCC_MXIN (64) goes out as 0xFE, then chunks of at most 64 bytes
			// each led by a length byte, then a 00 terminator. Example: 150 bytes become FE 40 <64
			// bytes> 40 <64 bytes> 16 <22 bytes> 00.
			if (length > TTCC_MXIN)
			{
				/* b/c the string is too long to be represented by one chunk, 
				* we must marshal it in a chunked style, i.e.
				* each chunk length of at most TTCC_MXIN bytes is followed by 
				* that many bytes of data, and then it repeats. */

				remainder = 0;

				outStream.write(TTCC_LNG);
				do
				{
					clamchunk = length - remainder;
					clamchunk = (clamchunk <= TTCC_MXIN)?clamchunk:TTCC_MXIN;

					outStream.write(clamchunk & 0xFF);
					outStream.write(b, remainder, clamchunk);

					remainder = remainder + clamchunk;
				}
				while (remainder < length);

				/* terminate the chunked data with a zero-length chunk*/
				outStream.write(0);
			}
			else
			{
				/* marshal the length with one byte followed by the data. */
				outStream.write(length & 0xFF);
				if (b.Length != 0)
					outStream.write(b);
			}
		}

		/// <summary> marshals a length-delimited array of bytes. The first four bytes is length.
		/// 
		/// </summary>
		/// <param name="byteValue">an array of bytes to be marshalled
		/// </param>
		public virtual void marshalDALC(sbyte[] byteValue)
		{
			// Null and empty arrays both go out as a single 00 byte. Otherwise a four-byte length
			// precedes the CLR-framed data.
			if (byteValue == null || byteValue.Length < 1)
			{
				outStream.write(0);
			}
			else
			{
				marshalSB4((int)(byteValue.Length & 0xFFFFFFFFL));

				/* pass the length of data. */
				marshalCLR(byteValue, byteValue.Length);

			}
		}

		/// <summary> adds a pointer to packet.
		/// </summary>
		/// <param name="flag">0 or 1.
		/// </param>
		public virtual void addPtr(sbyte flag)
		{
			// When bit 1 of rep[3] is set, a pointer is one raw byte, 0 or 1; otherwise it uses
			// the integer encoding for offset 3.
			if ((types.rep[3] & 1) > 0)
			{
				outStream.write((int)flag);
				return;
			}

			int preLength;

			preLength = value2Buffer((int)flag, tmpBuffer4, (sbyte)3);

			if (preLength != 0)
			{
				outStream.write(tmpBuffer4, 0, preLength);
			}
		}

		/// <summary> consolodates the serialization of an int or certain length_types into an array of bytes.</summary>
		/// <param name="value">the value to be converted into bytes
		/// </param>
		/// <param name="bufferArr">the array containing the resultant bytes
		/// </param>
		/// <param name="offset">confirms the representation that the value is desired to be represented by
		/// </param>
		/// <returns> the actual length to be utilized in conversion
		/// </returns>

		public virtual sbyte value2Buffer(int value, sbyte[] bufferArr, sbyte offset)
		{
			// Writes value big-endian into bufferArr, using its full length of 2 or 4 bytes. When
			// bit 1 of types.rep[offset] is set, leading zero bytes are dropped and the remaining
			// count is written to outStream as a length prefix. The caller must then write the
			// returned number of bytes right after it. Bit 2 reverses the kept bytes. Example:
			// 0x0102 in a 4-byte buffer, variable form, sends 02 and then 01 02; zero sends only
			// the length byte 00 and returns 0.
			int neglen = 1;
			int actlen = 0;
			int reducelen;

			reducelen = bufferArr.Length;
			for (int i = reducelen - 1; i >= 0; i--)
			{
				bufferArr[actlen] = (sbyte)((int)((uint)value >> (8 * i)) & 0xFF);

				if ((types.rep[offset] & 1) > 0)
				{
					// leading zero bytes are skipped in the variable length representation.
					if (neglen == 0 || bufferArr[actlen] != 0)
					{
						neglen = 0;
						++actlen;
					}
				}
				else
				{
					++actlen;
				}
			}

			// the variable length representation is preceded by its length.
			if ((types.rep[offset] & 1) > 0)
			{
				outStream.write(actlen);
			}

			// now we check and see if we need to reverse the order
			if ((types.rep[offset] & 2) > 0)
			{
				reverseArray(bufferArr, (sbyte)actlen);
			}
			return (sbyte)actlen;
		}

		/// <summary> reverses the outputted bytes.</summary>
		/// <param name="bytes">bytes to be reversed
		/// </param>
		/// <param name="arrlen">the expected length to be used - passed to shorten to allow triplet and short singed bytes
		/// </param>
		public virtual void reverseArray(sbyte[] bytes, sbyte arrlen)
		{
			for (int i = 0; i < arrlen / 2; ++i)
			{
				int temp = bytes[i];
				bytes[i] = bytes[arrlen - 1 - i];
				bytes[arrlen - 1 - i] = (sbyte)temp;
			}
		}
		//unmarshall methods

		public virtual System.SByte unmarshalSB1()
		{
			int rv = unmarshalUB1();
			return (sbyte)rv;
		}

		public virtual short unmarshalUB1()
		{
			int c = 0;
			try
			{
				while (true)
				{
					try
					{
						// After a break from the peer, a reset is sent and the read is retried.
						// Any other NetException surfaces as IOException, and end of stream (-1)
						// as SQL error 410.
						c = (short)inStream.read();
						break;
					}
					catch (oracle.net.ns.BreakNetException ex)
					{
						this.net.sendReset();
					}
				}
			}
			catch (oracle.net.ns.NetException nne)
			{
				java.io.IOException ioe = new java.io.IOException(nne.getMessage());
				throw ioe;
			}

			if (c == - 1)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(410, null);
			}

			return (short)c;
		}

		public virtual System.Int16 unmarshalSB2()
		{
			int value = unmarshalUB2();
			return (short)value;
		}

		public virtual int unmarshalUB2()
		{
			long value = buffer2Value((sbyte)1);
			return (int)value & 0xFFFF;
		}

		public virtual int unmarshalUCS2(sbyte[] outArr, long offset)
		{
			int unValue = unmarshalUB2();
			tmpBuffer2[0] = (sbyte)((unValue & 65280) >> 8);
			tmpBuffer2[1] = (sbyte)(unValue & TTCC_ERR);
			// Both bytes are stored only if they fit at offset, but the return value still
			// describes the value: 1 for 0, 2 when the high byte is zero (0x0041), and 3 otherwise
			// (0x3042).
			if (offset + 1 < (outArr.Length))
			{
				outArr[(int)offset] = (sbyte)tmpBuffer2[0];
				outArr[(int)offset + 1] = (sbyte)tmpBuffer2[1];
			}
			if (tmpBuffer2[0] == 0)
			{
				if (tmpBuffer2[1] == 0)
					return 1;
				return 2;
			}
			return 3;
		}

		public virtual int unmarshalSB4()
		{
			int value = (int)unmarshalUB4();
			return value;
		}

		/// <summary> gets an unsigned four byte integer from the wire.
		/// </summary>
		/// <returns> unsigned 4-byte integer from the net layer data stream
		/// </returns>
		public virtual long unmarshalUB4()
		{
			long value = buffer2Value((sbyte)2);
			return value;
		}

		public virtual int unmarshalSB4(sbyte[] byteValue)
		{
			// Decodes a four-byte value from byteValue rather than from the network, using the
			// same rules as unmarshalUB4.
			long value = buffer2Value((sbyte)2, new java.io.ByteArrayInputStream(byteValue));
			return (int)value;
		}

		public virtual int unmarshalRefCursor(sbyte[] dalc)
		{
			int cursorId = unmarshalSB4(dalc);
			return cursorId;
		}

		public virtual int unmarshalSWORD()
		{
			int value = (int)unmarshalUB4();
			return value;
		}

		/// <summary> unmarshal a ub4 value from the wire.
		/// </summary>
		/// <returns> an unsigned 4 byte integer from net layer data stream.
		/// </returns>
		public virtual long unmarshalUWORD()
		{
			long unmarValue = unmarshalUB4();
			return unmarValue;
		}

		public virtual System.SByte[] unmarshalNBytes(int len)
		{
			sbyte[] buffer = new sbyte[len];

			try
			{
				while (true)
				{
					try
					{
						if (inStream.read(buffer) < 0)
							oracle.jdbc.dbaccess.DBError.throwSqlException(410, null);

						break;
					}
					catch (oracle.net.ns.BreakNetException ex)
					{
						this.net.sendReset();
					}
				}
			}
			catch (oracle.net.ns.NetException nne)
			{
				java.io.IOException ioe = new java.io.IOException(nne.getMessage());
				throw ioe;
			}

			return buffer;
		}

		public virtual int unmarshalNBytes(sbyte[] b, int offset, int numBytes)
		{
			int val = 0;
			// A single read may return fewer bytes than asked, so this loops until numBytes have
			// arrived.
			while (val < numBytes)
			{
				val = val + getNBytes(b, offset + val, numBytes - val);
			}
			return val;
		}

		public virtual int getNBytes(sbyte[] b, int offset, int numBytes)
		{
			int val = 0;
			try
			{
				while (true)
				{
					try
					{
						// There is only one read here, so the returned count may be less than
						// numBytes.
						if ((val = inStream.read(b, offset, numBytes)) < 0)
							oracle.jdbc.dbaccess.DBError.throwSqlException(410, null);

						break;
					}
					catch (oracle.net.ns.BreakNetException ex)
					{
						this.net.sendReset();
					}
				}
			}
			catch (oracle.net.ns.NetException nne)
			{
				java.io.IOException ioe = new java.io.IOException(nne.getMessage());
				throw ioe;
			}
			return val;
		}

		public virtual System.SByte[] getNBytes(int len)
		{
			sbyte[] rv = new sbyte[len];

			try
			{
				while (true)
				{
					try
					{
						if (inStream.read(rv) < 0)
							oracle.jdbc.dbaccess.DBError.throwSqlException(410, null);

						break;
					}
					catch (oracle.net.ns.BreakNetException ex)
					{
						this.net.sendReset();
					}
				}
			}
			catch (oracle.net.ns.NetException nne)
			{
				java.io.IOException ioe = new java.io.IOException(nne.getMessage());
				throw ioe;
			}

			return rv;
		}

		public virtual System.SByte[] unmarshalTEXT(int len)
		{
			int index = 0;
			sbyte[] bRv = new sbyte[len];

			try
			{
				// Reading one byte at a time stops right after a zero byte, so nothing past the
				// terminator is consumed.
				while (index < len)
				{
					try
					{
						if (inStream.read(bRv, index, 1) < 0)
							oracle.jdbc.dbaccess.DBError.throwSqlException(410, null);
					}
					catch (oracle.net.ns.BreakNetException ex)
					{
						this.net.sendReset();
						continue;
					}

					if (bRv[index++] == 0)
						break;
				}
			}
			catch (oracle.net.ns.NetException nne)
			{
				java.io.IOException ioe = new java.io.IOException(nne.getMessage());
				throw ioe;
			}

			sbyte[] truncatedValue;
			// The pre-decrement drops the last byte read, normally the zero terminator. Reading
			// 'a', 'b', 0 with len 5 leaves index 3 and returns the two bytes 'a', 'b'.
			if (bRv.Length == --index)
				/* don't need to move the bytes */
				truncatedValue = bRv;
			else
			{
				/* since the DACL holds null terminator as part of length, we need to truncate it off.*/
				truncatedValue = new sbyte[index];

				System.Array.Copy(bRv, 0, truncatedValue, 0, index);
			}
			return truncatedValue;
		}

		public virtual System.SByte[] unmarshalCHR(int len)
		{
			sbyte[] outvalue;

			if (types.isConvNeeded() == true)
			{
				outvalue = unmarshalCLR(len, retLen);
				/* have the retLen[0] for clamsize,
				but have to trim byte array to be just retLen */
				if (outvalue.Length != retLen[0])
				{
					// The CLR buffer is sized for the worst-case ratio, so it is cut to the bytes
					// actually received, for example from 30 down to 12.
					sbyte[] trimLenByte = new sbyte[retLen[0]];
					System.Array.Copy(outvalue, 0, trimLenByte, 0, retLen[0]);
					outvalue = trimLenByte;
				}
			}
			else
			{
				outvalue = getNBytes(len);
			}

			return outvalue;
		}

		/// <summary> unmarshals a character length representation into the
		/// byte_value array of the given item, which must have enough room to
		/// hold the incoming data.
		/// </summary>
		/// <param name="param">item whose preallocated byte_value array stores the data
		/// </param>
		/// <param name="retLen">receives the number of bytes stored
		/// </param>
		public virtual void  unmarshalCLR(TTCItem param, int[] retLen)
		{
			int len = 0;
			int writePos = 0;
			int saveNeededBytes = 0;
			int lastCall = -1;
			len = unmarshalUB1();

			if (len < 0)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(401, null);
			}

			// A zero length returns without setting retLen[0], so the caller's previous value
			// stands.
			if (len == 0)
			{
				return ;
			}
			else if (escapeSequenceNull(len))
			{
				retLen[0] = 0;
				return ;
			}

			if (len != TTCC_LNG)
			{
				writePos = unmarshalBuffer(param.byte_value, writePos, len);
			}
			else
			{
				lastCall = -1;
				// Chunks are read until a length byte of zero or less. Once data runs past the end
				// of param.byte_value, writePos stays -1 and further chunks go into ignored.
				do
				{
					if (lastCall != -1)
					{
						len = unmarshalUB1();
						if (len <= 0)
							break;
					}

					if (len == TTCC_LNG)
					{
						// The opening 0xFE is consumed here by case -1. A 0xFE right after it is
						// read as a 254-byte chunk. A later 0xFE is skipped as a marker only while
						// no earlier chunk length exceeded TTCC_MXL; otherwise it is a chunk
						// length too. Each break leaves only the switch, not the loop.
						switch (lastCall)
						{
							case - 1:
								lastCall = 1;
								continue;

							case 1:
								lastCall = 0;
								break;

							case 0:
								if (saveNeededBytes == 0)
								{
									lastCall = 0;
									continue;
								}
								lastCall = 0;
								break;
						}
					}

					if (writePos == -1)
					{
						unmarshalBuffer(ignored, 0, len);
					}
					else
					{
						writePos = unmarshalBuffer(param.byte_value, writePos, len);
					}
					lastCall = 0;
					if (len > TTCC_MXL)
					{
						saveNeededBytes = 1;
					}
				}
				while (true);
			}
			if (retLen != null)
			{
				if (writePos != -1)
				{
					retLen[0] = writePos;
				}
				else
				{
					retLen[0] = param.byte_value.Length;
				}
			}
		}

		public virtual sbyte[] unmarshalCLR(int len, int[] retLen)
		{
			int readlen = 0;
			int writePos = 0;

			readlen = unmarshalUB1();

			if (readlen < 0)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(401, null);
			}
			else if (readlen == 0)
			{
				retLen[0] = 0;
				return new sbyte[0];
			}

			// Capacity is len times conv.getNLSRATIO(); for example, len 10 with ratio 3 gives 30
			// bytes. A null escape returns this buffer zero-filled with retLen[0] set to 0.
			sbyte[] byte_value = new sbyte[len * conv.getNLSRATIO()];

			if (escapeSequenceNull(readlen))
			{
				retLen[0] = 0;
			}
			else
			{
				if (readlen != TTCC_LNG)
				{
					writePos = unmarshalBuffer(byte_value, writePos, readlen);
				}
				else
				{
					// The length can only be defined as something less
					// than TTCC_MXL bytes, or zero to signal the
					// end of the buffer.
					while ((readlen = unmarshalUB1()) > 0)
					{
						// When the server converts, a 0xFE length byte inside chunked data is
						// skipped as a marker rather than read as a 254-byte chunk.
						if (readlen != TTCC_LNG || !types.isServerConversion())
						{
							if (writePos == -1)
							{
								unmarshalBuffer(ignored, 0, readlen);
							}
							else
							{
								writePos = unmarshalBuffer(byte_value, writePos, readlen);
							}
						}
					}
				}
				if (retLen != null)
				{
					// A writePos of -1 means the data overflowed, so the full buffer length is
					// reported.
					if (writePos != -1)
					{
						retLen[0] = writePos;
					}
					else
					{
						retLen[0] = byte_value.Length;
					}
				}
			}
			return byte_value;
		}
		/*
		*  @return the next write position, or -1 if the data did not fit into byteBuffer
		*/

		private int unmarshalBuffer(sbyte[] byteBuffer, int writePos, int readlen)
		{

			// All readlen bytes are consumed either way, so the stream stays aligned. readlen
			// comes from one length byte, at most 255, so ignored (TTCC_ERR = 255 bytes) holds any
			// overflow. Example: a 10-byte buffer, writePos 8 and readlen 5 put 2 bytes in the
			// buffer and 3 in ignored, and return -1.
			if (byteBuffer.Length < writePos + readlen)
			{
				/* we can write part of the byte array in the byteBuffer passed in
				* then write the rest of it into ignored.  Still do all the reads
				* but only write parts of it into ignored on the buffer.
				*/
				unmarshalNBytes(byteBuffer, writePos, byteBuffer.Length - writePos);
				unmarshalNBytes(ignored, 0, writePos + readlen - byteBuffer.Length);
				writePos = -1;
			}
			else
			{
				unmarshalNBytes(byteBuffer, writePos, readlen);
				writePos = writePos + readlen;
			}
			return writePos;
		}

		public virtual sbyte[] unmarshalCLRforREFS()
		{
			int readlen = 0;
			int writePos = 0;
			sbyte[] readBuffer = null;
			// Chunks are collected first because the total size is known only at the end, and are
			// then copied into one array of writePos bytes.
			System.Collections.ArrayList rawBytes = new System.Collections.ArrayList(10);

			readlen = unmarshalUB1();

			if (readlen < 0)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(401, null);
			}
			else if (readlen == 0)
			{
				return null;
			}

			if (!escapeSequenceNull(readlen))
			{
				if (readlen != TTCC_LNG)
				{
					writePos = (short)writePos + readlen;
					readBuffer = new sbyte[readlen];
					unmarshalBuffer(readBuffer, 0, readlen);
					rawBytes.Add(readBuffer);
				}
				else
				{
					// The length can only be defined as something less
					// than TTCC_MXL bytes, or zero to signal the
					// end of the buffer.

					while ((readlen = unmarshalUB1()) > 0)
					{
						if (readlen != TTCC_LNG || !types.isServerConversion())
						{
							writePos = (short)(writePos + readlen);
							readBuffer = new sbyte[readlen];
							unmarshalBuffer(readBuffer, 0, readlen);
							rawBytes.Add(readBuffer);
						}
					}
				}
				sbyte[] finalBuffer = new sbyte[writePos];
				int finalLen = 0;
				while (rawBytes.Count > 0)
				{
					int elemLen = ((sbyte[])rawBytes[0]).Length;
					System.Array.Copy((Array)rawBytes[0], 0, finalBuffer, finalLen, elemLen);
					finalLen += elemLen;
					rawBytes.RemoveAt(0);
				}
				return finalBuffer;
			}
			else
			{
				return null;
			}
		}

		public virtual bool escapeSequenceNull(int readlen)
		{
			bool rv = false;

			// 0 and TTCC_ERR (0xFF) mark a null value, TTCC_ESC (0xFD) raises error 401, and
			// TTCC_LNG (0xFE) starts chunked data and is not null.
			switch (readlen)
			{
				case 0:
					rv = true;
					break;
				case TTCC_ESC:
					oracle.jdbc.dbaccess.DBError.throwSqlException(401, null);
					rv = true;
					break;
				case TTCC_ERR:
					rv = true;
					break;
				case TTCC_LNG:
					break;
				default:
					break;
			}

			return rv;
		}

		public virtual int processIndicator(bool isNull, int len)
		{
			// The indicator is read even when isNull is true, so the stream stays aligned. An
			// indicator of 0 on a non-null value means the full len.
			int i = unmarshalSB2();
			int ind = 0;

			if (!isNull)
			{
				if (i == 0)
				{
					ind = len;
				}
				else if (i == - 2 || i > 0)
				{
					ind = i;
				}
				else
				{
					// Other negative indicators are the 16-bit value read as signed, and adding
					// 0x10000 restores the unsigned length: -1 becomes 65535 and -3 becomes 65533.
					ind = 0x10000 + i;
				}
			}
			else
			{
				ind = 0;
			}

			return ind;
		}

		public virtual System.SByte[] unmarshalDALC()
		{
			long len = unmarshalUB4();
			// Lengths of 2^31 or more turn negative after the cast and are rejected with 401. A
			// zero length returns an empty array without reading CLR data.
			int longLen = (int)(len & 0xFFFFFFFFL);

			if (longLen < 0)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(401, null);
			}

			sbyte[] byte_value;

			if (longLen > 0)
			{
				byte_value = unmarshalCLR(longLen, retLen);

				if (byte_value == null)
				{
					oracle.jdbc.dbaccess.DBError.throwSqlException(401, null);
				}
			}
			else
			{
				byte_value = new sbyte[0];
			}

			return byte_value;
		}

		public virtual sbyte[] unmarshalDALC(int[] retLen)
		{
			long len = unmarshalUB4();
			int longLen = (int)(len & 0xFFFFFFFFL);

			if (longLen < 0)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(401, null);
			}

			sbyte[] byte_value;

			if (longLen > 0)
			{
				byte_value = unmarshalCLR(longLen, retLen);

				if (byte_value == null)
				{
					oracle.jdbc.dbaccess.DBError.throwSqlException(401, null);
				}
			}
			else
			{
				byte_value = new sbyte[0];
			}

			return byte_value;
		}

		/// <summary>
		/// Reads an integer in the form chosen by types.rep[offset], where offset 1 is a two-byte
		/// and offset 2 a four-byte value. In the variable form a length byte comes first. Its 0x80
		/// bit marks a negative value, and the low seven bits give the byte count, which may not
		/// exceed 2 or 4 or error 412 follows. Example: 82 01 00 gives -256, and a length byte 00
		/// gives 0 with nothing more read. Without the variable bit, a fixed 2 or 4 bytes are read.
		/// </summary>
		private long buffer2Value(sbyte offset)
		{
			int lengthValue = 0;
			long returnValue = 0;
			int minus = 0;

			// if we are passed in a variable length value, we start by determining the length depending
			// upon the number of bytes used to represent the value.
			if ((types.rep[offset] & 1) > 0)
			{
				try
				{
					while (true)
					{
						try
						{
							lengthValue = inStream.read();
							break;
						}
						catch (oracle.net.ns.BreakNetException ex)
						{
							this.net.sendReset();
						}
					}
				}
				catch (oracle.net.ns.NetException nne)
				{
					java.io.IOException ioe = new java.io.IOException(nne.getMessage());
					throw ioe;
				}
				// check for negative number
				if ((lengthValue & 0x80) > 0)
				{
					lengthValue &= (0xFF - 0x80);
					minus = 1;
				}

				if (lengthValue < 0)
				{
					oracle.jdbc.dbaccess.DBError.throwSqlException(410, null);
				}
				else if (lengthValue == 0)
				{
					return 0;
				}


				// make sure triplets and shorts aren't expressing larger value than their normal representation
				if (offset == 1 && lengthValue > 2 || (offset == 2 && lengthValue > 4))
				{
					oracle.jdbc.dbaccess.DBError.throwSqlException(412, null);
				}
			}
			else
			{
				// if we are not a variable, we must just check which type we were given and act upon that.
				if (offset == 1)
				{
					lengthValue = 2;
				}
				else if (offset == 2)
				{
					lengthValue = 4;
				}
			}
			sbyte[] tmpBuffer;
			switch (lengthValue)
			{
				case 1:
					tmpBuffer = tmpBuffer1;
					break;

				case 2:
					tmpBuffer = tmpBuffer2;
					break;

				case 3:
					tmpBuffer = tmpBuffer3;
					break;

				case 4:
					tmpBuffer = tmpBuffer4;
					break;

				default:
					tmpBuffer = new sbyte[lengthValue];
					break;
			}

			try
			{
				while (true)
				{
					try
					{
						if (inStream.read(tmpBuffer) < 0)
						{
							oracle.jdbc.dbaccess.DBError.throwSqlException(410, null);
						}
						break;
					}
					catch (oracle.net.ns.BreakNetException ex)
					{
						this.net.sendReset();
					}
				}
			}
			catch (oracle.net.ns.NetException nne)
			{
				java.io.IOException ioe = new java.io.IOException(nne.getMessage());
				throw ioe;
			}

			for (int i = 0; i < tmpBuffer.Length; ++i)
			{
				int val;

				if ((types.rep[offset] & 2) > 0)
				{
					val = tmpBuffer[tmpBuffer.Length - 1 - i] & 0xFF;
				}
				else
				{
					val = tmpBuffer[i] & 0xFF;
				}

				// Bytes are combined most significant first. With bit 2 set they are taken last to
				// first, so 01 02 gives 0x0201.
				returnValue = returnValue | (val << 8 * (tmpBuffer.Length - 1 - i));
			}

			if (minus != 0)
			{
				returnValue *= - 1;
			}

			return returnValue;
		}

		// This function is used for reading BIT_16 or BIT_32 offset values, where the
		// value was encapsulated in a byte array. Based on the offset
		// the length of the data it has to read from the ByteArrayInputStream is decided.
		// Then the buffer length is calculated .... and the appropriate value is returned.

		private long buffer2Value(sbyte offset, java.io.ByteArrayInputStream byteStrObj)
		{
			int lengthValue = 0;
			long returnValue = 0;
			int minus = 0;

			// Uses the same decoding as buffer2Value(offset), but reads from an in-memory array,
			// with a fresh buffer per call and no reset handling.
			if ((types.rep[offset] & 1) > 0)
			{
				lengthValue = byteStrObj.read();

				// check for negative number
				if ((lengthValue & 0x80) > 0)
				{
					lengthValue &= (0xFF - 0x80);
					minus = 1;
				}
				if (lengthValue < 0)
				{
					oracle.jdbc.dbaccess.DBError.throwSqlException(410, null);
				}
				else if (lengthValue == 0)
				{
					return 0;
				}

				// make sure triplets and shorts aren't expressing larger value than their normal representation
				if ((offset == 1 && lengthValue > 2) || (offset == 2 && lengthValue > 4))
				{
					oracle.jdbc.dbaccess.DBError.throwSqlException(412, null);
				}
			}
			else
			{
				// if we are not a variable, we must just check which type we were given and act upon that.
				if (offset == 1)
				{
					lengthValue = 2;
				}
				else if (offset == 2)
				{
					lengthValue = 4;
				}
			}
			sbyte[] tmpBuffer = new sbyte[lengthValue];
			if (byteStrObj.read(tmpBuffer, 0, lengthValue) < 0)
				oracle.jdbc.dbaccess.DBError.throwSqlException(410, null);

			for (int i = 0; i < tmpBuffer.Length; ++i)
			{
				int val;

				if ((types.rep[offset] & 2) > 0)
				{
					val = tmpBuffer[tmpBuffer.Length - 1 - i] & 0xFF;
				}
				else
				{
					val = tmpBuffer[i] & 0xFF;
				}

				returnValue = returnValue | (val << 8 * (tmpBuffer.Length - 1 - i));
			}

			if (minus != 0)
			{
				returnValue *= - 1;
			}

			return returnValue;
		}

		/// <summary>
		/// Bit 1 of rep[offset] selects the variable-length form with a length prefix, and bit 2
		/// selects reversed byte order.
		/// </summary>
		public TTCTypeRep types;
		public oracle.net.ns.Communication net;
		public TTCConversion conv;
		public sbyte proSvrVer;
		public java.io.InputStream inStream;
		public java.io.OutputStream outStream;

		/// <summary>
		/// Length bytes above TTCC_MXL are special: TTCC_LNG opens chunked data, and TTCC_ERR marks
		/// null and also sizes ignored.
		/// </summary>
		public const int TTCC_MXL = 0xFC;
		public const int TTCC_ESC = 0xFD;
		public const int TTCC_LNG = 0xFE;
		public const int TTCC_ERR = 0xFF;
		public const int TTCC_MXIN = 64;

		public readonly sbyte[] ignored;

		public const sbyte TTCLXMULTI = 1;
		public const sbyte TTCLXMCONV = 0x02;

		public readonly sbyte[] tmpBuffer1;
		public readonly sbyte[] tmpBuffer2;
		public readonly sbyte[] tmpBuffer3;
		public readonly sbyte[] tmpBuffer4;
		public readonly int[] retLen;
	}
}
