using System;
using com.ms.lang;
using com.ms.rmi;
using com.ms.vjsharp.util.zip;
using java.applet;
using java.awt;
using java.awt.datatransfer;
using java.awt.dnd;
using java.awt.@event;
using java.awt.image;
using java.beans;
using java.io;
using java.lang;
using java.lang.reflect;
using java.math;
using java.net;
using java.rmi;
using java.rmi.registry;
using java.rmi.server;
using java.security;
using java.security.cert;
using java.security.spec;
using java.sql;
using java.text;
using java.util;
using java.util.jar;
using java.util.zip;
using javax.sound.midi;
using javax.sound.midi.spi;
using javax.sound.sampled;
using javax.sound.sampled.spi;
using javax.swing;
using javax.swing.border;
using javax.swing.colorchooser;
using javax.swing.@event;
using javax.swing.filechooser;
using javax.swing.plaf;
using javax.swing.plaf.basic;
using javax.swing.plaf.metal;
using javax.swing.plaf.multi;
using javax.swing.table;
using javax.swing.text;
using javax.swing.text.html;
using javax.swing.text.html.parser;
using javax.swing.text.rtf;
using javax.swing.tree;
using javax.swing.undo;
namespace oracle.net.ns
{
	
	/// <summary>
	/// Session-layer connection: connect with a string and Properties, break and reset signals, and
	/// the two streams.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	public interface Communication
	{
		
		/// <summary>
		/// connect, disconnect, sendBreak and sendReset may throw IOException or NetException; the
		/// stream getters declare only NetException.
		/// </summary>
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
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		java.io.InputStream getInputStream();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		java.io.OutputStream getOutputStream();
		
		/// <summary>
		/// Takes the session key as raw bytes.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;oracle/net/ns/NetException;oracle/net/ns" +
			"/NetException;")]
		void  setO3logSessionKey(sbyte[] param0);
	}
}
