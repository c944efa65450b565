using System;
using System.IO;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using java.sql;
using oracle.jdbc.dbaccess;
using oracle.sql;


namespace oracle.jdbc.driver
{

	public class OracleBlobOutputStream:java.io.OutputStream
	{
		public long lob_offset;
		public oracle.sql.BLOB blob;
		public sbyte[] buf;
		public int count;
		public int bufSize;
		public bool isClosed;
		
		/* constructor: BLOB, Stream writing to database */
		public OracleBlobOutputStream(oracle.sql.BLOB blob):this(blob, blob.getConnection().db_access.getDefaultStreamChunkSize())
		
		{
		}
		
		/// <summary>
		/// Offsets are 1-based, so writing starts at the first byte of the LOB.
		/// </summary>
		public OracleBlobOutputStream(oracle.sql.BLOB blob, int bufSize):this(blob, bufSize, 1L)
		
		{
		}
		
		public OracleBlobOutputStream(oracle.sql.BLOB blob, int bufSize, long offset)
		{
			
			// Argument check
			if (blob == null || bufSize <= 0 || offset < 1)
			{
                java.lang.IllegalArgumentException e = new java.lang.IllegalArgumentException("Illegal Arguments");
                throw (e);
			}
			
			this.blob = blob;
			this.lob_offset = offset;
			this.buf = new sbyte[bufSize];
			this.count = 0;
			this.bufSize = bufSize;
			this.isClosed = false;
		}
		
		/* Stream output methods */
		
		// LOB is not flushed to the database terminal except when buffer is full or
		//   when either flush() or close() is called.
		public override void  write(int b)
		{
			ensureOpen();
			if (this.count >= this.buf.Length)
				flushBuffer();
			this.buf[this.count++] = (sbyte) b;
		}
		public override void  write(sbyte[] b, int off, int len)
		{
			ensureOpen();
			int index = off;
			// Copies no more than the array holds after off, so an oversized len is cut short and
			// not rejected.
			int max_index = index + java.lang.Math.min(len, b.Length - off);
			
			// If we have enough place in the rest of the buffer, just copy the data into the
			// buffer. Otherwise, flush buffer first.
			while (index < max_index)
			{
				// Fills up to the free space in the buffer, then flushes whenever it is full, so
				// one large write becomes several putBytes calls of bufSize bytes.
				int write_size = java.lang.Math.min(bufSize - count, max_index - index);
                java.lang.System.arraycopy((Array) b, index, (Array) buf, count, write_size);
				index += write_size;
				count += write_size;
				if (count >= bufSize)
					flushBuffer();
			}
		}
		/**
		* Flush the stream: writes any buffered data to the database.
		*/
		public override void  flush()
		{
			ensureOpen();
			flushBuffer();
		}
		
		// Writes any buffered data and marks the stream closed.
		public override void  close()
		{
			// No ensureOpen here, so closing twice is harmless: the second flush finds count 0.
			flushBuffer();
			isClosed = true;
		}
		
		// Write the buffered data to the database.
		private void  flushBuffer()
		{
			try
			{
				if (count <= 0)
				{
					return ;
				}
				// A partly filled buffer is copied to an exact-length array so the trailing stale
				// bytes are not written.
				if (count < this.buf.Length)
				{
					
					// When the data stored in buffer is less than buffer length, we need
					// to set the exact size.
					int newByteLen = this.count;
                    sbyte[] newBuf = new sbyte[newByteLen];
					java.lang.System.arraycopy((Array) buf, 0, (Array) newBuf, 0, count);
					// The offset moves on by the count putBytes returns, so the next chunk follows
					// on directly.
					lob_offset += blob.putBytes(lob_offset, newBuf);
				}
				else
				{
					lob_offset += blob.putBytes(lob_offset, this.buf);
				}
				// The buffer is reset only after a successful write; on an SQLException the data
				// stays buffered and count is unchanged.
				count = 0;
			}
			catch (SQLException e)
			{
                // SQLException becomes IOException to match the OutputStream contract.
                java.io.IOException ioe = new java.io.IOException(e.getMessage());
                throw ioe;
			}
			return ;
		}
		
		/** This methods would throw an IOException if the stream was closed */
		public virtual void  ensureOpen()
		{
			try
			{
				if (isClosed)
				{
					DBError.throwSqlException(57, null);
				}
			}
			catch (SQLException e)
			{
                java.io.IOException ioe = new java.io.IOException(e.getMessage());
                throw ioe;
			}
			return ;
		}
	
	}
}
