/*
 * Descriptor for BFILE values: toDatum accepts only BFILE instances, toObject builds a BFILE on
 * the held connection from locator bytes or returns the bytes raw, and unpickle80rec reuses the
 * BLOB descriptor's shared LOB decoder with this class's fixed data size of 256. The connection is
 * not serialized, and this class's own writeObject and readObject write and read nothing, so a
 * deserialized instance holds a null connection until setConnection is called.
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
	public class OracleTypeBFILE : OracleType, Serializable
	{
		[JavaFlags(24)]
		public new const long serialVersionUID = -707073491109554687L;
		[NonSerialized]
		[JavaFlags(128)]
		public oracle.jdbc.@internal.OracleConnection m_conn;
		[JavaFlags(8)]
		public static int fixed_data_size;
		public OracleTypeBFILE()
		{
		}

		public OracleTypeBFILE(oracle.jdbc.@internal.OracleConnection param0)
		{
			this.m_conn = param0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Datum toDatum(object param0, oracle.jdbc.@internal.OracleConnection param1)
		{
			BFILE bFILE = null;
			// Null passes through as null; any other value that is not a BFILE raises error 59.
			if (param0 != null)
			{
				if (param0 is BFILE)
				{
					bFILE = (BFILE)param0;
				}
				else
				{
					DBError.throwSqlException(59, param0);
				}
			}
			return bFILE;
		}

		/// <summary>
		/// Returns a constant, whatever setTypeCode stored in m_typeCode.
		/// </summary>
		public override int getTypeCode()
		{
			return -13;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		public override object unpickle80rec(UnpickleContext param0, int param1, int param2, Dictionary param3)
		{
			return OracleTypeBLOB.lobUnpickle80rec(this, this.null_offset, this.lds_offset, param0, param1, param2, OracleTypeBFILE.fixed_data_size);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		public override object toObject(sbyte[] param0, int param1, Dictionary param2)
		{
			// Null or empty bytes mean a null value.
			if (param0 == null || param0.Length == 0)
			{
				return null;
			}
			// Styles 1 and 2 build a BFILE and style 3 returns the bytes; any other style raises
			// error 59, and the null return is reached only if that call returns.
			if (param1 == 1 || param1 == 2)
			{
				BFILE bFILE = new BFILE(this.m_conn, param0);
				return bFILE;
			}
			if (param1 == 3)
			{
				return param0;
			}
			DBError.throwSqlException(59, param0);
			return null;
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
			this.m_conn = param0;
		}

		static OracleTypeBFILE()
		{
			// Slot size handed to lobUnpickle80rec for formats 2 and 3.
			OracleTypeBFILE.fixed_data_size = 256;
		}
	}
}
