/*
 * Declares a network session: connect takes a string and Properties, disconnect ends the session,
 * sendBreak and sendReset send control requests, and the two stream getters give the data
 * channels.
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
namespace oracle.net.ns
{
	
	[com.ms.vjsharp.cor.JavaInterface]
	public interface Communication
	{
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetExc" +
			"eption;")]
		void  connect(System.String param0, java.util.Properties param1);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetExc" +
			"eption;")]
		void  disconnect();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetExc" +
			"eption;")]
		void  sendBreak();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetExc" +
			"eption;")]
		void  sendReset();
		
		/// <summary>
		/// The stream getters declare only NetException, while connect, disconnect, sendBreak and
		/// sendReset also declare IOException.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		java.io.InputStream getInputStream();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		java.io.OutputStream getOutputStream();
		
		/// <summary>
		/// setO3logSessionKey takes the session key as raw sbyte bytes and declares NetException.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;oracle/net/ns/NetException;oracle/net/ns" +
			"/NetException;")]
		void  setO3logSessionKey(sbyte[] param0);
	}
}
