/*
 * Describes an interval column type. A type byte and two precisions are read in the same
 * three-byte order from either a type descriptor stream or a Java serialization stream, and they
 * drive the reported type code, precision and scale. Conversion to Java objects handles year-month
 * images only, and conversion to a Datum accepts only INTERVALYM values. Unpickling in either
 * pickle format is refused with an error.
 */
using System;
using oracle.jdbc.dbaccess;
using oracle.jdbc.@internal;
using oracle.sql;
namespace oracle.jdbc.oracore
{
	public class OracleTypeINTERVAL : oracle.jdbc.oracore.OracleType, java.io.Serializable
	{
		public const long serialVersionUID = 1394800182554224957L;
		/// <summary>
		/// The two LDI constants are the type byte values that getTypeCode recognises; the SIZE
		/// constants are byte lengths of year-month and day-second images.
		/// </summary>
		public readonly int LDIINTYEARMONTH = 7;
		public readonly int LDIINTDAYSECOND = 10;
		public readonly int SIZE_INTERVAL_YM = 5;
		public readonly int SIZE_INTERVAL_DS = 11;
		public sbyte type;
		public int fsprec;
		public int lfprec;
		public OracleTypeINTERVAL() : base()
		{
		}
		public OracleTypeINTERVAL(oracle.jdbc.@internal.OracleConnection m)
		{
		}
		/// <summary>
		/// Only type bytes 7 and 10 get their own codes; every other value falls to the last code.
		/// </summary>
		public override int getTypeCode()
		{
			if (type == LDIINTYEARMONTH)
			{
				return -103;
			}
			else if (type == LDIINTDAYSECOND)
			{
				return -104;
			}
			else
			{
				return 1111;
			}
		}
		public override void parseTDSrec(oracle.jdbc.oracore.StreamInfo si)
		{
			// Reads type, leading-field precision and fractional-second precision in that order;
			// readObject and writeObject use the same order, so all three must change together.
			type = (sbyte)si.readByte();
			lfprec = (int)si.readByte();
			fsprec = (int)si.readByte();
		}
		public override int getScale()
		{
			return fsprec;
		}
		public override int getPrecision()
		{
			return lfprec;
		}
		public virtual void readObject(java.io.ObjectInputStream @is)
		{
			type = (sbyte)@is.readByte();
			lfprec = (int)@is.readByte();
			fsprec = (int)@is.readByte();
		}
		private void writeObject(java.io.ObjectOutputStream os)
		{
			os.writeByte(type);
			os.writeByte(lfprec);
			os.writeByte(fsprec);
		}
		public override System.Object toObject(sbyte[] bytes, int format, java.util.Dictionary map)
		
		{
			// Null and empty images give null before the format is checked.
			if (bytes == null || bytes.Length == 0)
			{
				return null;
			}
			switch (format)
			{
                case 1:  
					// Formats 1 and 2 act only on a 5-byte year-month image; any other length
					// breaks out of the switch and returns null.
					if (bytes.Length == SIZE_INTERVAL_YM)
					{
						INTERVALYM data = new INTERVALYM(bytes);
						return data;
					}
					break;
				case 2:
					if (bytes.Length == SIZE_INTERVAL_YM)
					{
						return oracle.sql.INTERVALYM.toString(bytes);
					}
					break;
				case 3:  
					return bytes;

				default: 
					DBError.throwSqlException(59, null);
					break;
			}
			return null;
		}
		public override Datum toDatum(System.Object o, oracle.jdbc.@internal.OracleConnection conn)
		
		{
			// Null input gives null. An INTERVALYM is returned as the same instance, and anything
			// else reports error 59.
			if (o != null)
			{
				if (((System.Object) o) is INTERVALYM)
				{
					return ((INTERVALYM) o);
				}
				else
				{
					DBError.throwSqlException(59, o);
				}
			}
			return null;
		}
		public override System.Object unpickle80rec(UnpickleContext uctx, int format, int data_size, java.util.Dictionary map)
		
		{
			// Both pickle formats are refused for intervals by reporting error 90 through DBError.
			DBError.throwSqlException(90, null);
			return null;
		}
		public virtual System.Object unpickle81rec(UnpickleContext uctx, int format, int data_size, java.util.Dictionary map)
		
		{
			DBError.throwSqlException(90, null);
			return null;
		}
	}
}
