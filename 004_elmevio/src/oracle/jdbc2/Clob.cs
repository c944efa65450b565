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
namespace oracle.jdbc2
{
	
	/// <summary>
	/// Read access to a character large object.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	public interface Clob
	{
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		long length();
		
		/// <summary>
		/// Takes a long start and an int length. A piece can begin anywhere in the value but holds
		/// at most 2147483647 characters.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		System.String getSubString(long param0, int param1);
		
		/// <summary>
		/// getCharacterStream yields characters through a Reader; getAsciiStream yields bytes
		/// through an InputStream.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		Reader getCharacterStream();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		InputStream getAsciiStream();
		
		/// <summary>
		/// Search by a string or by another Clob, both from a long start position.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		long position(System.String param0, long param1);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		long position(Clob param0, long param1);
	}
}
