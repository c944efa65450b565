namespace oracle.jdbc.ttc7
{
	/// <summary>
	/// Item of a named (object) type, type 109: the value is the object's pickled image, read as
	/// one length-prefixed byte string; an empty image is null.
	/// </summary>
	public class NtyTTCItem : TTCItem
	{
		public NtyTTCItem(MAREngine param0, oracle.jdbc.dbaccess.DBType param1) : base(param0, param1)
		{
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		public override void unmarshal()
		{
			this.original_size = 0;
			this.byte_value = meg.unmarshalDALC();
			this.data_size = this.byte_value.Length;
			this.is_null = this.data_size == 0;
		}
	}
}
