namespace oracle.jdbc.ttc7
{
	/// <summary>
	/// One bind or define column of a SQL statement: its type and one item per row. The data set
	/// moves row to say which row's item marshal and unmarshal work on.
	/// </summary>
	public class NonPlsqlTTCColumn : TTCColumn
	{
		public bool isBind;
		public TTCItem[] items;
		public int row;

		public NonPlsqlTTCColumn(TTIoac type, int rows, bool isBind, TTCItem[] items) : base(type, rows)
		{
			this.isBind = isBind;
			this.items = items;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override void marshal()
		{
			items[row].marshal();
		}

		/// <summary>
		/// Reads the value of the current row; a column with fewer items than rows has nothing to
		/// read it into (error 401).
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override bool unmarshal()
		{
			if (row >= items.Length)
				oracle.jdbc.dbaccess.DBError.throwSqlException(401, null);
			items[row].unmarshal();
			return false;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual void processIndicator()
		{
			items[row].unmarshalIndicator();
		}
	}
}
