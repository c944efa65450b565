/*
 * Metadata for a result set: the column count, each column's name, DataType and nullability, and
 * one table name for the whole set.
 */
namespace elmevio.odl_xml.resultSets.intf
{
	using elmevio.odl.intf.types.datatypes;
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface ResultSetMetaData
	{
		int getColumnCount() ;
		string getColumnName(int i) ;
		string getTableName() ;
		DataType getColumnDataType(int i) ;
		bool getIsNullable(int col) ;
	}
}
