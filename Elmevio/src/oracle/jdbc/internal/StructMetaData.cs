namespace oracle.jdbc.@internal
{
	/// <summary>
	/// Driver-internal metadata contract of a structured type, layered on the public one.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	[com.ms.vjsharp.cor.JavaInterfaces("1;oracle/jdbc/StructMetaData;")]
	public interface StructMetaData : oracle.jdbc.StructMetaData
	{
	}
}
