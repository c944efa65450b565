namespace oracle.jdbc.@internal
{
	/// <summary>
	/// Marks a Java object that binds as an object type (java.sql.Types.STRUCT), as
	/// OraclePreparedStatement.sqlTypeForObject tells.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	public interface ObjectData
	{
	}
}
