/*
 * Carries per-statement state for the OCI layer: an opaque state value, the owning access object,
 * flags for whether defines and binds are set up, and a prefetch count, all starting at zero,
 * false or the given access object. Only the defines flag has a setter here.
 */
using oracle.jdbc.dbaccess;
using com.ms.vjsharp.cor;

namespace oracle.jdbc.oci8
{
	public class OCIDBStatement : DBStatement
	{
		[JavaFlags(0)]
		public long c_state;
		[JavaFlags(0)]
		public OCIDBAccess db_access;
		[JavaFlags(0)]
		public bool defines_initialized;
		[JavaFlags(0)]
		public bool binds_initialized;
		[JavaFlags(0)]
		public int row_prefetch;
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OCIDBStatement(OCIDBAccess param0)
		{
			this.c_state = 0L;
			this.db_access = param0;
			this.defines_initialized = false;
			this.binds_initialized = false;
			this.row_prefetch = 0;
		}

		public override void setDefinesInitialized(bool initialized)
		{
			this.defines_initialized = initialized;
		}
	}
}
