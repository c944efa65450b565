namespace oracle.jdbc.ttc7
{
	/// <summary>
	/// One parameter of a PL/SQL call: an IN item, an OUT item or both. The value sent is the IN
	/// item's; the value received goes into the OUT item.
	/// </summary>
	public class PlsqlTTCColumn : TTCColumn
	{
		public TTCItem inItem;
		public TTCItem outItem;

		public PlsqlTTCColumn(TTIoac type) : base(type, 1)
		{
		}

		public virtual void setIN(TTCItem item)
		{
			inItem = item;
		}

		public virtual void setOUT(TTCItem item)
		{
			outItem = item;
		}

		/// <summary>
		/// An OUT-only parameter sends an empty value.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override void marshal()
		{
			if (inItem != null)
				inItem.marshal();
			else
				outItem.marshalPLSQL();
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override bool unmarshal()
		{
			if (outItem == null)
				oracle.jdbc.dbaccess.DBError.throwSqlException(401, null);
			outItem.unmarshal();
			return false;
		}
	}
}
