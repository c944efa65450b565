/*
 * Descriptor for BLOB values, shaped like the BFILE one, and home of lobUnpickle80rec, the static
 * decoder both LOB descriptors use for the older pickled format. The decoder finds a LOB locator
 * in an UnpickleContext, using the type's table offsets or an indicator byte depending on format,
 * moves the context's offset to where the next value starts, and hands the bytes to the type's
 * toObject. toObject turns them into a BLOB on the held connection or returns them raw, depending
 * on style.
 */
using System;
using System.Collections.Generic;
using java.io;
using java.util;
using oracle.jdbc.@internal;
using oracle.sql;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.oracore
{
	[JavaInterfaces("1;java/io/Serializable;")]
	public class OracleTypeBLOB : OracleType, Serializable
	{
		[JavaFlags(24)]
		public new const long serialVersionUID = -2311211431562030662L;
		[JavaFlags(8)]
		public static int fixed_data_size;
		[NonSerialized]
		[JavaFlags(128)]
		public oracle.jdbc.@internal.OracleConnection m_conn;
		[JavaFlags(4)]
		public OracleTypeBLOB()
		{
		}

		public OracleTypeBLOB(oracle.jdbc.@internal.OracleConnection param0)
		{
			this.m_conn = param0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Datum toDatum(object param0, oracle.jdbc.@internal.OracleConnection param1)
		{
			BLOB bLOB = null;
			if (param0 != null)
			{
				if (param0 is BLOB)
				{
					bLOB = (BLOB)param0;
				}
				else
				{
					DBError.throwSqlException(59, param0);
				}
			}
			return bLOB;
		}

		public override int getTypeCode()
		{
			// Returns a constant, whatever setTypeCode stored in m_typeCode.
			return 2004;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		public override object unpickle80rec(UnpickleContext param0, int param1, int param2, Dictionary param3)
		{
			return OracleTypeBLOB.lobUnpickle80rec(this, this.null_offset, this.lds_offset, param0, param1, param2, OracleTypeBLOB.fixed_data_size);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(12)]
		public static object lobUnpickle80rec(OracleType param0, int param1, int param2, UnpickleContext param3, int param4, int param5, int param6)
		{
			switch (param4)
			{
			case 1:
				// Format 1 takes nullness from the indicator table at the type's null offset,
				// without moving the cursor.
				if (param3.m_nullIndicators[param1])
				{
					return null;
				}
				// The length-data table gives the value's offset relative to m_beginOffset, and
				// the cursor moves forward to it but never back. Example: begin 100, cursor 140,
				// table entry 60 moves the cursor to 160; an entry of 30 leaves it at 140.
				long num = param3.m_ldsOffsets[param2];
				if (num > (long)(param3.m_offset - param3.m_beginOffset))
				{
					param3.m_offset = param3.m_beginOffset + (int)num;
				}
				// The skip style passes 4 bytes and returns null.
				if (param5 == 9)
				{
					param3.m_offset += 4;
					return null;
				}
				param3.markAndSkip();
				sbyte[] array = param3.read_ptrBytes();
				// After read_ptrBytes the cursor is restored to the offset saved by markAndSkip.
				param3.m_offset = param3.m_markedOffset;
				return param0.toObject(array, param5, null);
			case 2:
			case 3:
			    {
                    // Format 2 reads an indicator byte whose low bit marks null, and then skips
                    // the pointer bytes; format 3 reads no indicator.
                    if (param4 == 2 && (param3.read_byte() & 1) == 1)
                    {
                        param3.skip_ptrBytes();
                        return null;
                    }
                    // l is the relative end of a fixed slot of param6 bytes starting at the
                    // current position, after any indicator byte: relative offset 20 with a slot
                    // of 256 gives 276.
                    long l = (long)(param3.m_offset - param3.m_beginOffset + param6);
                    if (param5 == 9)
                    {
                        if (l > (long)(param3.m_offset - param3.m_beginOffset))
                        {
                            param3.m_offset = param3.m_beginOffset + (int)l;
                        }
                        return null;
                    }
                    sbyte[] array2 = param3.read_ptrBytes();
                    // After the read, the cursor moves to the slot end only if it stopped short of
                    // it; a read that ends past the slot end stays where it ended.
                    if ((long)(param3.m_offset - param3.m_beginOffset) < l && l > (long)(param3.m_offset - param3.m_beginOffset))
                    {
                        param3.m_offset = param3.m_beginOffset + (int)l;
                    }
                    return param0.toObject(array2, param5, null);
			    }

			default:
                // Any other format raises error 1 with the message "format=" followed by the code,
                // such as "format=7".
                int num2 = 1;
                java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer("format=");
                DBError.throwSqlException(num2, stringBuffer.append(param4).ToString());
                return null;
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		public override object toObject(sbyte[] param0, int param1, Dictionary param2)
		{
			// Null or empty bytes mean a null value; styles 1 and 2 build a BLOB, style 3 returns
			// the bytes, and others raise error 59.
			if (param0 == null || param0.Length == 0)
			{
				return null;
			}
			switch (param1)
			{
			case 1:
			case 2:
			{
				BLOB bLOB = new BLOB(this.m_conn, param0);
				return bLOB;
			}
			case 3:
				return param0;
			default:
				DBError.throwSqlException(59, param0);
				return null;
			}
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		private void writeObject(ObjectOutputStream param0)
		{
		}

		[JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
		private void readObject(ObjectInputStream param0)
		{
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void setConnection(oracle.jdbc.@internal.OracleConnection param0)
		{
			// Must be called on a deserialized instance before toObject, since the connection is
			// not restored.
			this.m_conn = param0;
		}

		static OracleTypeBLOB()
		{
			// Slot size handed to lobUnpickle80rec for formats 2 and 3.
			OracleTypeBLOB.fixed_data_size = 256;
		}
	}
}
