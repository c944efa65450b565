using System;
using com.ms.vjsharp.cor;

namespace oracle.sql
{
	/// <summary>
	/// A Java object that turns itself into an Oracle Datum, for binding; superseded by ORAData.
	/// </summary>
	[JavaInterface]
	public interface CustomDatum
	{
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		Datum toDatum(oracle.jdbc.driver.OracleConnection param0);
	}
}
