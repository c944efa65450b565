/*
 * Describes a CLOB attribute. toDatum accepts only CLOB instances, and unpickle80rec delegates to
 * OracleTypeBLOB.lobUnpickle80rec with fixed_data_size. toObject wraps the resulting bytes in a
 * CLOB bound to the stored connection. The serialization methods write and read nothing, so m_conn
 * must be restored through setConnection before toObject builds a CLOB.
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
using OracleConnection = oracle.jdbc.driver.OracleConnection;

namespace oracle.jdbc.oracore
{
	[JavaInterfaces("1;java/io/Serializable;")]
	public class OracleTypeCLOB : OracleType, Serializable
	{
		[JavaFlags(24)]
		public const long serialVersionUID = 1122821330765834411L;

		/// <summary>
		/// Static, so one value is shared by every instance and passed to lobUnpickle80rec as its
		/// fixed data size.
		/// </summary>
		[JavaFlags(8)]
		// The initializer was lost; OracleTypeBLOB and OracleTypeBFILE, unpickled by the same
		// lobUnpickle80rec, both set 256.
		public static int fixed_data_size = 256;

		/// <summary>
		/// Not serialized; setConnection supplies it again.
		/// </summary>
		[NonSerialized]
		[JavaFlags(128)]
		public oracle.jdbc.@internal.OracleConnection m_conn;

		[JavaFlags(0)]
		public int form;

		[JavaFlags(4)]
		public OracleTypeCLOB()
		{
		}

		public OracleTypeCLOB(oracle.jdbc.@internal.OracleConnection connection)
		{
			m_conn = connection;
		}

		/// <summary>
		/// Null gives null, and a CLOB is passed through; any other object raises error 59.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Datum toDatum(object value, oracle.jdbc.@internal.OracleConnection connection)
		{
			CLOB result = null;
			if (value != null)
			{
				if (value is CLOB)
				{
					result = (CLOB)value;
				}
				else
				{
					DBError.throwSqlException(59, value);
				}
			}
			return result;
		}

		/// <summary>
		/// 2005 equals java.sql.Types.CLOB.
		/// </summary>
		public override int getTypeCode()
		{
			return 2005;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		public override object unpickle80rec(UnpickleContext context, int format, int type, Dictionary map)
		{
			return OracleTypeBLOB.lobUnpickle80rec(this, null_offset, lds_offset, context, format, type, fixed_data_size);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		public override object toObject(sbyte[] bytes, int type, Dictionary map)
		{
			if (bytes == null || bytes.Length == 0)
			{
				return null;
			}
			if (type == 1 || type == 2)
			{
				return new CLOB((OracleConnection)m_conn, bytes);
			}
			if (type == 3)
			{
				return bytes;
			}
			DBError.throwSqlException(59, bytes);
			return null;
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		private void writeObject(ObjectOutputStream stream)
		{
		}

		[JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
		private void readObject(ObjectInputStream stream)
		{
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void setConnection(oracle.jdbc.@internal.OracleConnection connection)
		{
			m_conn = connection;
		}

		/// <summary>
		/// True only when form has been set to 2.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool isNCHAR()
		{
			if (form != 2)
			{
				return false;
			}
			return true;
		}
	}
}
