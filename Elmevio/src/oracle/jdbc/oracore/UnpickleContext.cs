/*
 * Reads a pickled byte image through a single cursor, m_offset, which starts at beginOffset and
 * moves forward with each read or skip. Positions stored inside the image are relative to
 * beginOffset, so skip_to, markAndSkip and offset add or subtract it to convert between relative
 * and absolute positions. mark, reset and both markAndSkip overloads share m_markedOffset, which
 * lets a caller jump to a pointed-to part of the image and later return. A second mark before
 * reset overwrites the first.
 */
namespace oracle.jdbc.oracore
{
	using System;

	public sealed partial class UnpickleContext
	{
		public System.SByte[] m_image;
		public System.Int32 m_offset;
		public System.Int32 m_beginOffset;
		public System.Int32 m_markedOffset;
		public java.util.Vector m_patches;
		public System.Int64[] m_ldsOffsets;
		public System.Boolean[] m_nullIndicators;
		public System.Boolean m_bigEndian;

		public UnpickleContext()
		{
		}

		public UnpickleContext(System.SByte[] image, System.Int32 beginOffset, System.Boolean[] nullIndicators, System.Int64[] ldsOffsets, System.Boolean bigEndian)
		{
			m_image = image;
			m_beginOffset = beginOffset;
			// Reading starts at the base, so offset() returns 0 until something is consumed.
			m_offset = beginOffset;
			m_bigEndian = bigEndian;
			m_nullIndicators = nullIndicators;
			m_patches = null;
			m_ldsOffsets = ldsOffsets;
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		/// <summary>
		/// The next byte, unsigned.
		/// </summary>
		public System.Int32 read_byte()
		{
			// Masking gives a value from 0 to 255, so a stored -1 reads as 255.
			return m_image[m_offset++] & 0xFF;
		}

		/// <summary>
		/// The next four bytes as an unsigned number, in the image's byte order.
		/// </summary>
		public System.Int64 read_long()
		{
			System.Int64 b0 = m_image[m_offset] & 0xFF;
			System.Int64 b1 = m_image[m_offset + 1] & 0xFF;
			System.Int64 b2 = m_image[m_offset + 2] & 0xFF;
			System.Int64 b3 = m_image[m_offset + 3] & 0xFF;
			m_offset += 4;
			if (m_bigEndian)
				return b0 << 24 | b1 << 16 | b2 << 8 | b3;
			// The four bytes 01 02 03 04 give 16909060 when big-endian and 67305985 otherwise. The
			// bytes are widened to Int64 first, so a high byte of 0x80 or more stays positive.
			return b3 << 24 | b2 << 16 | b1 << 8 | b0;
		}

		public System.SByte[] read_bytes(System.Int32 length)
		{
			System.SByte[] bytes = new System.SByte[length];
			java.lang.System.arraycopy(m_image, m_offset, bytes, 0, length);
			m_offset += length;
			return bytes;
		}

		/// <summary>
		/// A NUMBER in its fixed 22-byte field: a length byte, then that many bytes of the value.
		/// </summary>
		public System.SByte[] read_varNumBytes()
		{
			System.Int32 length = m_image[m_offset] & 0xFF;
			System.SByte[] bytes = new System.SByte[length];
			java.lang.System.arraycopy(m_image, m_offset + 1, bytes, 0, length);
			// The cursor moves past the whole field whatever the length byte says, so a 3-byte
			// value still advances 22.
			m_offset += 22;
			return bytes;
		}

		public System.SByte[] read_ptrBytes()
		{
			// The two-byte length is always read big-endian, whatever m_bigEndian says. The 2
			// counts the length bytes themselves, which stay in the result, so 00 05 copies and
			// skips 7 bytes.
			System.Int32 length = (m_image[m_offset] & 0xFF) * 256 + (m_image[m_offset + 1] & 0xFF) + 2;
			System.SByte[] bytes = new System.SByte[length];

			java.lang.System.arraycopy(m_image, m_offset, bytes, 0, bytes.Length);
			m_offset += bytes.Length;
			return bytes;
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public void  skip_ptrBytes()
		{
			// This must advance exactly as read_ptrBytes does, so both use the same length
			// arithmetic.
			m_offset += (m_image[m_offset] & 0xFF) * 256 + (m_image[m_offset + 1] & 0xFF) + 2;
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public System.SByte[] read_lengthBytes()
		{
			System.Int64 length = read_long();

			// read_long has already moved the cursor past the 4-byte length, which is read in the
			// image's byte order.
			return read_bytes((System.Int32) length);
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public void  skip_lengthBytes()
		{
			System.Int64 length = read_long();

			m_offset = (System.Int32) (m_offset + length);
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public void  skip_to(System.Int64 position)
		{
			// The cursor only moves forward. With beginOffset 10 and m_offset 30 (relative 20),
			// skip_to(16) does nothing and skip_to(24) sets m_offset to 34.
			if (position > m_offset - m_beginOffset)
			{
				m_offset = m_beginOffset + (System.Int32) position;
			}
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public void  skip_to(System.Int32 position)
		{
			if (position > m_offset - m_beginOffset)
			{
				m_offset = m_beginOffset + position;
			}
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public void  mark()
		{
			m_markedOffset = m_offset;
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public void  reset()
		{
			m_offset = m_markedOffset;
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public void  markAndSkip()
		{
			// The saved position is just past the 4-byte pointer, so reset resumes after the
			// pointer rather than rereading it.
			m_markedOffset = m_offset + 4;
			m_offset = m_beginOffset + (System.Int32) read_long();
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public void  markAndSkip(System.Int64 position)
		{
			m_markedOffset = m_offset;
			m_offset = m_beginOffset + (System.Int32) position;
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public void  skip_bytes(System.Int32 count)
		{
			// A negative count is ignored, so the cursor never moves backward here.
			if (count >= 0)
			{
				m_offset += count;
			}
		}

		public System.Boolean is_null(System.Int32 index)
		{
			return m_nullIndicators[index];
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public System.Int32 absolute_offset()
		{
			return m_offset;
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public System.Int32 offset()
		{
			return m_offset - m_beginOffset;
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public System.SByte[] image()
		{
			return m_image;
		}
	}
}
