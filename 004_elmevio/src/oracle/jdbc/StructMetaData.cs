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
namespace oracle.jdbc
{
	
	/// <summary>
	/// Adds per-attribute queries for a structured SQL type to the result-set metadata contract.
	/// The leading 1 in the JavaInterfaces string is the number of Java supertypes listed after it,
	/// so it must change if the base list does.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;oracle/jdbc/OracleResultSetMetaData;")]
	
	[com.ms.vjsharp.cor.JavaInterface]
	public interface StructMetaData : OracleResultSetMetaData
	{
		
		/// <summary>
		/// The int picks one attribute. Like every member here, this may throw
		/// java.sql.SQLException. C# does not check that, so callers must catch it themselves.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		System.String getAttributeJavaName(int param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		System.String getOracleColumnClassName(int param0);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool isInherited(int param0);
		
		/// <summary>
		/// Takes no index, so it describes the type as a whole rather than one attribute.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getLocalColumnCount();
	}
}
