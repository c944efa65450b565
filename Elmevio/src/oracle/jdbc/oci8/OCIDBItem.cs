/*
 * Holds one bound PL/SQL index-table value: its current element count and each element's raw
 * bytes, in an array sized to the maximum element count recorded on the bind type.
 */
using oracle.jdbc.dbaccess;
using oracle.sql;
using com.ms.vjsharp.cor;

namespace oracle.jdbc.oci8
{
	public class OCIDBItem : DBItem
	{
		public int cur_length_plsqlindextable;
		public object[] indextable_value;
		public TypeDescriptor m_anydata_desc;
		public OCIDBItem()
		{
			this.cur_length_plsqlindextable = 0;
			this.indextable_value = null;
			this.m_anydata_desc = null;
		}

		[JavaFlags(4)]
		public virtual void setPlsqlIndexTableItemFields(Datum[] param0, int param1, OCIDBType param2)
		{
			// The second argument is the number of elements to copy, stored as the current length.
			this.cur_length_plsqlindextable = param1;
			this.is_null = false;
			int num = param2.max_length_plsqlindextable;
			if (num <= -1)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			// The array length is the type's maximum, not the current count, so slots past the
			// count and slots whose Datum is null stay null. Example: maximum 10, count 3, x[1]
			// null gives bytes, null, bytes, then seven nulls.
			this.indextable_value = new object[num];
			for (int i = 0; i < this.cur_length_plsqlindextable; i++)
			{
				if (param0[i] != null)
				{
					this.indextable_value[i] = param0[i].shareBytes();
				}
			}
		}
	}
}
