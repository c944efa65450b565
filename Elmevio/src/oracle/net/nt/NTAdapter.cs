/*
 * Declares a transport adapter with connect, disconnect and getters for its input and output
 * streams. None of the members takes arguments, and each declares only IOException.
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
namespace oracle.net.nt
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface NTAdapter
	{
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		void  connect();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		void  disconnect();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		java.io.InputStream getInputStream();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		java.io.OutputStream getOutputStream();
	}
}
