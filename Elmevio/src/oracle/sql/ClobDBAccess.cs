/*
 * Declares the CLOB operations, matching BlobDBAccess but in chars: String or CLOB patterns,
 * char[] reads and writes, and readers and writers in addition to byte streams.
 */
using System;
using com.ms.vjsharp.cor;
using java.io;
using java.sql;

namespace oracle.sql
{
	/// <summary>
	/// Server access for CLOB locators; LobDBAccessImpl implements it over the connection's DBAccess.
	/// </summary>
	[JavaInterface]
	public interface ClobDBAccess
	{
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		long length(CLOB clob);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		long position(CLOB clob, String pattern, long start);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		long position(CLOB clob, CLOB pattern, long start);
		/// <summary>
		/// getChars and putChars move chars rather than bytes, with an explicit length at a long
		/// offset.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		int getChars(CLOB clob, long offset, int length, char[] buffer);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		int putChars(CLOB clob, long offset, char[] chars, int length);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		int getChunkSize(CLOB clob);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void trim(CLOB clob, long newLength);
		/// <summary>
		/// Compared with createTemporaryBlob, this adds a short form.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		CLOB createTemporaryClob(Connection connection, bool cache, int duration, short form);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void freeTemporary(CLOB clob);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		bool isTemporary(CLOB clob);
		/// <summary>
		/// Open state uses only the mode-taking open, with close and isOpen.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void open(CLOB clob, int mode);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void close(CLOB clob);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		bool isOpen(CLOB clob);
		/// <summary>
		/// There are four stream factories, each taking a chunk size and a position: a byte
		/// InputStream and OutputStream, a Reader and a Writer. There are no conversion variants as
		/// in BlobDBAccess.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		InputStream newInputStream(CLOB clob, int chunkSize, long position);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		OutputStream newOutputStream(CLOB clob, int chunkSize, long position);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		Reader newReader(CLOB clob, int chunkSize, long position);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		Writer newWriter(CLOB clob, int chunkSize, long position);
	}
}
