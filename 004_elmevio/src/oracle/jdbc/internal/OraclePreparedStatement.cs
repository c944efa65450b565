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
namespace oracle.jdbc.@internal
{
	
	/// <summary>
	/// Joins the public prepared-statement contract with the internal statement contract. The
	/// JavaInterfaces string starts with 2 because it lists two supertypes; keep that count and the
	/// C# base list in step. Bare OracleStatement here resolves to
	/// oracle.jdbc.internal.OracleStatement.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("2;oracle/jdbc/OraclePreparedStatement;oracle/jdb" +
		"c/internal/OracleStatement;")]
	[com.ms.vjsharp.cor.JavaInterface]
	public interface OraclePreparedStatement : oracle.jdbc.OraclePreparedStatement, OracleStatement
	{
		/// <summary>
		/// Declares no thrown exception.
		/// </summary>
		void  setCheckBindTypes(bool param0);
	}
}
