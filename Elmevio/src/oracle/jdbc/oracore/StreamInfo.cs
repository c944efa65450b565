/*
 * Walks a type-descriptor byte array with a cursor, m_index, that starts at a given index.
 * offset() and skip_to work relative to that start, while absolute_offset gives the raw index.
 * Reads advance the cursor by the bytes they consume. Patches queue in m_patches in the order
 * added, and getNextPatch hands them out first in, first out; moveToPatchPos brings the cursor
 * forward to a patch's position. isJavaObject and isFinalType test the flag bits named by the two
 * constants.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.oracore
{
	public class StreamInfo
	{
		[JavaFlags(24)]
		public const int KOPT_NONE_FINAL_TYPE = 1;

		[JavaFlags(24)]
		public const int KOPT_JAVA_OBJECT = 2;

		[JavaFlags(0)]
		public int null_offset = 0;

		[JavaFlags(0)]
		public int lds_offset = 0;

		[JavaFlags(0)]
		public long fixed_data_size = 0L;

		/// <summary>
		/// Created on the first addPatch call, so null means no patch was ever queued.
		/// </summary>
		[JavaFlags(0)]
		public Vector m_patches = null;

		[JavaFlags(0)]
		public sbyte[] m_tds;

		[JavaFlags(0)]
		public int m_beginIndex;

		[JavaFlags(0)]
		public int m_index;

		[JavaFlags(0)]
		public StreamInfo(sbyte[] tdsBytes, long index)
		{
			m_tds = tdsBytes;
			m_beginIndex = (int)index;
			m_index = (int)index;
		}

		/// <summary>
		/// The TDS readers take its numbers big-endian; the descriptor's byte order is not given
		/// by any caller.
		/// </summary>
		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte readByte()
		{
			return m_tds[m_index++];
		}

		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual short readUnsignedByte()
		{
			// Masks to 0 through 255, so a byte of 0xFF reads as 255 rather than -1.
			return (short)(m_tds[m_index++] & 0xFF);
		}

		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual short readShort()
		{
			// A big-endian pair cast to short: bytes 0xFF, 0xFE give -2, and 0x01, 0x00 give 256.
			int value = (m_tds[m_index] & 0xFF) << 8 | (m_tds[m_index + 1] & 0xFF);
			m_index += 2;
			return (short)value;
		}

		/// <summary>
		/// Four bytes as an unsigned number.
		/// </summary>
		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long readLong()
		{
			// Each byte is widened to long before shifting, so a first byte of 0x80 gives
			// 2147483648 rather than a negative value.
			long value = (long)(m_tds[m_index] & 0xFF) << 24 | (long)(m_tds[m_index + 1] & 0xFF) << 16 | (long)(m_tds[m_index + 2] & 0xFF) << 8 | (long)(m_tds[m_index + 3] & 0xFF);
			m_index += 4;
			return value;
		}

		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void skipBytes(int number)
		{
			m_index += number;
		}

		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void addNormalPatch(long position, sbyte lenbytecnt, OracleType odt)
		{
			TDSPatch patch = new TDSPatch(0, odt, position, lenbytecnt);
			addPatch(patch);
		}

		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void addSimplePatch(long position, OracleType odt)
		{
			// Records no length byte count, unlike addNormalPatch.
			TDSPatch patch = new TDSPatch(1, odt, position, 0);
			addPatch(patch);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0)]
		public virtual void addPatch(TDSPatch p)
		{
			if (m_patches == null)
			{
				m_patches = new Vector(5);
			}
			m_patches.addElement(p);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0)]
		public virtual long moveToPatchPos(TDSPatch patch)
		{
			long num = patch.getPosition();
			// Positions are relative to m_beginIndex. With begin 10, index 14 and position 6, the
			// cursor jumps to 16. At an equal position nothing moves, and a cursor already past
			// the position raises error 47.
			if (m_index - m_beginIndex < num)
			{
				skip_to(num);
			}
			else if (m_index - m_beginIndex > num)
			{
				DBError.throwSqlException(47, "parseTDS");
			}
			return num;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0)]
		public virtual TDSPatch getNextPatch()
		{
			TDSPatch result = null;
			if (m_patches != null && m_patches.size() > 0)
			{
				// Removes and returns the oldest patch, or null when none is queued.
				result = (TDSPatch)m_patches.firstElement();
				m_patches.removeElementAt(0);
			}
			return result;
		}

		[JavaFlags(0)]
		public virtual void skip_to(long position)
		{
			// Relative to m_beginIndex and free to move backward, unlike PickleContext.skip_to.
			m_index = m_beginIndex + (int)position;
		}

		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long offset()
		{
			return m_index - m_beginIndex;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0)]
		public virtual long absolute_offset()
		{
			return m_index;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0)]
		public virtual sbyte[] tds()
		{
			return m_tds;
		}

		[JavaFlags(0)]
		public virtual bool isJavaObject(int typecode, sbyte flags)
		{
			// Needs a type code of 3 or more and the KOPT_JAVA_OBJECT bit: code 5 with flags 3
			// gives true.
			if (typecode < 3 || (flags & 2) == 0)
			{
				return false;
			}
			return true;
		}

		[JavaFlags(0)]
		public virtual bool isFinalType(int typecode, sbyte flags)
		{
			// Final means a code of 3 or more with the KOPT_NONE_FINAL_TYPE bit clear: code 5 with
			// flags 2 is final, while with flags 3 it is not.
			if (typecode < 3 || (flags & 1) != 0)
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
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// base.MemberwiseClone is shallow, so the copy shares m_tds and the m_patches queue
			// with the original.
			return base.MemberwiseClone();
		}
	}
}
