/*
 * Handles its type as a database NUMBER. Each conversion is forwarded to a static helper on
 * OracleTypeNUMBER: to one Datum, to a Datum array, and from pickled or TDS bytes. The class keeps
 * none of its own conversion logic.
 */
using System;
using com.ms.vjsharp.cor;
using java.io;
using java.util;
using oracle.jdbc.@internal;
using oracle.sql;

namespace oracle.jdbc.oracore
{
	[JavaInterfaces("1;java/io/Serializable;")]
	public class OracleTypeSINT32 : OracleType, Serializable
	{
		[JavaFlags(24)]
		public const long serialVersionUID = -5465988397261455848L;

		[JavaFlags(4)]
		public OracleTypeSINT32()
		{
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Datum toDatum(object obj, oracle.jdbc.@internal.OracleConnection connection)
		{
			return OracleTypeNUMBER.toNUMBER(obj, connection);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Datum[] toDatumArray(object obj, oracle.jdbc.@internal.OracleConnection connection, long offset, int arraySize)
		{
			return OracleTypeNUMBER.toNUMBERArray(obj, connection, offset, arraySize);
		}

		public override int getTypeCode()
		{
			// A code below 3, as here, makes StreamInfo.isJavaObject and isFinalType return false
			// whatever the flags.
			return 2;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		public override object unpickle80rec(UnpickleContext context, int len_offset, int null_offset, Dictionary hashmap)
		{
			// this.lds_offset and this.null_offset are the type's inherited offsets. They are
			// passed ahead of the parameter of the same name, which shadows that field inside this
			// method.
			return OracleTypeNUMBER.numericUnpickle80rec(this.lds_offset, this.null_offset, context, len_offset, null_offset, hashmap);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		public override object toObject(sbyte[] tds, int index, Dictionary hashmap)
		{
			return OracleTypeNUMBER.toNumericObject(tds, index, hashmap);
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		private void writeObject(ObjectOutputStream os)
		{
		}

		[JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
		private void readObject(ObjectInputStream input)
		{
		}
	}
}
