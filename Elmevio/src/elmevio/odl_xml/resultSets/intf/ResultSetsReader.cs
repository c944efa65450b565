/*
 * Reader that yields an ODDLSchema and computes TreeData capped by a DataLimit.
 */
namespace elmevio.odl_xml.resultSets.intf
{
	using com.ms.vjsharp.cor;
	using elmevio.odl.intf.types.datatypes;
	using elmevio.odl.intf.types.erschema;
	using elmevio.odl.intf.types.query ;
	
	[JavaInterface()]
	public interface ResultSetsReader
	{
		ODDLSchema tryGetODDLSchema() ;
		TreeData tryComputeTreeData(DataLimit limit) ;
	}
}
