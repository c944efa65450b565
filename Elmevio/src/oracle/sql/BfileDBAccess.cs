/*
 * Declares the operations on a BFILE locator; every member lists SQLException as thrown through
 * JavaThrownExceptions.
 */
using System;
using com.ms.vjsharp.cor;
using java.io;
using java.sql;

namespace oracle.sql
{
	/// <summary>
	/// Server access for BFILE locators; LobDBAccessImpl implements it over the connection's DBAccess.
	/// </summary>
	[JavaInterface]
	public interface BfileDBAccess
	{
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		long length(BFILE bfile);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		int getBytes(BFILE bfile, long offset, int length, sbyte[] buffer);
		/// <summary>
		/// There are two position overloads: the pattern is either raw bytes or another BFILE, and
		/// both take a start.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		long position(BFILE bfile, sbyte[] pattern, long start);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		long position(BFILE bfile, BFILE pattern, long start);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		String getName(BFILE bfile);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		String getDirAlias(BFILE bfile);
		/// <summary>
		/// There are two open/close sets: openFile, isFileOpen and closeFile take no mode, while
		/// open, isOpen and close take an int mode.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void openFile(BFILE bfile);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		bool isFileOpen(BFILE bfile);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		bool fileExists(BFILE bfile);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void closeFile(BFILE bfile);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void open(BFILE bfile, int mode);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void close(BFILE bfile);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		bool isOpen(BFILE bfile);
		/// <summary>
		/// The streams are read-only: one chunked stream from a position, plus byte and character
		/// streams with a conversion code. There is no output stream or writer.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		InputStream newInputStream(BFILE bfile, int chunkSize, long position);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		InputStream newConversionInputStream(BFILE bfile, int conversion);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		Reader newConversionReader(BFILE bfile, int conversion);
	}
}
