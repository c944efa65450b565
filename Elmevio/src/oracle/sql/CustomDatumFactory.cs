using System;
using com.ms.vjsharp.cor;

namespace oracle.sql
{
	/// <summary>
	/// Makes a CustomDatum from a fetched Datum; the int is the SQL type code (2002 struct, 2003 array...).
	/// </summary>
	[JavaInterface]
	public interface CustomDatumFactory
	{
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		CustomDatum create(Datum param0, int param1);
	}
}
