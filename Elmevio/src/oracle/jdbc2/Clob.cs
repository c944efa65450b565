/*
 * Declares read access to a character large object: its length, a substring given by a long
 * position and an int length, character and ASCII streams, and a search from a position.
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
	public interface Clob
	{
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		long length();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		System.String getSubString(long param0, int param1);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		Reader getCharacterStream();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		InputStream getAsciiStream();
		
		/// <summary>
		/// The search pattern may be a string or another Clob, like the two position overloads of
		/// Blob.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		long position(System.String param0, long param1);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		long position(Clob param0, long param1);
	}
}
