/*
 * Writes a ref cursor item as two single bytes through the inherited marshalling engine.
 */
namespace oracle.jdbc.ttc7
{
	public class RefCursorTTCItem:TTCItem
	{
        public RefCursorTTCItem(MAREngine param0, oracle.jdbc.dbaccess.DBType param1) : base(param0,param1)
        {
        }
		public  override void  marshal()
		{
			meg.marshalUB1((short) 1);
			meg.marshalUB1((short) 0);
			return ;
		}
		public  override void  marshalPLSQL()
		{
			// PL/SQL binds use the same two-byte encoding.
			marshal();
			return ;
		}
}
}
