/*
 * Describes a RAW attribute with a maximum byte length and converts values between Java objects,
 * RAW datums and pickled images. The length is read from the type descriptor after the base
 * fields, is enforced when pickling, and is the only serialized state. Unpickling supports three
 * layouts that differ in how null is signalled, and toObject turns the extracted bytes into a RAW
 * or leaves them as plain bytes.
 */
using System;
using oracle.jdbc.dbaccess;
using oracle.jdbc.@internal;
using oracle.sql;
namespace oracle.jdbc.oracore
{
	public class OracleTypeRAW : oracle.jdbc.oracore.OracleType, java.io.Serializable
	{
		public const long serialVersionUID = -6083664758336974576L;
		public int length;
		public OracleTypeRAW()
		{
		}
		public OracleTypeRAW(int format) : base(format)
		{
		}
		
		public override Datum toDatum(System.Object pyj, oracle.jdbc.@internal.OracleConnection conn)
		
		{
			// Existing RAW values pass through as the same instance. Other objects go through the
			// RAW constructor, and its SQLException is reported as error 59.
			RAW result = null;
			if (pyj != null)
			{
				try
				{
					if (((System.Object) pyj) is RAW)
					{
						result = (RAW) pyj;
					}
					else
					{
						result = (RAW) new RAW(pyj);
					}
				}
				catch (java.sql.SQLException)
				{
					DBError.throwSqlException(59, pyj);
				}
			}
			return result;
		}
		
		public override Datum[] toDatumArray(System.Object pyj, oracle.jdbc.@internal.OracleConnection conn, long offset, int maxLength)
		
		{
			Datum[] datumArray = null;
			if (pyj != null)
			{
				// char[][] must be tested before object[], because through array covariance it
				// would also match object[]. Each row becomes a string that toDatum converts.
				if (((System.Object) pyj) is char[][])
				{
					// char[][] array
					char[][] basicPyJavaArray = (char[][]) pyj;
					// Uses the 1-based offset rule: offset 2 and maxLength 3 on 5 rows gives
					// min(4, 3) = 3 and converts the rows at indexes 1 to 3.
					int length = (maxLength != - 1?(int)System.Math.Min(basicPyJavaArray.Length - offset + 1, maxLength):basicPyJavaArray.Length);
					datumArray = new Datum[length];
					for (int i = 0; i < length; i++)
					{
						System.String pyString = new System.String(basicPyJavaArray[(int) offset + i - 1]);
						datumArray[i] = (RAW) this.toDatum(pyString, conn);
					}
				}
				else if (((System.Object) pyj) is System.Object[])
				{
					datumArray = base.toDatumArray(pyj, conn, offset, maxLength);
				}
				else
				{
					DBError.throwSqlException(59, pyj);
				}
			}
			return datumArray;
		}
		public override int getTypeCode()
		{
			return -2;
		}
		public override void parseTDSrec(StreamInfo si)
		{
			base.parseTDSrec(si);
			// The maximum length is a short read after the fields that the base class parses.
			length = si.readShort();
		}
		public override System.Object unpickle80rec(UnpickleContext uctx, int format, int data_size, java.util.Dictionary map)
		
		{
			switch (format)
			{
				
				case 1: 
					int null_offset = this.null_offset;
					if (uctx.m_nullIndicators[null_offset])
					{
						return null;
					}
					long lds = uctx.m_ldsOffsets[this.lds_offset];
					// Jumps forward to the attribute's LDS offset only when the cursor has not yet
					// reached it.
					if (lds > uctx.m_offset - uctx.m_beginOffset)
					{
						uctx.m_offset = uctx.m_beginOffset + (int) lds;
					}

					// Under format 1, a data_size of 9 skips 4 bytes and returns null.
					if (data_size == 9)
					{
						uctx.m_offset += 4;
						return null;
					}
					// in case the value is not NULL
					uctx.markAndSkip();
					// After the bytes are read, m_offset is reset to the offset that markAndSkip
					// recorded, so the cursor ends there and not at the end of the bytes just
					// read.
					sbyte[] contents = uctx.read_lengthBytes();
					uctx.m_offset = uctx.m_markedOffset;
					return this.toObject(contents, data_size, map);
				
				case 2: 
					// Format 2 has a flag byte whose low bit marks null. A null, or a data_size of
					// 9, still skips its length-prefixed bytes so the next value starts in the
					// right place.
					if ((uctx.read_byte() & 1) == 1 || data_size == 9)
					{
						uctx.skip_lengthBytes();
						return null;
					}
					return this.toObject(uctx.read_lengthBytes(), data_size, map);
				
				case 3: 
					if (data_size == 9)
					{
						uctx.skip_lengthBytes();
						return null;
					}
					return this.toObject(uctx.read_lengthBytes(), data_size, map);

				default: 
					DBError.throwSqlException(1, "format=" + format);
					return null;
			}
		}
		
		public override int pickle81(PickleContext pktx, Datum datum)
		
		{
			// A value longer than the declared length is refused with error 72 before anything is
			// written.
			if (datum.getLength() > this.length)
			{
				DBError.throwSqlException(72, this);
			}
			// Returns the total number of bytes written, length prefix plus data.
			int damageSize = pktx.writeLength_pctx((int) datum.getLength());
			damageSize += pktx.write_data_pctx(datum.shareBytes());
			return damageSize;
		}
		public virtual int getLength()
		{
			return length;
		}
		
		public override System.Object toObject(sbyte[] bytes, int format, java.util.Dictionary map)
		
		{
			if (bytes == null || bytes.Length == 0)
			{
				return null;
			}
			// Formats 2 and 3 both return the bytes unchanged; only format 1 wraps them in a RAW.
			switch (format)
			{
				
				case 1: 
					return new RAW(bytes);
				
				case 2: 
					return bytes; // avoid converting RAW format
				
				case 3: 
					return bytes; // avoid converting RAW format

				default: 
					DBError.throwSqlException(59, bytes);
					return null;
			}
		}
		private void writeObject(java.io.ObjectOutputStream os)
		{
			// Only the maximum length is serialized; readObject reads it back as the same int.
			os.writeInt(length);
		}
		private void readObject(java.io.ObjectInputStream @is)
		{
			length = @is.readInt();
		}
	}
}
