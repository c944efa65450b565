namespace oracle.jdbc.driver
{
	using System.Reflection;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using java.util;
	using java.io;
	using java.sql;
	using oracle.jdbc.dbaccess;
	using oracle.jpub.runtime;
	using oracle.sql;
	
	
	/// <summary>
	/// This class represents the input stream
	/// and is called during data transfer. It
	/// is used for streaming Long,LongRaw column data.
	/// It is used for columns of a particular
	/// row.
	/// </summary>
	public class OracleInputStream : OracleBufferedStream
	{
		
		[JavaFlags(0)]
		public bool bro;
		
		/// <summary>
		/// Statement object reference
		/// Used to call back to statement to
		/// fetch the next columns
		/// </summary>
		[JavaFlags(0)]
		public OracleStatement statement;
		
		/// <summary>
		/// index of the column read by this stream
		/// </summary>
		[JavaFlags(0)]
		public int columnIndex;
		
		/// <summary>
		/// Pointer to the previous input stream in the
		/// statement. It is closed and reset together
		/// with this stream
		/// </summary>
		[JavaFlags(0)]
		public OracleInputStream previous_stream;
		
		public OracleInputStream(OracleStatement statement, int columnIndex, OracleInputStream previousStream) : base(statement.connection.db_access.getDefaultStreamChunkSize())
		{
			// A new stream starts closed and only becomes readable after resetLong.
			this.closed = true;
			this.previous_stream = previousStream;
			this.statement = statement;
			this.columnIndex = columnIndex;
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		override public bool needBytes()
		{
			// When the buffer is drained, reads the next chunk of at most chunkSize bytes from the
			// server into buf.
			if (this.closed)
				return false;
			if (this.pos >= this.count)
			{
				try
				{
					int bytesRead = this.statement.connection.db_access.read(this.statement.dbstmt, this.buf, this.chunkSize, this.columnIndex);
					this.pos = 0;
					this.count = bytesRead;
					// -1 marks end of column data: the line is released only if this stream is the
					// statement's current one, then the next columns are fetched so later values
					// can be read.
					if (this.count == -1)
					{
						if (this.statement.streams == this)
							this.statement.connection.releaseLine();
						this.closed = true;
						this.statement.fetchNextColumns();
						return false;
					}
				}
				catch (SQLException ex)
				{
					// SQLException is rewrapped as IOException to fit the stream contract,
					// carrying only the message.
					java.io.IOException ioException = new java.io.IOException(ex.getMessage());
					throw ioException;
				}
			}
			return true;
		}
		
		[JavaThrownExceptions("1;java/io/IOException;")]
		override public bool isNull()
		{
			try
			{
				// Column indexes are 1-based here and the lookup is 0-based; defines are used when
				// present, otherwise out binds.
				if (this.statement.defines != null && this.statement.defines.getNoOfArgs() > 0)
					return this.statement.defines.isNull(this.columnIndex - 1, 0);
				return this.statement.binds_out.isNull(this.columnIndex - 1, 0);
			}
			catch (SQLException ex)
			{
				java.io.IOException ioException = new java.io.IOException(ex.getMessage());
				throw ioException;
			}
		}
		
		virtual public bool isClosed()
		{
			return this.closed;
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		override public void close()
		{
			if (!this.closed)
			{
				// Earlier streams of the statement are closed first, since this stream's data
				// follows theirs on the wire.
				if (this.previous_stream != null)
					this.previous_stream.close();
				if (!this.isNull())
				{
					// Remaining bytes are read and discarded so the connection is positioned past
					// this column; a null column has no data to skip.
					while (this.needBytes())
						this.pos = this.count;
				}
				this.closed = true;
			}
		}
		
		virtual public void resetLong()
		{
			// Earlier streams are reopened along with this one, with their buffers emptied.
			if (this.previous_stream != null)
				this.previous_stream.resetLong();
			this.pos = this.count = 0;
			this.closed = false;
		}
	}
}
