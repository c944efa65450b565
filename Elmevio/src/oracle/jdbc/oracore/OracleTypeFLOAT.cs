/*
 * Describes a floating numeric attribute that hands conversion, array building and unpacking to
 * the static helpers of OracleTypeNUMBER, so its values behave as NUMBER values. Its own state is
 * the precision read from the type descriptor stream, plus the size and alignment cached on first
 * lookup. Only the precision is written and restored by its custom serialization.
 */
using System;
using com.ms.vjsharp.cor;
using oracle.jdbc;
using oracle.jdbc.dbaccess;
using oracle.jdbc.driver;
using oracle.jdbc.@internal;
using oracle.sql;
using java.io;
using java.math;
using java.util;

namespace oracle.jdbc.oracore
{
	[JavaInterfaces("1;java/io/Serializable;")]
	public class OracleTypeFLOAT : OracleType, Serializable
	{
		[JavaFlags(24)]
		public const long serialVersionUID = 4088841548269771109L;

		[JavaFlags(0)]
		public int m_precision;

		[JavaFlags(4)]
		public OracleTypeFLOAT()
		{
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Datum toDatum(object value, oracle.jdbc.@internal.OracleConnection connection)
		{
			// Conversion is shared with the NUMBER type, so the same inputs are accepted and the
			// same errors are raised.
			return OracleTypeNUMBER.toNUMBER(value, connection);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Datum[] toDatumArray(object value, oracle.jdbc.@internal.OracleConnection connection, long beginIndex, int count)
		{
			return OracleTypeNUMBER.toNUMBERArray(value, connection, beginIndex, count);
		}

		public override int getTypeCode()
		{
			// 6 is the java.sql.Types code for FLOAT, returned whatever precision was parsed.
			return 6;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void parseTDSrec(StreamInfo stream)
		{
			// The offsets of this attribute in the null-indicator and data tables are taken from
			// the stream, and both counters are then advanced so the next attribute gets the
			// following slots.
			null_offset = stream.null_offset;
			lds_offset = stream.lds_offset;
			stream.null_offset++;
			stream.lds_offset++;
			// The precision is one unsigned byte, so it ranges from 0 to 255.
			m_precision = stream.readUnsignedByte();
		}

		public override int getScale()
		{
			// -127 is returned as the scale for this floating type.
			return -127;
		}

		public override int getPrecision()
		{
			return m_precision;
		}

		public override int getSizeLDS(sbyte[] fdo)
		{
			if (size_for_lds == 0)
			{
				// The size and alignment come from entry 12 of the format descriptor, are looked
				// up on first use, and are then cached.
				size_for_lds = Util.FDO_get_size(fdo, 12);
				align_for_lds = Util.FDO_get_align(fdo, 12);
			}
			return size_for_lds;
		}

		public override int getAlignLDS(sbyte[] fdo)
		{
			// The lookup is repeated here so the alignment is valid even when asked for before the
			// size; if the descriptor gives a size of 0, the lookup runs again on every call.
			if (size_for_lds == 0)
			{
				size_for_lds = Util.FDO_get_size(fdo, 12);
				align_for_lds = Util.FDO_get_align(fdo, 12);
			}
			return align_for_lds;
		}

		[JavaFlags(4)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override object unpickle80rec(UnpickleContext context, int format, int type, Dictionary map)
		{
			// The helper takes the data offset before the null offset, the reverse of the field
			// order used elsewhere.
			return OracleTypeNUMBER.numericUnpickle80rec(lds_offset, null_offset, context, format, type, map);
		}

		[JavaFlags(12)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static object unpickle80_nativeArray(UnpickleContext context, long beginIndex, int count, int type, int format)
		{
			// Native array unpacking is forwarded unchanged, with beginIndex and count passed
			// through as given.
			return OracleTypeNUMBER.unpickle80_nativeArray(context, beginIndex, count, type, format);
		}

		[JavaFlags(12)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static object unpickle81_nativeArray(PickleContext context, long beginIndex, int count, int type)
		{
			return OracleTypeNUMBER.unpickle81_nativeArray(context, beginIndex, count, type);
		}

		[JavaFlags(4)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override object toObject(sbyte[] bytes, int type, Dictionary map)
		{
			return OracleTypeNUMBER.toNumericObject(bytes, type, map);
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		private void writeObject(ObjectOutputStream stream)
		{
			stream.writeInt(m_precision);
		}

		[JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
		private void readObject(ObjectInputStream stream)
		{
			// Must read exactly what writeObject writes, in the same order.
			m_precision = stream.readInt();
		}
	}
}
