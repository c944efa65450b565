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
using oracle.net.nt;
namespace oracle.net.TNSAddress
{
	/// <summary>
	/// Builds the address-schema objects named by the constants below.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	public interface SchemaObjectFactoryInterface
	{
		/// <summary>
		/// Kinds 0 to 6, contiguous and distinct; create takes one of them. A new kind needs a new
		/// value and matching handling in every implementation of create.
		/// </summary>
		public const int ADDR = (0);
		public const int ADDR_LIST = (1);
		public const int DESC = (2);
		public const int DESC_LIST = (3);
		public const int ALIAS = (4);
		public const int SERVICE = (5);
		public const int DB_SERVICE = (6);
		
		/// <summary>
		/// Returns a SchemaObject and declares no exception.
		/// </summary>
		SchemaObject create(int param0);
	}
}
