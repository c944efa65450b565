namespace oracle.jdbc.ttc7
{
	/// <summary>
	/// The binds or the defines of a SQL statement, depth rows of columns. next steps through the
	/// rows to send; unmarshalRow fills the next received row.
	/// </summary>
	public class NonPlsqlTTCDataSet : TTCDataSet
	{
		private bool rowOpen;

		public NonPlsqlTTCDataSet(NonPlsqlTTCColumn[] columns, int rows) : base(columns, rows)
		{
		}

		/// <summary>
		/// Moves to the next row to send; false when all depth rows are sent.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override bool next()
		{
			if (marshaledRows >= depth)
				return false;
			setRow(marshaledRows);
			marshaledRows++;
			return true;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override void marshalRow()
		{
			for (int n = 0; n < columns.Length; n++)
				columns[n].marshal();
		}

		/// <summary>
		/// Reads the next row's columns in order, or, after a streamed column, the rest of the row.
		/// unmarshaledCols is the index of the last column read (-1 at the start of a row). Returns
		/// true on reaching a streamed column: its data stays on the wire for
		/// TTC7Protocol.read, which then counts the column and, for the last one, the row.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override bool unmarshalRow()
		{
			if (!rowOpen)
			{
				setRow(unmarshaledRows);
				unmarshaledCols = -1;
				rowOpen = true;
			}
			for (int next = unmarshaledCols + 1; next < columns.Length; next++)
			{
				if (columns[next].type.isStream())
					return true;
				columns[next].unmarshal();
				unmarshaledCols = next;
			}
			incrementeUnmarshaledRows();
			return false;
		}

		public override void incrementeUnmarshaledRows()
		{
			base.incrementeUnmarshaledRows();
			rowOpen = false;
		}

		/// <summary>
		/// Reads the single value at row and column; the caller counts rows and columns.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override bool unmarshalRow(int row, int col)
		{
			setRow(row);
			unmarshaledCols = col;
			columns[col].unmarshal();
			return false;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		public override void processIndicator()
		{
			((NonPlsqlTTCColumn)columns[unmarshaledCols]).processIndicator();
		}

		private void setRow(int row)
		{
			for (int n = 0; n < columns.Length; n++)
				((NonPlsqlTTCColumn)columns[n]).row = row;
		}
	}
}
