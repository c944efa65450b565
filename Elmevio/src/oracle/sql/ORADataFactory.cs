using System;
using com.ms.vjsharp.cor;

namespace oracle.sql
{
	/// <summary>
	/// Makes an ORAData from a fetched Datum; the int is the SQL type code (2002 struct, 2003 array...).
	/// </summary>
	[JavaInterface]
	public interface ORADataFactory
	{
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		ORAData create(Datum param0, int param1);
	}
}
