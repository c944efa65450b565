using System;
using com.ms.vjsharp.cor;

namespace oracle.jdbc
{
	/// <summary>
	/// Public base of oracle.jdbc.driver.OracleParameterMetaData, which does the work.
	/// </summary>
	public abstract class OracleParameterMetaData
	{
	}
}
