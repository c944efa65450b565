namespace oracle.jdbc.ttc7
{
	/// <summary>
	/// The parameters of a PL/SQL call, one row deep. rstatus holds each parameter's direction
	/// (32 IN, 16 OUT); the server's I/O vector, once set, says which parameters it sends back.
	/// </summary>
	public class PlsqlTTCDataSet : TTCDataSet
	{
		public sbyte[] rstatus;
		public sbyte[] iovector;
		private bool sent;

		public PlsqlTTCDataSet(PlsqlTTCColumn[] columns, sbyte[] rstatus) : base(columns, 1)
		{
			this.rstatus = rstatus;
		}

		public virtual void setIOVector(sbyte[] iovector)
		{
			this.iovector = iovector;
		}

		/// <summary>
		/// True once, for the single row a call sends.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override bool next()
		{
			if (sent)
				return false;
			sent = true;
			marshaledRows = 1;
			return true;
		}

		/// <summary>
		/// Sends the IN value of every parameter the I/O vector marks as input (all IN parameters
		/// while there is no vector).
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override void marshalRow()
		{
			for (int n = 0; n < columns.Length; n++)
			{
				if ((direction(n) & 32) != 0)
					columns[n].marshal();
			}
		}

		/// <summary>
		/// Reads the OUT value of every parameter the I/O vector marks as output.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override bool unmarshalRow()
		{
			for (unmarshaledCols = 0; unmarshaledCols < columns.Length; unmarshaledCols++)
			{
				if ((direction(unmarshaledCols) & 16) != 0)
					columns[unmarshaledCols].unmarshal();
			}
			unmarshaledRows++;
			return false;
		}

		private int direction(int n)
		{
			if (iovector != null && n < iovector.Length)
				return iovector[n];
			return rstatus[n];
		}
	}
}
