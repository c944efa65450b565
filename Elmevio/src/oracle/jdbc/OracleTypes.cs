using System;

namespace oracle.jdbc
{
	/// <summary>
	/// Type codes beyond java.sql.Types. Only the codes that the driver names are here: STRUCT and
	/// OPAQUE are the codes that TypeDescriptor and SQLUtil switch on; RAW is bound as binary, the
	/// code SQLUtil.makeDatum turns into a RAW.
	/// </summary>
	public abstract class OracleTypes
	{
		public const int RAW = java.sql.Types.BINARY;
		public const int STRUCT = 2002;
		public const int OPAQUE = 2007;
	}
}
