/*
 * Declares read access to a binary large object: its length, a stream of its bytes, and a search
 * for a pattern from a long start position.
 */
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
	public interface Blob
	{
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		long length();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		InputStream getBinaryStream();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		long position(sbyte[] param0, long param1);
		
		/// <summary>
		/// The search pattern may be a byte array or another Blob.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		long position(Blob param0, long param1);
	}
}
