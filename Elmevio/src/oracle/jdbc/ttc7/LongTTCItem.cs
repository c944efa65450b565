namespace oracle.jdbc.ttc7
{
	/// <summary>
	/// Item of a streamed column (LONG, LONG RAW): its data is not read with the row but later,
	/// chunk by chunk, through TTC7Protocol.read, so unmarshal reads nothing.
	/// </summary>
	public class LongTTCItem : TTCItem
	{
		public LongTTCItem(MAREngine param0, oracle.jdbc.dbaccess.DBType param1) : base(param0, param1)
		{
		}

		public override void unmarshal()
		{
			this.is_null = false;
			this.data_size = 0;
		}
	}
}
