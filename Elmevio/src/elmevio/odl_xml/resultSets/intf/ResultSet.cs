/*
 * Row cursor with first and next moves, string column reads, metadata and close.
 */
namespace elmevio.odl_xml.resultSets.intf
{
	using elmevio.odl.intf.types.datatypes;
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface ResultSet
	{
		bool first() ;
		bool next() ;
		string tryGetString(int columnIndex) ;
		ResultSetMetaData getMetaData() ;
		void close() ;
	}
}
