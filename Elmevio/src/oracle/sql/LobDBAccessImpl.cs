/*
 * Routes operations on binary (BLOB), character (CLOB) and external-file (BFILE) LOB values to the
 * DBAccess object taken from one connection when the instance is built. Each operation forwards
 * the LOB handle to m_dbaccess, some after checking offsets, lengths and buffers. The calls that
 * take a connection pass one taken from the LOB itself, along with a fixed integer per LOB kind:
 * 2004 for BLOB, 2005 for CLOB and -13 for BFILE. The operations are synchronized on the instance,
 * so callers sharing one LobDBAccessImpl run them one at a time. The stream, reader and writer
 * factories at the end are not synchronized and only build wrapper objects around a LOB.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.sql;
using oracle.jdbc.dbaccess;
using oracle.jdbc.driver;

namespace oracle.sql
{
	
	/// <summary>
	/// Implements the three per-type access interfaces in one class, so BLOB, CLOB and BFILE
	/// callers can share a single instance and its lock.
	/// </summary>
	[JavaInterfaces("3;oracle/sql/BlobDBAccess;oracle/sql/ClobDBAccess;oracle/sql/BfileDBAccess;")]
	public class LobDBAccessImpl : System.Object, BlobDBAccess, ClobDBAccess, BfileDBAccess
	{
		/// <summary>
		/// Connection handed to the constructor; it is kept next to the access object taken from
		/// it.
		/// </summary>
		[JavaFlags(0)]
		public OracleConnection m_conn;
		/// <summary>
		/// Read from the connection's db_access once, in the constructor; every delegated call goes
		/// through this field, so a later change to db_access on the connection is not seen here.
		/// </summary>
		[JavaFlags(0)]
		public oracle.jdbc.dbaccess.DBAccess m_dbaccess;
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public LobDBAccessImpl(OracleConnection connection)
		{
			// A null connection is reported through DBError.throwSqlException with code 68 before
			// either field is assigned.
			if (connection == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(68, "connection is null");
			}
			m_conn = connection;
			m_dbaccess = connection.db_access;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long length(BLOB blob)
		{
			// Returns the length exactly as lobLength reports it, with no argument checks; the
			// same holds for the CLOB and BFILE overloads.
			return m_dbaccess.lobLength(blob);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long position(BLOB blob, sbyte[] pattern, long start)
		{
			// Offsets are 1-based here: a start of 0 or below is rejected with code 68 before any
			// search runs.
			if (start<(long) (1))
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(68, "position()");
			}
			long result = -(1);
			// A null or empty byte pattern returns -1 without asking the database.
			if (pattern != null && pattern.Length != 0)
			{
				long found = m_dbaccess.hasPattern(blob, pattern, start);
				// hasPattern signals no match with 0, which is turned into -1; a match reported at
				// offset 7 is returned as 7 unchanged.
				result = found != 0L?found:(-(1));
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long position(BLOB blob, BLOB pattern, long start)
		{
			if (start<(long) (1))
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(68, "position()");
			}
			long result = -(1);
			// Only null is filtered here; a pattern LOB of any length, empty included, is passed
			// on to isSubLob.
			if (pattern != null)
			{
				long found = m_dbaccess.isSubLob(blob, pattern, start);
				result = found != 0L?found:(-(1));
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getBytes(BLOB blob, long offset, int length, sbyte[] buffer)
		{
			// Rejects a negative length, an offset below 1 or a null buffer; offset 0 with length
			// 10 throws, while offset 1 with length 0 passes.
			if (length<0 || offset<(long) (1) || buffer == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(68, "getBytes()");
			}
			int read = 0;
			// A zero length skips the round trip and returns 0 bytes read.
			if (length != 0)
			{
				// The long count from lobRead is narrowed to int, which matches the int length
				// that was requested.
				read = (int)m_dbaccess.lobRead(blob, offset, length, buffer);
			}
			return read;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int putBytes(BLOB blob, long offset, sbyte[] bytes, int length)
		{
			// Only the offset is checked up front; the data arguments below are treated as nothing
			// to write rather than as errors.
			if (offset<(long) (1))
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(68, "putBytes()");
			}
			int written = 0;
			// A null or empty array or a length of 0 or less returns 0 without writing; length -5,
			// for example, yields 0 rather than an exception.
			if (bytes == null || bytes.Length == 0 || length <= 0)
			{
				written = 0;
			}
			else
			{
				// The whole array and the count go to lobWrite together, and the written count
				// comes back narrowed to int.
				written = (int)m_dbaccess.lobWrite(blob, offset, bytes, length);
			}
			return written;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getChunkSize(BLOB blob)
		{
			return (int)m_dbaccess.getLobChunkSize(blob);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void trim(BLOB blob, long newLength)
		{
			// Takes the connection from the LOB itself rather than from m_conn and passes 2004,
			// the value every BLOB method here uses.
			m_dbaccess.trimLob((Connection) blob.getConnection(), blob, 2004, newLength);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual BLOB createTemporaryBlob(Connection connection, bool cache, int duration)
		{
			// createTemporaryLob serves both LOB kinds and is told which one by 2004, so its
			// result is cast back to BLOB.
			return (BLOB) m_dbaccess.createTemporaryLob(connection, cache, duration, 2004);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void freeTemporary(BLOB blob)
		{
			m_dbaccess.freeTemporaryLob((Connection) blob.getConnection(), blob, 2004);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isTemporary(BLOB blob)
		{
			return m_dbaccess.isTemporaryLob((Connection) blob.getConnection(), blob, 2004);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void open(BLOB blob, int mode)
		{
			// The mode is passed through unchanged; no range check is made here.
			m_dbaccess.openLob((Connection) blob.getConnection(), blob, mode, 2004);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void close(BLOB blob)
		{
			m_dbaccess.closeLob((Connection) blob.getConnection(), blob, 2004);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isOpen(BLOB blob)
		{
			return m_dbaccess.isLobOpen((Connection) blob.getConnection(), blob, 2004);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long length(CLOB clob)
		{
			return m_dbaccess.lobLength(clob);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long position(CLOB clob, String pattern, long start)
		{
			if (start<(long) (1))
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(68, "position()");
			}
			long result = -(1);
			// A null or empty string gives -1; otherwise the string is copied to a char array so
			// that the char-array hasPattern overload does the search.
			if (pattern != null && StringImpl.length(pattern) != 0)
			{
				long found = m_dbaccess.hasPattern(clob, StringImpl.toCharArray(pattern), start);
				// As in the byte search, a found value of 0 means no match and becomes -1.
				result = found != 0L?found:(-(1));
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long position(CLOB clob, CLOB pattern, long start)
		{
			if (start<(long) (1))
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(68, "position");
			}
			long result = -(1);
			if (pattern != null)
			{
				long found = m_dbaccess.isSubLob(clob, pattern, start);
				result = found != 0L?found:(-(1));
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getChars(CLOB clob, long offset, int length, char[] buffer)
		{
			// Same rules as the BLOB read: the length must be 0 or more, the offset at least 1 and
			// the buffer non-null, or code 68 is raised.
			if (length<0 || offset<(long) (1) || buffer == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(68, "getChars()");
			}
			int read = 0;
			if (length != 0)
			{
				read = (int)m_dbaccess.lobRead(clob, offset, length, buffer);
			}
			return read;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int putChars(CLOB clob, long offset, char[] chars, int length)
		{
			if (offset<(long) (1))
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(68, "putChars()");
			}
			int written = 0;
			// A null array or a length of 0 or less returns 0 without calling lobWrite.
			if (chars == null || chars.Length < 0 || length <= 0)
			{
				written = 0;
			}
			else
			{
				written = (int)m_dbaccess.lobWrite(clob, offset, chars, length);
			}
			return written;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getChunkSize(CLOB clob)
		{
			return (int)m_dbaccess.getLobChunkSize(clob);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void trim(CLOB clob, long newLength)
		{
			// The CLOB versions pass 2005 wherever the BLOB versions pass 2004; otherwise the
			// delegation is the same.
			m_dbaccess.trimLob((Connection) clob.getConnection(), clob, 2005, newLength);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual CLOB createTemporaryClob(Connection connection, bool cache, int duration, short form)
		{
			// Unlike the BLOB version, this also forwards form to createTemporaryLob after the
			// type value.
			return (CLOB) m_dbaccess.createTemporaryLob(connection, cache, duration, 2005, form);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void freeTemporary(CLOB clob)
		{
			m_dbaccess.freeTemporaryLob((Connection) clob.getConnection(), clob, 2005);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isTemporary(CLOB clob)
		{
			return m_dbaccess.isTemporaryLob((Connection) clob.getConnection(), clob, 2005);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void open(CLOB clob, int mode)
		{
			m_dbaccess.openLob((Connection) clob.getConnection(), clob, mode, 2005);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void close(CLOB clob)
		{
			m_dbaccess.closeLob((Connection) clob.getConnection(), clob, 2005);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isOpen(CLOB clob)
		{
			return m_dbaccess.isLobOpen((Connection) clob.getConnection(), clob, 2005);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long length(BFILE bfile)
		{
			return m_dbaccess.lobLength(bfile);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getBytes(BFILE bfile, long offset, int length, sbyte[] buffer)
		{
			// Same checks as the BLOB read, in a different order; this type has no write, trim or
			// temporary-LOB methods.
			if (offset<(long) (1) || length<0 || buffer == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(68, "getBytes()");
			}
			int read = 0;
			if (length != 0)
			{
				read = (int)m_dbaccess.lobRead(bfile, offset, length, buffer);
			}
			return read;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long position(BFILE bfile, sbyte[] pattern, long start)
		{
			if (start<(long) (1))
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(68, "position()");
			}
			long result = -(1);
			// Byte-pattern search with the same -1 rules as the BLOB version: an empty pattern or
			// a found value of 0 both give -1.
			if (pattern != null && pattern.Length != 0)
			{
				long found = m_dbaccess.hasPattern(bfile, pattern, start);
				result = found != 0L?found:(-(1));
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long position(BFILE bfile, BFILE pattern, long start)
		{
			if (start<(long) (1))
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(68, "position()");
			}
			long result = -(1);
			if (pattern != null)
			{
				long found = m_dbaccess.isSubLob(bfile, pattern, start);
				result = found != 0L?found:(-(1));
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual String getName(BFILE bfile)
		{
			// The name and the directory alias come straight from the access object's file calls,
			// with no checks.
			return m_dbaccess.fileGetName(bfile);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual String getDirAlias(BFILE bfile)
		{
			return m_dbaccess.fileGetDirAlias(bfile);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void openFile(BFILE bfile)
		{
			// openFile, isFileOpen and closeFile use the file-specific calls, while open(BFILE,
			// int), close and isOpen below use the generic LOB calls with -13; they are separate
			// routes to the database.
			m_dbaccess.fileOpen(bfile);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isFileOpen(BFILE bfile)
		{
			return m_dbaccess.fileIsOpen(bfile);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool fileExists(BFILE bfile)
		{
			return m_dbaccess.fileExists(bfile);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void closeFile(BFILE bfile)
		{
			m_dbaccess.fileClose(bfile);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void open(BFILE bfile, int mode)
		{
			// Generic LOB open with the BFILE value -13, and a caller-supplied mode passed through
			// as given.
			m_dbaccess.openLob((Connection) bfile.getConnection(), bfile, mode, -(13));
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void close(BFILE bfile)
		{
			m_dbaccess.closeLob((Connection) bfile.getConnection(), bfile, -(13));
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isOpen(BFILE bfile)
		{
			return m_dbaccess.isLobOpen((Connection) bfile.getConnection(), bfile, -(13));
		}
		
		/// <summary>
		/// Not synchronized; a position of 0 picks the two-argument constructor, and any other
		/// value, negative ones included, goes unchanged to the three-argument one.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual InputStream newInputStream(BFILE bfile, int chunkSize, long position)
		{
			OracleBlobInputStream stream;
			if (position == 0L)
			{
				stream = new OracleBlobInputStream(bfile, chunkSize);
				return stream;
			}
			stream = new OracleBlobInputStream(bfile, chunkSize, position);
			return stream;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual InputStream newConversionInputStream(BFILE bfile, int conversion)
		{
			// Wraps the BFILE's binary stream together with the conversion object of the LOB's own
			// connection and the given conversion code.
			OracleConversionInputStream created = new OracleConversionInputStream(bfile.getConnection().conversion, bfile.getBinaryStream(), conversion);
			OracleConversionInputStream result = created;
			return result;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Reader newConversionReader(BFILE bfile, int conversion)
		{
			// Same wrapping as the input stream above, but returns a Reader over the converted
			// data.
			OracleConversionReader created = new OracleConversionReader(bfile.getConnection().conversion, bfile.getBinaryStream(), conversion);
			OracleConversionReader result = created;
			return result;
		}
		
		/// <summary>
		/// Same position rule as the BFILE factory: 0 means the constructor without a start
		/// position.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual InputStream newInputStream(BLOB blob, int chunkSize, long position)
		{
			OracleBlobInputStream stream;
			if (position == 0L)
			{
				stream = new OracleBlobInputStream(blob, chunkSize);
				return stream;
			}
			stream = new OracleBlobInputStream(blob, chunkSize, position);
			return stream;
		}
		
		/// <summary>
		/// The output stream follows the same rule: position 0 uses the two-argument constructor,
		/// and anything else is forwarded.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual OutputStream newOutputStream(BLOB blob, int chunkSize, long position)
		{
			OracleBlobOutputStream stream;
			if (position == 0L)
			{
				stream = new OracleBlobOutputStream(blob, chunkSize);
				return stream;
			}
			stream = new OracleBlobOutputStream(blob, chunkSize, position);
			return stream;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual InputStream newConversionInputStream(BLOB blob, int conversion)
		{
			// Built like the BFILE conversion stream, from the BLOB's connection and binary
			// stream.
			OracleConversionInputStream created = new OracleConversionInputStream(blob.getConnection().conversion, blob.getBinaryStream(), conversion);
			OracleConversionInputStream result = created;
			return result;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Reader newConversionReader(BLOB blob, int conversion)
		{
			OracleConversionReader created = new OracleConversionReader(blob.getConnection().conversion, blob.getBinaryStream(), conversion);
			OracleConversionReader result = created;
			return result;
		}
		
		/// <summary>
		/// Character-side factories follow the same split on position 0 as the binary ones.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual InputStream newInputStream(CLOB clob, int chunkSize, long position)
		{
			OracleClobInputStream stream;
			if (position == 0L)
			{
				stream = new OracleClobInputStream(clob, chunkSize);
				return stream;
			}
			stream = new OracleClobInputStream(clob, chunkSize, position);
			return stream;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual OutputStream newOutputStream(CLOB clob, int chunkSize, long position)
		{
			OracleClobOutputStream stream;
			if (position == 0L)
			{
				stream = new OracleClobOutputStream(clob, chunkSize);
				return stream;
			}
			stream = new OracleClobOutputStream(clob, chunkSize, position);
			return stream;
		}
		
		/// <summary>
		/// Reader over the CLOB; a nonzero position is passed to the reader unchanged.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Reader newReader(CLOB clob, int chunkSize, long position)
		{
			OracleClobReader reader;
			if (position == 0L)
			{
				reader = new OracleClobReader(clob, chunkSize);
				return reader;
			}
			reader = new OracleClobReader(clob, chunkSize, position);
			return reader;
		}
		
		/// <summary>
		/// Writer over the CLOB, chosen by the same position rule as the other factories.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Writer newWriter(CLOB clob, int chunkSize, long position)
		{
			OracleClobWriter writer;
			if (position == 0L)
			{
				writer = new OracleClobWriter(clob, chunkSize);
				return writer;
			}
			writer = new OracleClobWriter(clob, chunkSize, position);
			return writer;
		}
		
		[JavaFlags(4227072)]
		public override String ToString()
		{
			// Delegates to the runtime's Java-style toString for this object.
			return ObjectImpl.jloToString(this);
		}
		
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// ObjectImpl.clone(this) runs first and its return value is discarded; the result is
			// the base shallow copy, which shares m_conn and m_dbaccess with this instance.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
