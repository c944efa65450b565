/*
 * Reads a ref value as bytes and records its length, or flags the item null when no bytes arrived.
 */
namespace oracle.jdbc.ttc7
{
	public class RefTTCItem:TTCItem
	{
		public RefTTCItem(MAREngine param0, oracle.jdbc.dbaccess.DBType param1):base(param0,param1)
		{
		}
		
		
		
		
		public override void  unmarshal()
		{
			original_size = 0;
			
			data_size = 0;
			
			is_null = false;
			
			byte_value = meg.unmarshalCLRforREFS();
			
			// A null read becomes an empty array, so it takes the null branch below.
			if (byte_value == null)
				byte_value = new sbyte[0];
			
			if (byte_value.Length > 0)
			{
				data_size = byte_value.Length;
				
				is_null = false;
				
				return ;
			}
			else
			{
				is_null = true;
				return ;
			}
		}
}
}
