/*
 * Describes a DATE attribute. It converts Java values and arrays into DATE datums and decodes the
 * pickled date image into the 7-byte DATE form, after which toObject returns a DATE, a Timestamp
 * or raw bytes. The image keeps the year as a two-byte integer in the image's byte order.
 * unpickle80rec rebuilds the century and year bytes from it and adds 1 to each of the last three
 * bytes. LDS size and alignment are read once from the FDO and cached in the inherited fields.
 */
using System;
using com.ms.vjsharp.cor;
using oracle.jdbc;
using oracle.jdbc.dbaccess;
using oracle.jdbc.driver;
using oracle.jdbc.@internal;
using oracle.sql;
using java.io;
using java.util;

namespace oracle.jdbc.oracore
{
	[JavaInterfaces("1;java/io/Serializable;")]
	public class OracleTypeDATE : OracleType, Serializable
	{
		[JavaFlags(24)]
		public const long serialVersionUID = -5858803341118747965L;

		public OracleTypeDATE()
		{
		}

		public OracleTypeDATE(int typeCode)
			: base(typeCode)
		{
		}

		/// <summary>
		/// Existing DATE values pass through unchanged; other objects go to the DATE constructor,
		/// and any SQLException it throws is replaced by error 59.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Datum toDatum(object value, oracle.jdbc.@internal.OracleConnection connection)
		{
			DATE result = null;
			if (value != null)
			{
				try
				{
					if (value is DATE)
					{
						result = (DATE)value;
					}
					else
					{
						result = new DATE(value);
					}
				}
				catch (java.sql.SQLException)
				{
					DBError.throwSqlException(59, value);
				}
			}
			return result;
		}

		/// <summary>
		/// Elements of a char[][] become strings, each converted through toDatum, starting at the
		/// 1-based beginIndex; other object arrays go to the base class, and anything else raises
		/// error 59.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Datum[] toDatumArray(object value, oracle.jdbc.@internal.OracleConnection connection, long beginIndex, int count)
		{
			Datum[] result = null;
			if (value != null)
			{
				if (value is char[][])
				{
					char[][] strings = (char[][])value;
					// With count -1 the whole array length is used; otherwise, for example, length
					// 4, beginIndex 3 and count 5 give min(2, 5) = 2 datums.
					int size = (int)((count != -1) ? System.Math.Min(strings.Length - beginIndex + 1L, (long)count) : strings.Length);
					if (size <= -1)
					{
						throw new java.lang.NegativeArraySizeException();
					}
					result = new Datum[size];
					for (int index = 0; index < size; index++)
					{
						string text = com.ms.vjsharp.lang.StringImpl.createString(strings[(int)beginIndex + index - 1]);
						result[index] = toDatum(text, connection);
					}
				}
				else
				{
					if (value is object[])
					{
						return base.toDatumArray(value, connection, beginIndex, count);
					}
					DBError.throwSqlException(59, value);
				}
			}
			return result;
		}

		/// <summary>
		/// 91 equals java.sql.Types.DATE.
		/// </summary>
		public override int getTypeCode()
		{
			return 91;
		}

		/// <summary>
		/// Computes size and alignment together from FDO entry 11 on the first call; a size_for_lds
		/// of 0 marks both as not yet computed, so the two getters share one cache.
		/// </summary>
		public override int getSizeLDS(sbyte[] fdo)
		{
			if (size_for_lds == 0)
			{
				size_for_lds = Util.FDO_get_size(fdo, 11);
				align_for_lds = Util.FDO_get_align(fdo, 11);
			}
			return size_for_lds;
		}

		public override int getAlignLDS(sbyte[] fdo)
		{
			if (size_for_lds == 0)
			{
				size_for_lds = Util.FDO_get_size(fdo, 11);
				align_for_lds = Util.FDO_get_align(fdo, 11);
			}
			return align_for_lds;
		}

		[JavaFlags(4)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override object unpickle80rec(UnpickleContext context, int format, int type, Dictionary map)
		{
			switch (format)
			{
				case 1:
					if (context.m_nullIndicators[null_offset])
					{
						return null;
					}
					// Moves forward to the LDS offset only if it lies beyond the cursor, measured
					// from m_beginOffset.
					long offset = context.m_ldsOffsets[lds_offset];
					if (offset > context.m_offset - context.m_beginOffset)
					{
						context.m_offset = context.m_beginOffset + (int)offset;
					}
					break;
				case 2:
					// In format 2, a leading byte with its low bit set marks null, and the 8-byte
					// date slot is skipped.
					if ((context.read_byte() & 1) == 1)
					{
						context.m_offset += 8;
						return null;
					}
					break;
				case 3:
					break;
				default:
					DBError.throwSqlException(1, ("format=" + format));
					break;
			}
			if (type == 9)
			{
				context.m_offset += 8;
				return null;
			}
			// Seven bytes are read from the cursor, but the cursor then moves by 8, the full slot.
			sbyte[] image = context.m_image;
			int start = context.m_offset;
			sbyte[] bytes = new sbyte[7];
			int year;
			if (context.m_bigEndian)
			{
				// The year is rebuilt from two unsigned bytes in the image's byte order; for
				// example, big-endian 0x07 0xE8 gives 7 * 256 + 232 = 2024.
				year = (image[start] & 255) * 256 + (image[start + 1] & 255);
			}
			else
			{
				year = (image[start + 1] & 255) * 256 + (image[start] & 255);
			}
			if (year < 0)
			{
				bytes[0] = unchecked((sbyte)(100 - -year / 100));
				bytes[1] = unchecked((sbyte)(100 - -year % 100));
			}
			else
			{
				// Century and year bytes are stored excess-100, so year 2024 gives 20 + 100 = 120
				// and 24 + 100 = 124.
				bytes[0] = unchecked((sbyte)(year / 100 + 100));
				bytes[1] = unchecked((sbyte)(year % 100 + 100));
			}
			bytes[2] = image[start + 2];
			bytes[3] = image[start + 3];
			// Each of the last three image bytes gets 1 added; for example, an image value of 0
			// becomes 1 in the DATE form.
			bytes[4] = unchecked((sbyte)(image[start + 4] + 1));
			bytes[5] = unchecked((sbyte)(image[start + 5] + 1));
			bytes[6] = unchecked((sbyte)(image[start + 6] + 1));
			context.m_offset += 8;
			return toObject(bytes, type, map);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		public override object toObject(sbyte[] bytes, int type, Dictionary map)
		{
			if (bytes == null || bytes.Length == 0)
			{
				return null;
			}
			if (type == 1)
			{
				return new DATE(bytes);
			}
			if (type == 2)
			{
				return DATE.toTimestamp(bytes);
			}
			if (type == 3)
			{
				return bytes;
			}
			DBError.throwSqlException(59, bytes);
			return null;
		}

		/// <summary>
		/// This class declares no instance fields, so there is nothing to write.
		/// </summary>
		[JavaThrownExceptions("1;java/io/IOException;")]
		private void writeObject(ObjectOutputStream stream)
		{
		}

		[JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
		private void readObject(ObjectInputStream stream)
		{
		}
	}
}
