/*
 * Represents a character large object by its locator bytes, held in the inherited datum storage,
 * and hands almost every operation to a ClobDBAccess. That accessor is either set by a
 * connection-taking constructor or built lazily by getDBAccess from the internal connection.
 * Reads, writes, searches, trimming and open/close all pass this object to the accessor. Stream
 * factories size their buffers through getBufferSize, which builds on the cached getChunkSize.
 * Static helpers create temporary CLOBs on a connection and null-tolerantly free or test them. The
 * setString, setAsciiStream, setCharacterStream and truncate members raise error 23 instead of
 * acting.
 */
using com.ms.vjsharp.cor;
namespace oracle.sql
{
	
	[JavaInterfaces("1;oracle/jdbc2/Clob;")]
	public class CLOB : DatumWithConnection, oracle.jdbc2.Clob
	{
		
		/// <summary>
		/// Upper bound for stream buffer sizes; getBufferSize uses the same value 32768 as a
		/// literal.
		/// </summary>
		public const int MAX_CHUNK_SIZE = 32768;
		public const int DURATION_SESSION = 10;
		public const int DURATION_CALL = 12;
		/// <summary>
		/// Legacy duration codes that createTemporary maps to DURATION_SESSION (1 to 10) and
		/// DURATION_CALL (12).
		/// </summary>
		[JavaFlags(24)]
		public const int OLD_WRONG_DURATION_SESSION = 1;
		[JavaFlags(24)]
		public const int OLD_WRONG_DURATION_CALL = 2;
		/// <summary>
		/// Mode values passed unchanged to open.
		/// </summary>
		public const int MODE_READONLY = 0;
		public const int MODE_READWRITE = 1;

		[JavaFlags(0)]
		public ClobDBAccess m_dbaccess;

		/// <summary>
		/// Chunk size cached by getChunkSize; any value of zero or less means it has not been
		/// fetched yet.
		/// </summary>
		private int m_dbChunkSize;

		/// <summary>
		/// Character set form; isNCLOB treats 2 as true, and the locator constructor sets 1 or 2
		/// from the locator bytes.
		/// </summary>
		private short csform;

		
		public virtual bool isNCLOB()
		{
			int i = ((csform == 2)?1:0);
			return i != 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual long length()
		{
			return this.getDBAccess().length(this);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual string getSubString(long pos, int length)
		{
			string value;
			// Length below 0 or a position below 1 (positions are 1-based) is passed to
			// DBError.throwSqlException with code 68.
			if (length < 0 || pos < 1L)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(68, "getSubString");
			}
			string result = null;
			// A zero length returns an empty string without reaching the accessor.
			if (length != 0)
			{
				char[] buffer = new char[length];
				int read = this.getChars(pos, length, buffer);
				// The accessor may return fewer characters than asked, e.g. 40 asked at the end of
				// a 25-character CLOB; only the characters read are kept, and a count of 0 or less
				// gives an empty string.
				if (read <= 0)
				{
					value = string.Empty;
				}
				else
				{
					value = new string(buffer, 0, read);
				}
				result = value;
			}
			else
			{
				value = string.Empty;
				result = value;
			}
			return result;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual java.io.Reader getCharacterStream()
		{
			return this.getDBAccess().newReader(this, this.getBufferSize(), 0L);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual java.io.InputStream getAsciiStream()
		{
			return this.getDBAccess().newInputStream(this, this.getBufferSize(), 0L);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual long position(string pattern, long start)
		{
			return this.getDBAccess().position(this, pattern, start);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual long position(oracle.jdbc2.Clob pattern, long start)
		{
			// The pattern must be a CLOB; any other Clob implementation makes this cast throw
			// InvalidCastException.
			return this.getDBAccess().position(this, (CLOB)pattern, start);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual int getChars(long pos, int length, char[] buffer)
		{
			return this.getDBAccess().getChars(this, pos, length, buffer);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual java.io.Writer getCharacterOutputStream()
		{
			return this.getDBAccess().newWriter(this, this.getBufferSize(), 0L);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual java.io.OutputStream getAsciiOutputStream()
		{
			return this.getDBAccess().newOutputStream(this, this.getBufferSize(), 0L);
		}

		
		public virtual sbyte[] getLocator()
		{
			return base.getBytes();
		}

		
		public virtual void setLocator(sbyte[] locator)
		{
			base.setBytes(locator);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual int putChars(long pos, char[] chars)
		{
			// A null array is sent with length 0 rather than dereferenced.
			int num = this.getDBAccess().putChars(this, pos, chars, chars == null ? 0 : chars.Length);
			return num;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual int putChars(long pos, char[] chars, int length)
		{
			return this.getDBAccess().putChars(this, pos, chars, length);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual int putString(long pos, string text)
		{
			int num;
			// Positions are 1-based; below 1 is reported with code 68.
			if (pos < 1L)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(68, "putString()");
			}
			// Null or empty text returns 0 without reaching the accessor.
			if (text == null || text.Length == 0)
			{
				num = 0;
			}
			else
			{
				num = this.putChars(pos, text.ToCharArray());
			}
			return num;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual int getChunkSize()
		{
			// Both the default 0 and the -1 set by the locator constructor trigger a fetch; if the
			// accessor answers 0 or less, every later call fetches again.
			if (this.m_dbChunkSize <= 0)
			{
				this.m_dbChunkSize = this.getDBAccess().getChunkSize(this);
			}
			return this.m_dbChunkSize;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual int getBufferSize()
		{
			int num = this.getChunkSize();
			int num1 = 0;
			// Rounds 32768 down to a whole number of chunks, e.g. chunk 8132 gives 32768 / 8132 =
			// 4 chunks, 4 * 8132 = 32528; a chunk of 0 or less, or of 32768 or more, gives 32768.
			if (num >= 32768 || num <= 0)
			{
				num1 = 32768;
			}
			else
			{
				num1 = 32768 / num * num;
			}
			return num1;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public static CLOB empty_lob()
		{
			// Builds an 86-byte locator with fixed marker bytes and shares the array without
			// copying; byte 5 is 24, which has bit 16 set, so isEmptyLob returns true for the
			// result.
			sbyte[] locator = new sbyte[86];
			locator[1] = 84;
			locator[5] = 24;
			CLOB lob = new CLOB();
			lob.setShareBytes(locator);
			return lob;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual bool isEmptyLob()
		{
			// Reads byte 5 of the shared locator; bit 16 decides emptiness.
			if ((base.shareBytes()[5] & 16) != 0)
			{
				return true;
			}
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual java.io.OutputStream getAsciiOutputStream(long pos)
		{
			return this.getDBAccess().newOutputStream(this, this.getBufferSize(), pos);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual java.io.Writer getCharacterOutputStream(long pos)
		{
			return this.getDBAccess().newWriter(this, this.getBufferSize(), pos);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual java.io.InputStream getAsciiStream(long pos)
		{
			return this.getDBAccess().newInputStream(this, this.getBufferSize(), pos);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual java.io.Reader getCharacterStream(long pos)
		{
			return this.getDBAccess().newReader(this, this.getBufferSize(), pos);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual void trim(long newLength)
		{
			// Negative lengths are reported with code 68; zero is passed to the accessor.
			if (newLength < 0L)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(68, null);
			}
			this.getDBAccess().trim(this, newLength);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public static CLOB createTemporary(java.sql.Connection conn, bool cache, int duration)
		{
			return CLOB.createTemporary(conn, cache, duration, 1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public static CLOB createTemporary(java.sql.Connection conn, bool cache, int duration, short form)
		{
			// Maps the legacy codes 1 and 2 to 10 and 12 before checking; e.g. duration 2 becomes
			// 12 and passes, while 5 stays 5 and is reported with code 68, as is a null
			// connection.
			int num = duration;
			if (duration == 1)
			{
				num = 10;
			}
			if (duration == 2)
			{
				num = 12;
			}
			if (conn == null || num != 10 && num != 12)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(68, null);
			}
			// Unwraps the given connection to its physical one; the accessor that creates the
			// temporary CLOB is obtained from that connection.
			oracle.jdbc.@internal.OracleConnection oracleConnection = oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(conn);
			int num1 = num;
			return oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(oracleConnection).createClobDBAccess().createTemporaryClob(oracleConnection, cache, num1, form);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public static void freeTemporary(CLOB lob)
		{
			// A null CLOB is ignored instead of raising an error.
			if (lob == null)
			{
				return;
			}
			lob.freeTemporary();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public static bool isTemporary(CLOB lob)
		{
			// A null CLOB counts as not temporary.
			if (lob == null)
			{
				return false;
			}
			return lob.isTemporary();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual void freeTemporary()
		{
			this.getDBAccess().freeTemporary(this);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual bool isTemporary()
		{
			return this.getDBAccess().isTemporary(this);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual void open(int mode)
		{
			this.getDBAccess().open(this, mode);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual void close()
		{
			this.getDBAccess().close(this);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual bool isOpen()
		{
			return this.getDBAccess().isOpen(this);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual int setString(long pos, string text)
		{
			oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
			return -1;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual int setString(long pos, string text, int offset, int length)
		{
			oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
			return -1;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual java.io.OutputStream setAsciiStream(long pos)
		{
			oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual java.io.Writer setCharacterStream(long pos)
		{
			oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual void truncate(long length)
		{
			oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public override object toJdbc()
		{
			return this;
		}

		
		public override bool isConvertibleTo(java.lang.Class type)
		{
			// Compares exact class names, so only java.io.InputStream and java.io.Reader are
			// accepted, not their subclasses.
			string name = type.getName();
			if (name != "java.io.InputStream" && name != "java.io.Reader")
			{
				return false;
			}
			return true;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public override java.io.Reader characterStreamValue()
		{
			return this.getCharacterStream();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public override java.io.InputStream asciiStreamValue()
		{
			return this.getAsciiStream();
		}

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override java.io.InputStream binaryStreamValue()
        {
            return this.getAsciiStream();
        }

		public override object makeJdbcArray(int size)
		{
			return new CLOB[size];
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual ClobDBAccess getDBAccess()
		{
			// Built on first use; a CLOB with no accessor whose locator marks it empty is reported
			// with code 98 instead of getting one.
			if (this.m_dbaccess == null)
			{
				if (this.isEmptyLob())
				{
					oracle.jdbc.dbaccess.DBError.throwSqlException(98, null);
				}
				this.m_dbaccess = this.getInternalConnection().createClobDBAccess();
			}
			return this.m_dbaccess;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public static ClobDBAccess getDBAccess(java.sql.Connection conn)
		{
			// Gives an accessor for a connection without needing a CLOB instance.
			return oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(conn).createClobDBAccess();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public override java.sql.Connection getJavaSqlConnection()
		{
			return base.getJavaSqlConnection();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public virtual oracle.jdbc.driver.OracleConnection getConnection()
		{
			return base.getConnection();
		}

		[JavaFlags(4)]
		
		public CLOB()
		{
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public CLOB(oracle.jdbc.OracleConnection conn) : this(conn, null)
		{
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public CLOB(oracle.jdbc.OracleConnection conn, short form) : this(conn, null)
		{
			this.csform = form;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public CLOB(oracle.jdbc.OracleConnection conn, sbyte[] locator) : base(locator)
		{
			// Byte 5 masked with 192 equal to 64 sets form 2, which isNCLOB reports as true; any
			// other value sets 1, and a null locator leaves the field as it was.
			if (locator != null)
			{
				if ((locator[5] & 192) != 64)
				{
					this.csform = 1;
				}
				else
				{
					this.csform = 2;
				}
			}
			// The form is chosen before the null-connection check, so it is set even when code 68
			// is reported.
			if (conn == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(68, "Connection is null");
			}
			this.setPhysicalConnectionOf(conn);
			// The accessor is created eagerly here, so getDBAccess never runs its empty-locator
			// check for CLOBs built this way.
			this.m_dbaccess = ((oracle.jdbc.@internal.OracleConnection)conn).createClobDBAccess();
			// Marks the chunk size as unknown so the first getChunkSize call asks the accessor.
			this.m_dbChunkSize = -1;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		
		public CLOB(oracle.jdbc.OracleConnection conn, sbyte[] locator, short form) : this(conn, locator)
		{
			// An explicit form overrides the one the chained constructor derived from the locator.
			this.csform = form;
		}
	}
}
