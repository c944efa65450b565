/*
 * Streams the bytes of a BLOB or BFILE in chunks. It keeps a 1-based position in the LOB that the
 * base class buffer trails behind. needBytes refills buf from lob_offset once pos reaches count,
 * then advances lob_offset by the bytes fetched. mark and reset save and restore a LOB position,
 * and reset empties the buffer so the next read fetches again. skip uses up buffered bytes first,
 * then moves lob_offset forward without reading. SQL errors surface as IOException.
 */
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using java.io;
using java.lang;
using java.sql;
using oracle.jdbc.dbaccess;
using oracle.sql;

namespace oracle.jdbc.driver
{
	public class OracleBlobInputStream : OracleBufferedStream
	{
		/// <exception cref="T:java.sql.SQLException"/>
		public OracleBlobInputStream(oracle.sql.BLOB blob) : this(blob, blob.getConnection().db_access.getDefaultStreamChunkSize(), 1L)
		{
		}

		/// <exception cref="T:java.sql.SQLException"/>
		public OracleBlobInputStream(oracle.sql.BLOB blob, int chunkSize) : this(blob, chunkSize, 1L)
		{
		}

		/// <exception cref="T:java.sql.SQLException"/>
		public OracleBlobInputStream(oracle.sql.BLOB blob, int chunkSize, long offset) : base(chunkSize)
		{
			this.endOfStream = false;
			// LOB positions start at 1, so an offset below 1 is rejected along with a null LOB or
			// a non-positive chunk size.
			if (blob == null || chunkSize <= 0 || offset < 1L)
			{
				IllegalArgumentException ex;
				ex = new IllegalArgumentException("Illegal Arguments");
				throw ex;
			}
			this.lob = blob;
			// -1 means no mark is set, so reset throws until mark has been called.
			this.markedByte = -1L;
			this.lob_offset = offset;
		}

		/// <exception cref="T:java.sql.SQLException"/>
		public OracleBlobInputStream(oracle.sql.BFILE bfile) : this(bfile, bfile.getConnection().db_access.getDefaultStreamChunkSize(), 1L)
		{
		}

		/// <exception cref="T:java.sql.SQLException"/>
		public OracleBlobInputStream(oracle.sql.BFILE bfile, int chunkSize) : this(bfile, chunkSize, 1L)
		{
		}

		/// <exception cref="T:java.sql.SQLException"/>
		public OracleBlobInputStream(oracle.sql.BFILE bfile, int chunkSize, long offset) : base(chunkSize)
		{
			this.endOfStream = false;
			if (bfile == null || chunkSize <= 0 || offset < 1L)
			{
				IllegalArgumentException ex;
				ex = new IllegalArgumentException("Illegal Arguments");
				throw ex;
			}
			this.lob = bfile;
			this.markedByte = -1L;
			this.lob_offset = offset;
		}

		/// <exception cref="T:java.io.IOException"/>
		public override bool needBytes()
		{
			this.ensureOpen();
			if (this.pos >= this.count)
			{
				if (!this.endOfStream)
				{
					try
					{
						if (this.lob is BLOB)
						{
							this.count = ((BLOB)this.lob).getBytes(this.lob_offset, this.chunkSize, this.buf);
						}
						else
						{
							this.count = ((BFILE)this.lob).getBytes(this.lob_offset, this.chunkSize, this.buf);
						}
						// A read shorter than the chunk means the LOB is exhausted, so no further
						// fetch is tried until reset clears the flag.
						if (this.count < this.chunkSize)
						{
							this.endOfStream = true;
						}
						this.pos = 0;
						// A fetch of zero bytes falls through to return false and leaves pos equal
						// to count.
						if (this.count > 0)
						{
							this.lob_offset += this.count;
							return true;
						}
					}
					catch (SQLException ex)
					{
						throw new IOException(ex.getMessage());
					}
				}
				return false;
			}
			return true;
		}

		/// <exception cref="T:java.io.IOException"/>
		public virtual void ensureOpen()
		{
			try
			{
				if (!this.closed)
				{
					return;
				}
				DBError.throwSqlException(57, null);
			}
			catch (SQLException ex)
			{
				throw new IOException(ex.getMessage());
			}
		}

		public override bool markSupported()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override void mark(int readLimit)
		{
			if (readLimit < 0)
			{
				IllegalArgumentException ex;
				ex = new IllegalArgumentException("Read-ahead limit < 0");
				throw ex;
			}
			// lob_offset points just past the buffered chunk, so subtracting count and adding pos
			// gives the position of the next unread byte: fetching 100 bytes from 1 leaves
			// lob_offset at 101, and with pos 30 the mark is 101-100+30=31.
			this.markedByte = this.lob_offset - (long)this.count + (long)this.pos;
		}

		/// <exception cref="T:java.io.IOException"/>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override void reset()
		{
			this.ensureOpen();
			if (this.markedByte < 0L)
			{
				IOException ex;
				ex = new IOException("Mark invalid or stream not marked.");
				throw ex;
			}
			this.lob_offset = this.markedByte;
			// Setting pos to count empties the buffer, so the next read refills from the restored
			// offset.
			this.pos = this.count;
			this.endOfStream = false;
		}

		/// <exception cref="T:java.io.IOException"/>
		public override long skip(long n)
		{
			this.ensureOpen();
			long skipped = 0L;
			if ((long)this.count - (long)this.pos >= n)
			{
				this.pos += (int)n;
				skipped += n;
			}
			else
			{
				skipped += (long)this.count - (long)this.pos;
				this.pos = this.count;
				try
				{
					long remaining = 0L;
					if (this.lob is BLOB)
					{
						// This counts the bytes from lob_offset to the end inclusive: a length of
						// 500 with lob_offset 401 gives 100.
						remaining = ((BLOB)this.lob).length() - this.lob_offset + 1L;
					}
					else
					{
						remaining = ((BFILE)this.lob).length() - this.lob_offset + 1L;
					}
					if (remaining >= n - skipped)
					{
						// The offset moves without fetching, and the buffer stays empty, so the
						// next read starts at the new position.
						this.lob_offset += n - skipped;
						skipped += n - skipped;
					}
					else
					{
						this.lob_offset += remaining;
						skipped += remaining;
					}
				}
				catch (SQLException ex)
				{
					throw new IOException(ex.getMessage());
				}
			}
			return skipped;
		}

		/// <summary>
		/// This is the 1-based LOB position of the next byte to fetch.
		/// </summary>
		public long lob_offset;

		public Datum lob;

		public long markedByte;

		public bool endOfStream;
	}
}
