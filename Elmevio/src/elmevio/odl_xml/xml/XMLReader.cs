/*
 * XML source reader: set data from a URI or sbyte arrays with an XSD or XMLSchema. The schema and
 * TreeData getters take no arguments, so they read the object's state.
 */
namespace elmevio.odl_xml.xml
{
	using elmevio.odl.intf.types.erschema;
	using com.ms.vjsharp.cor;
	using elmevio.odl.intf.types.datatypes;
	
	[JavaInterface()]
	public interface XMLReader
	{
		bool trySetUri(string uri, string xsd) ;
		bool trySetData(sbyte[] xmlDataOrNull, sbyte[] xsdData) ;
		bool trySetData(sbyte[] xmlDataOrNull, XMLSchema xmlSchema) ;
		XMLSchema tryGetXMLSchema() ;
		TreeData tryComputeTreeData() ;
	}
}
