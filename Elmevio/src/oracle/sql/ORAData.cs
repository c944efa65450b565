using System;
using com.ms.vjsharp.cor;

namespace oracle.sql
{
	/// <summary>
	/// A Java object that turns itself into an Oracle Datum, for binding.
	/// </summary>
	[JavaInterface]
	public interface ORAData
	{
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		Datum toDatum(java.sql.Connection param0);
	}
}
