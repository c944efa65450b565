/*
 * Builds and reads pickled byte images of values. Writing goes into a PickleOutputStream that
 * initStream_pctx must create first. Header methods emit a flag byte, the KOPI20_VERSION byte and
 * a length; data, null markers and lengths follow, and patchImageLen_pctx fills in a length once
 * the real size is known. Reading walks m_image from m_offset, and each read or skip moves
 * m_offset past what it consumed. A length is one byte when it is at most KOPI20_LN_MAXV, else the
 * KOPI20_LN_5BLN marker followed by four big-endian bytes.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using java.util;
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.oracore
{
	public sealed partial class PickleContext
	{
		/// <summary>
		/// Write target for the header, length and data writers. It stays null until
		/// initStream_pctx runs, and once it is set offset() reports its position instead of
		/// m_offset.
		/// </summary>
		private PickleOutputStream stream_pctx;

		/// <summary>
		/// Image read by the read and skip methods, with m_offset as the cursor into it.
		/// </summary>
		[JavaFlags(0)]
		public sbyte[] m_image;

		[JavaFlags(0)]
		public int m_offset;

		/// <summary>
		/// Five-byte scratch buffer for a marker and four length bytes. to5bLengthBytes_pctx
		/// returns this same array, so its contents hold only until the next writer call.
		/// </summary>
		private sbyte[] lenbuf_pctx;

		[JavaFlags(8)]
		// Value lost; no caller determines it.
		public static short KOPI20_LN_ELNL;

		[JavaFlags(8)]
		// Value lost; no caller determines it.
		public static short KOPI20_LN_5BLN;

		[JavaFlags(8)]
		// Value lost; no caller determines it.
		public static short KOPI20_LN_ATMN;

		[JavaFlags(8)]
		// Value lost; no caller determines it.
		public static short KOPI20_LN_IEMN;

		[JavaFlags(8)]
		// Value lost; no caller determines it.
		public static short KOPI20_LN_MAXV;

		[JavaFlags(8)]
		// Value lost; no caller determines it.
		public static short KOPI20_IF_IS81;

		[JavaFlags(8)]
		// Value lost; no caller determines it.
		public static short KOPI20_IF_CMSB;

		[JavaFlags(8)]
		// Value lost; no caller determines it.
		public static short KOPI20_IF_CLSB;

		[JavaFlags(8)]
		// Value lost; no caller determines it.
		public static short KOPI20_IF_DEGN;

		[JavaFlags(8)]
		// Value lost; no caller determines it.
		public static short KOPI20_IF_COLL;

		[JavaFlags(8)]
		// Value lost; no caller determines it.
		public static short KOPI20_IF_NOPS;

		[JavaFlags(8)]
		// Value lost; no caller determines it.
		public static short KOPI20_IF_ANY;

		[JavaFlags(8)]
		// Value lost; no caller determines it.
		public static short KOPI20_IF_NONL;

		[JavaFlags(8)]
		// Value lost; no caller determines it.
		public static short KOPI20_CF_CMSB;

		[JavaFlags(8)]
		// Value lost; no caller determines it.
		public static short KOPI20_CF_CLSB;

		[JavaFlags(8)]
		// Value lost; no caller determines it.
		public static short KOPI20_CF_INDX;

		[JavaFlags(8)]
		// Value lost; no caller determines it.
		public static short KOPI20_CF_NOLN;

		[JavaFlags(8)]
		// Value lost; no caller determines it.
		public static short KOPI20_VERSION;

		[JavaFlags(24)]
		public const sbyte KOPUP_INLINE_COLL = 1;

		[JavaFlags(24)]
		public const sbyte KOPUP_TYPEINFO_NONE = 0;

		[JavaFlags(24)]
		public const sbyte KOPUP_TYPEINFO_TOID = 4;

		[JavaFlags(24)]
		public const sbyte KOPUP_TYPEINFO_TOBJN = 8;

		[JavaFlags(24)]
		public const sbyte KOPUP_TYPEINFO_TDS = 12;

		[JavaFlags(24)]
		public const sbyte KOPUP_VSN_PRESENT = 16;

		/// <summary>
		/// Sets up only the scratch buffer and leaves m_image null, so this form suits writing
		/// after initStream_pctx.
		/// </summary>
		public PickleContext()
		{
			lenbuf_pctx = new sbyte[5];
		}

		public PickleContext(sbyte[] _image)
		{
			lenbuf_pctx = new sbyte[5];
			m_image = _image;
			m_offset = 0;
		}

		public PickleContext(sbyte[] _image, long _offset)
		{
			lenbuf_pctx = new sbyte[5];
			m_image = _image;
			// The offset is narrowed to int, so a long beyond int range wraps.
			m_offset = (int)_offset;
		}

		/// <summary>
		/// Starts a fresh output stream with the given initial capacity; any earlier stream and its
		/// bytes are dropped from this context.
		/// </summary>
		public void initStream_pctx(int capacity)
		{
			PickleOutputStream streamParm = new PickleOutputStream(capacity);
			this.stream_pctx = streamParm;
		}

		public void initStream_pctx()
		{
			PickleOutputStream streamParm = new PickleOutputStream();
			this.stream_pctx = streamParm;
		}

		/// <summary>
		/// Mirrors the branch in writeLength_pctx(int): a length up to KOPI20_LN_MAXV takes one
		/// byte, anything larger takes the five-byte form.
		/// </summary>
		public int lenbytes_pctx(int length)
		{
			if (length <= KOPI20_LN_MAXV)
			{
				return 1;
			}
			return 5;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public int writeEltNull_pctx()
		{
			// Writes just the KOPI20_LN_ELNL marker where a length byte would go; the returned 1
			// is the byte count added to the image.
			stream_pctx.write((int)KOPI20_LN_ELNL);
			return 1;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public int writeAtomicNull_pctx()
		{
			stream_pctx.write((int)KOPI20_LN_ATMN);
			return 1;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public int writeIEmbNull_pctx(sbyte imageflags)
		{
			// Two bytes: the KOPI20_LN_IEMN marker, then the caller's imageflags.
			lenbuf_pctx[0] = (sbyte)KOPI20_LN_IEMN;
			lenbuf_pctx[1] = imageflags;
			stream_pctx.write(lenbuf_pctx, 0, 2);
			return 2;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public int writeLength_pctx(int length)
		{
			// Short form: the length itself is the single byte.
			if (length <= KOPI20_LN_MAXV)
			{
				stream_pctx.write((int)(sbyte)length);
				return 1;
			}
			// Long form: the marker, then the length big-endian. For 300, when it exceeds
			// KOPI20_LN_MAXV, the bytes after the marker are 0, 0, 1, 44. Each mask clears the
			// byte just stored.
			lenbuf_pctx[0] = (sbyte)KOPI20_LN_5BLN;
			lenbuf_pctx[1] = (sbyte)(length >> 24);
			length &= 0xFFFFFF;
			lenbuf_pctx[2] = (sbyte)(length >> 16);
			length &= 0xFFFF;
			lenbuf_pctx[3] = (sbyte)(length >> 8);
			length &= 0xFF;
			lenbuf_pctx[4] = (sbyte)length;
			// OutputStream.write(byte[]) declares IOException, which DBError rethrows as a
			// SQLException.
			try
			{
				((OutputStream)stream_pctx).write(lenbuf_pctx);
			}
			catch (IOException _exception)
			{
				DBError.throwSqlException(_exception);
			}
			return 5;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public int writeLength_pctx(int length, bool assumepseudo)
		{
			if (!assumepseudo)
			{
				return writeLength_pctx(length);
			}
			// Pseudo lengths count their own length bytes. A length of 10, when below
			// KOPI20_LN_MAXV, is written as 11.
			if (length <= KOPI20_LN_MAXV - 1)
			{
				stream_pctx.write((sbyte)length + 1);
				return 1;
			}
			// In the long form the five marker and length bytes are added, so 300 is stored as
			// 305; readLength_pctx(true) subtracts them again.
			length = 5 + length;
			lenbuf_pctx[0] = (sbyte)KOPI20_LN_5BLN;
			lenbuf_pctx[1] = (sbyte)(length >> 24);
			length &= 0xFFFFFF;
			lenbuf_pctx[2] = (sbyte)(length >> 16);
			length &= 0xFFFF;
			lenbuf_pctx[3] = (sbyte)(length >> 8);
			length &= 0xFF;
			lenbuf_pctx[4] = (sbyte)length;
			try
			{
				((OutputStream)stream_pctx).write(lenbuf_pctx);
			}
			catch (IOException _exception)
			{
				DBError.throwSqlException(_exception);
			}
			return 5;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public sbyte[] to5bLengthBytes_pctx(int length)
		{
			lenbuf_pctx[0] = (sbyte)KOPI20_LN_5BLN;
			lenbuf_pctx[1] = (sbyte)(length >> 24);
			length &= 0xFFFFFF;
			lenbuf_pctx[2] = (sbyte)(length >> 16);
			length &= 0xFFFF;
			lenbuf_pctx[3] = (sbyte)(length >> 8);
			length &= 0xFF;
			lenbuf_pctx[4] = (sbyte)length;
			return lenbuf_pctx;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public int write_data_pctx(sbyte value)
		{
			stream_pctx.write((int)value);
			return 1;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public int write_data_pctx(sbyte[] data)
		{
			try
			{
				((OutputStream)stream_pctx).write(data);
			}
			catch (IOException _exception)
			{
				DBError.throwSqlException(_exception);
			}
			return data.Length;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public void patchImageLen_pctx(int offsetPos, int actlen)
		{
			// overwrite replaces five bytes at offsetPos, so the length there must have been
			// written in five-byte form, as the KOPI20_LN_MAXV + 1 placeholders in the header
			// writers ensure. offsetPos is a stream position, such as offset() returned just
			// before that length was written.
			sbyte[] lenbytes = to5bLengthBytes_pctx(actlen);
			stream_pctx.overwrite(offsetPos, lenbytes, 0, lenbytes.Length);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public int writeImageHeader_pctx(bool isatomicnull)
		{
			// KOPI20_LN_MAXV + 1 is a placeholder length, just large enough to force the five-byte
			// form that patchImageLen_pctx can later overwrite.
			return writeImageHeader_pctx(KOPI20_LN_MAXV + 1, isatomicnull);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public int writeOpaqueImageHeader_pctx(int len)
		{
			// Two header bytes plus the pseudo length of len + 2; the return value counts every
			// byte written.
			int imgLen = 2;
			lenbuf_pctx[0] = (sbyte)(KOPI20_IF_IS81 | KOPI20_IF_NOPS | KOPI20_IF_NONL);
			lenbuf_pctx[1] = (sbyte)KOPI20_VERSION;
			stream_pctx.write(lenbuf_pctx, 0, 2);
			imgLen += writeLength_pctx(len + 2, true);
			return imgLen;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public int writeImageHeader_pctx(int len, bool isatomicnull)
		{
			// imgLen starts at 2 for the flag and version bytes. A non-null image gets
			// KOPI20_IF_NOPS, so hasPrefix_pctx reports false for it, while an atomic-null header
			// leaves that bit clear.
			int imgLen = 2;
			if (isatomicnull)
			{
				lenbuf_pctx[0] = (sbyte)KOPI20_IF_IS81;
			}
			else
			{
				lenbuf_pctx[0] = (sbyte)(KOPI20_IF_IS81 | KOPI20_IF_NOPS);
			}
			lenbuf_pctx[1] = (sbyte)KOPI20_VERSION;
			stream_pctx.write(lenbuf_pctx, 0, 2);
			imgLen += writeLength_pctx(len);
			return imgLen;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public int writeCollImageHeader_pctx(int len)
		{
			// The single int is the element count, and the image length is the five-byte
			// placeholder for later patching.
			return writeCollImageHeader_pctx(KOPI20_LN_MAXV + 1, len);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public int writeCollImageHeader_pctx(int len, int count)
		{
			// imgLen starts at 5 for the flag and version bytes, the two bytes of 1 and the single
			// zero byte; the two lengths add their own bytes. With the placeholder length and a
			// count of 3 at or below KOPI20_LN_MAXV, the total is 5 + 5 + 1 = 11.
			int imgLen = 5;
			lenbuf_pctx[0] = (sbyte)(KOPI20_IF_IS81 | KOPI20_IF_COLL);
			lenbuf_pctx[1] = (sbyte)KOPI20_VERSION;
			stream_pctx.write(lenbuf_pctx, 0, 2);
			imgLen += writeLength_pctx(len);
			// lenbuf_pctx can be reused here because the stream has already copied the image
			// length into its own buffer.
			lenbuf_pctx[0] = 1;
			lenbuf_pctx[1] = 1;
			stream_pctx.write(lenbuf_pctx, 0, 2);
			lenbuf_pctx[0] = 0;
			stream_pctx.write(lenbuf_pctx, 0, 1);
			imgLen += writeLength_pctx(count);
			return imgLen;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public int writeCollImageHeader_pctx(sbyte[] oid)
		{
			return writeCollImageHeader_pctx(KOPI20_LN_MAXV + 1, oid);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public int writeCollImageHeader_pctx(int len, sbyte[] oid)
		{
			// imgLen starts with the flag and version bytes, the zero byte and the oid bytes. The
			// second length, oid.Length + 1, covers the zero byte plus the oid. A 16-byte oid with
			// the placeholder length gives 19 + 5 + 1 = 25 bytes when 17 is at most
			// KOPI20_LN_MAXV.
			int objnumlen = oid.Length;
			int imgLen = 3 + objnumlen;
			lenbuf_pctx[0] = (sbyte)(KOPI20_IF_IS81 | KOPI20_IF_DEGN);
			lenbuf_pctx[1] = (sbyte)KOPI20_VERSION;
			stream_pctx.write(lenbuf_pctx, 0, 2);
			imgLen += writeLength_pctx(len);
			imgLen += writeLength_pctx(objnumlen + 1);
			lenbuf_pctx[0] = 0;
			stream_pctx.write(lenbuf_pctx, 0, 1);
			stream_pctx.write(oid, 0, objnumlen);
			return imgLen;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public sbyte[] stream2bytes_pctx()
		{
			// Returns a copy of everything written so far; the stream keeps its bytes and can
			// still be written to.
			return stream_pctx.toByteArray();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public int readLength_pctx()
		{
			// The first byte is read unsigned; at most KOPI20_LN_MAXV it is the length, and one
			// byte is consumed.
			int length = m_image[m_offset] & 0xFF;
			if (length > KOPI20_LN_MAXV)
			{
				if (length == KOPI20_LN_ELNL)
				{
					// An element-null marker where a length is required is an error, not a zero
					// length.
					DBError.throwSqlException(1, "Invalid null flag read");
				}
				// Otherwise the next four bytes are a big-endian length and five bytes are
				// consumed: a marker followed by 0, 0, 1, 44 yields 300.
				length = (((m_image[m_offset + 1] & 0xFF) * 256 + (m_image[m_offset + 2] & 0xFF)) * 256 + (m_image[m_offset + 3] & 0xFF)) * 256 + (m_image[m_offset + 4] & 0xFF);
				m_offset += 5;
			}
			else
			{
				m_offset++;
			}
			return length;
		}

		/// <summary>
		/// The next byte.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public sbyte readByte_pctx()
		{
			return m_image[m_offset++];
		}

		/// <summary>
		/// The rest of a length whose first byte the caller has read: that byte itself, or, for
		/// the 5-byte form, the four big-endian bytes after it (as skipRestOfLength_pctx skips).
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public int readRestOfLength_pctx(sbyte firstByte)
		{
			if ((firstByte & 0xFF) > KOPI20_LN_MAXV)
			{
				if ((firstByte & 0xFF) == KOPI20_LN_5BLN)
				{
					int length = (((m_image[m_offset] & 0xFF) * 256 + (m_image[m_offset + 1] & 0xFF)) * 256 + (m_image[m_offset + 2] & 0xFF)) * 256 + (m_image[m_offset + 3] & 0xFF);
					m_offset += 4;
					return length;
				}
				// Only KOPI20_LN_5BLN is accepted above KOPI20_LN_MAXV; any other such byte
				// throws.
				DBError.throwSqlException(1, "Invalid first length byte");
			}
			// A short length is the first byte itself, and m_offset does not move since the caller
			// already consumed that byte.
			return firstByte & 0xFF;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public void skipLength_pctx()
		{
			// Same test as readLength_pctx, but it steps past the length without decoding it and
			// without the element-null check.
			int length = m_image[m_offset] & 0xFF;
			if (length > KOPI20_LN_MAXV)
			{
				m_offset += 5;
			}
			else
			{
				m_offset++;
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public void skipRestOfLength_pctx(sbyte firstByte)
		{
			// A short first byte needs no further skip, KOPI20_LN_5BLN skips four bytes, and
			// anything else above KOPI20_LN_MAXV throws.
			if ((firstByte & 0xFF) > KOPI20_LN_MAXV)
			{
				if ((firstByte & 0xFF) == KOPI20_LN_5BLN)
				{
					m_offset += 4;
					return;
				}
				DBError.throwSqlException(1, "Invalid first length byte");
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public int readLength_pctx(bool assumepseudo)
		{
			// Inverse of writeLength_pctx(int, bool): with assumepseudo the stored value loses the
			// bytes of its own encoding, 1 in short form or 5 in long form. A stored 11 reads as
			// 10 and 305 as 300.
			int length = m_image[m_offset] & 0xFF;
			if (length > KOPI20_LN_MAXV)
			{
				length = (((m_image[m_offset + 1] & 0xFF) * 256 + (m_image[m_offset + 2] & 0xFF)) * 256 + (m_image[m_offset + 3] & 0xFF)) * 256 + (m_image[m_offset + 4] & 0xFF);
				if (assumepseudo)
				{
					length = -5 + length;
				}
				m_offset += 5;
			}
			else
			{
				if (assumepseudo)
				{
					length = -1 + length;
				}
				m_offset++;
			}
			return length;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public sbyte[] readPrefixSegment_pctx()
		{
			int length = readLength_pctx();
			// The four-byte form is summed in int, so a first length byte of 128 or more wraps to
			// a negative value; that case throws NegativeArraySizeException instead of allocating.
			if (length < 0)
			{
				throw new NegativeArraySizeException();
			}
			sbyte[] newimage = new sbyte[length];
			// Copies exactly length bytes from the cursor and steps past them, so the next read
			// starts after the segment.
			java.lang.System.arraycopy(m_image, m_offset, newimage, 0, newimage.Length);
			m_offset += newimage.Length;
			return newimage;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public sbyte[] readDataValue_pctx()
		{
			int length = m_image[m_offset] & 0xFF;
			// An element-null marker yields null and consumes only that one byte. Otherwise the
			// length decodes like readLength_pctx, without its element-null error.
			if (length == KOPI20_LN_ELNL)
			{
				m_offset++;
				return null;
			}
			if (length > KOPI20_LN_MAXV)
			{
				length = (((m_image[m_offset + 1] & 0xFF) * 256 + (m_image[m_offset + 2] & 0xFF)) * 256 + (m_image[m_offset + 3] & 0xFF)) * 256 + (m_image[m_offset + 4] & 0xFF);
				m_offset += 5;
			}
			else
			{
				m_offset++;
			}
			int len = length;
			if (length < 0)
			{
				throw new NegativeArraySizeException();
			}
			sbyte[] newimage = new sbyte[len];
			java.lang.System.arraycopy(m_image, m_offset, newimage, 0, newimage.Length);
			m_offset += newimage.Length;
			return newimage;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public sbyte[] readBytes_pctx(int size)
		{
			// Copies size bytes from the cursor with no length prefix; readDataValue_pctx(int)
			// does the same.
			int len = size;
			if (size < 0)
			{
				throw new NegativeArraySizeException();
			}
			sbyte[] newimage = new sbyte[len];
			java.lang.System.arraycopy(m_image, m_offset, newimage, 0, size);
			m_offset += size;
			return newimage;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public sbyte[] read1byteDataValue_pctx()
		{
			if ((m_image[m_offset] & 0xFF) == KOPI20_LN_ELNL)
			{
				return null;
			}
			// The first byte is taken as the whole length, never the five-byte form. Data is
			// copied from the byte after it, and both are consumed.
			int length = m_image[m_offset] & 0xFF;
			if (length < 0)
			{
				throw new NegativeArraySizeException();
			}
			sbyte[] newimage = new sbyte[length];
			java.lang.System.arraycopy(m_image, m_offset + 1, newimage, 0, newimage.Length);
			m_offset += newimage.Length + 1;
			return newimage;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public sbyte[] readDataValue_pctx(sbyte firstByte)
		{
			// Continues after a first byte the caller already consumed, so the data follows the
			// rest of the length.
			int len = readRestOfLength_pctx(firstByte);
			if (len < 0)
			{
				throw new NegativeArraySizeException();
			}
			sbyte[] newimage = new sbyte[len];
			java.lang.System.arraycopy(m_image, m_offset, newimage, 0, newimage.Length);
			m_offset += newimage.Length;
			return newimage;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public sbyte[] readDataValue_pctx(int size)
		{
			int len = size;
			if (size < 0)
			{
				throw new NegativeArraySizeException();
			}
			sbyte[] newimage = new sbyte[len];
			java.lang.System.arraycopy(m_image, m_offset, newimage, 0, size);
			m_offset += size;
			return newimage;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public void skipDataValue_pctx()
		{
			// A null element is a lone marker byte; otherwise the length is read and that many
			// data bytes are skipped.
			if ((m_image[m_offset] & 0xFF) == KOPI20_LN_ELNL)
			{
				m_offset++;
				return;
			}
			int len = readLength_pctx();
			if (len > 0)
			{
				m_offset += len;
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public void skipDataValue_pctx(sbyte firstByte)
		{
			int len = readRestOfLength_pctx(firstByte);
			if (len > 0)
			{
				m_offset += len;
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public void skip_bytes(int noOfBytes)
		{
			// Zero and negative counts are ignored, so the cursor never moves back.
			if (noOfBytes > 0)
			{
				m_offset += noOfBytes;
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public int offset()
		{
			// While writing, the position is the stream's byte count; otherwise it is the read
			// cursor. absolute_offset gives the read cursor in both cases.
			if (stream_pctx != null)
			{
				return stream_pctx.offset();
			}
			return m_offset;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public int absolute_offset()
		{
			return m_offset;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public void skip_to(long position)
		{
			// Only moves forward, and position is an index into m_image, not relative to where
			// reading began.
			if (position > m_offset)
			{
				m_offset = (int)position;
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public sbyte[] image()
		{
			return m_image;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static bool is81format_pctx(sbyte flags)
		{
			// Each flag test masks the unsigned flag byte with one KOPI20_IF bit. hasPrefix_pctx
			// inverts its test and is true when KOPI20_IF_NOPS is clear.
			if ((flags & 0xFF & KOPI20_IF_IS81) == 0)
			{
				return false;
			}
			return true;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static bool isCollectionImage_pctx(sbyte flags)
		{
			if ((flags & 0xFF & KOPI20_IF_COLL) == 0)
			{
				return false;
			}
			return true;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static bool isDegenerateImage_pctx(sbyte flags)
		{
			if ((flags & 0xFF & KOPI20_IF_DEGN) == 0)
			{
				return false;
			}
			return true;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static bool hasPrefix_pctx(sbyte flags)
		{
			if ((flags & 0xFF & KOPI20_IF_NOPS) != 0)
			{
				return false;
			}
			return true;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static bool isAtomicNull_pctx(sbyte lengthByte)
		{
			// The length-byte tests compare the whole unsigned byte with one marker rather than
			// testing a bit.
			if ((lengthByte & 0xFF) != KOPI20_LN_ATMN)
			{
				return false;
			}
			return true;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static bool isImmEmbNull_pctx(sbyte lengthByte)
		{
			if ((lengthByte & 0xFF) != KOPI20_LN_IEMN)
			{
				return false;
			}
			return true;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static bool isElementNull_pctx(sbyte lengthByte)
		{
			if ((lengthByte & 0xFF) != KOPI20_LN_ELNL)
			{
				return false;
			}
			return true;
		}

		[JavaFlags(4227072)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// base.MemberwiseClone is shallow, so the copy shares m_image, lenbuf_pctx and
			// stream_pctx with the original, and writes through either affect both.
			return base.MemberwiseClone();
		}
	}
}
