/*
 * Declares a typed writer for the attribute values of a structured SQL value, the counterpart of
 * SQLInput. Each method writes one value of one type, from primitives and strings to streams,
 * SQLData objects and the oracle.jdbc2 Ref, Blob, Clob, Struct and Array types. Every member may
 * throw SQLException.
 */
using System;
using java.awt;
using java.io;
using java.lang;
using java.lang.reflect;
using java.math;
using java.net;
using java.security;
using java.sql;
using java.util;
using java.util.zip;
namespace oracle.jdbc2
{
	
	[com.ms.vjsharp.cor.JavaInterface]
	public interface SQLOutput
	{
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  writeString(System.String param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  writeBoolean(bool param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  writeByte(sbyte param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  writeShort(short param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  writeInt(int param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  writeLong(long param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  writeFloat(float param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  writeDouble(double param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  writeBigDecimal(BigDecimal param0);
		
		/// <summary>
		/// The bytes are signed sbyte values, as in SQLInput.readBytes, so a byte above 127 is held
		/// as a negative number.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  writeBytes(sbyte[] param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  writeDate(java.sql.Date param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  writeTime(Time param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  writeTimestamp(Timestamp param0);
		
		/// <summary>
		/// The three stream writers take a Reader for character data and an InputStream for ASCII
		/// or binary data, matching the three stream reads of SQLInput.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  writeCharacterStream(Reader param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  writeAsciiStream(InputStream param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  writeBinaryStream(InputStream param0);
		
		/// <summary>
		/// writeObject takes an SQLData, whose own writeSQL takes an SQLOutput, while
		/// SQLInput.readObject returns a plain object.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  writeObject(oracle.jdbc2.SQLData param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  writeRef(oracle.jdbc2.Ref param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  writeBlob(oracle.jdbc2.Blob param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  writeClob(oracle.jdbc2.Clob param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  writeStruct(oracle.jdbc2.Struct param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void  writeArray(oracle.jdbc2.Array param0);
	}
}
