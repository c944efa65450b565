/*
 * Extends the base type record with a bind flag, an access object, and the element type and
 * maximum element count used for PL/SQL index tables. setPlsqlIndexTableTypeFields fills the
 * index-table fields, and setMaxSize uses the access object to scale sizes for some non-bind
 * types.
 */
using oracle.jdbc.dbaccess;
using com.ms.vjsharp.cor;

namespace oracle.jdbc.oci8
{
	public class OCIDBType : DBType
	{
		private bool m_isBind;
		private OCIDBAccess m_dbaccess;
		public int element_type_plsqlindextable;
		public int max_length_plsqlindextable;
		public OCIDBType(OCIDBAccess param0, int param1, short param2, bool param3)
			: base(param1, param2)
		{
			this.m_isBind = param3;
			this.m_dbaccess = param0;
		}

		public OCIDBType(OCIDBAccess param0, int param1, int param2, short param3, bool param4)
			: base(param1, param2, param3)
		{
			this.m_isBind = param4;
			this.m_dbaccess = param0;
		}

		[JavaFlags(4)]
		public virtual void setPlsqlIndexTableTypeFields(int param0, int param1, int param2, short param3)
		{
			// Argument order differs from storage: param2 becomes the element type and param0 the
			// maximum element count.
			this.element_type_plsqlindextable = param2;
			this.max_length_plsqlindextable = param0;
			// With no positive maximum length, base setFields is applied with the element type and
			// version; otherwise only max_length is set.
			if (param1 <= 0)
			{
				this.setFields(this.element_type_plsqlindextable, param3);
				return;
			}
			this.max_length = param1;
		}

		public override void setMaxSize(int newMaxSize)
		{
			// Non-bind types with code 96, 1 or FIXED_CHAR get the size multiplied by the access
			// object's ratio, so 100 with a ratio of 3 gives 300; binds and other types keep the
			// size as given.
			if (!this.m_isBind && (this.type == 96 || this.type == 1 || this.type == FIXED_CHAR))
			{
				this.max_length = newMaxSize * this.m_dbaccess.getS2CNlsRatio();
				return;
			}
			this.max_length = newMaxSize;
		}
	}
}
