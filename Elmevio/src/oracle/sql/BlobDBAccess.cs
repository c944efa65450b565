/*
 * Declares the BLOB operations: length, search, byte reads and writes, chunk size, trimming,
 * temporary BLOBs, open state and streams. Each member lists SQLException through
 * JavaThrownExceptions.
 */
using System;
using com.ms.vjsharp.cor;
using java.io;
using java.sql;

namespace oracle.sql
{
	/// <summary>
	/// Server access for BLOB locators; LobDBAccessImpl implements it over the connection's DBAccess.
	/// </summary>
	[JavaInterface]
	public interface BlobDBAccess
	{
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		long length(BLOB blob);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		long position(BLOB blob, sbyte[] pattern, long start);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		long position(BLOB blob, BLOB pattern, long start);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		int getBytes(BLOB blob, long offset, int length, sbyte[] buffer);
		/// <summary>
		/// The write counterpart of getBytes: writes bytes with an explicit length at an offset and
		/// returns an int.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		int putBytes(BLOB blob, long offset, sbyte[] bytes, int length);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		int getChunkSize(BLOB blob);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void trim(BLOB blob, long newLength);
		/// <summary>
		/// Temporary BLOBs are created on a Connection with a cache flag and a duration, then freed
		/// or tested through freeTemporary and isTemporary.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		BLOB createTemporaryBlob(Connection connection, bool cache, int duration);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void freeTemporary(BLOB blob);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		bool isTemporary(BLOB blob);
		/// <summary>
		/// Unlike BfileDBAccess, there is only the mode-taking open, with close and isOpen.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void open(BLOB blob, int mode);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		void close(BLOB blob);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		bool isOpen(BLOB blob);
		/// <summary>
		/// The input and output streams both take a chunk size and a start position; the conversion
		/// variants take only a conversion code.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		InputStream newInputStream(BLOB blob, int chunkSize, long position);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		OutputStream newOutputStream(BLOB blob, int chunkSize, long position);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		InputStream newConversionInputStream(BLOB blob, int conversion);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		Reader newConversionReader(BLOB blob, int conversion);
	}
}
