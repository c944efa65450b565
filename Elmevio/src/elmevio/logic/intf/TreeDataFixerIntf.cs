/*
 * Adjusts a TreeData against a ReportSchema and returns the resulting tree.
 */
namespace elmevio.logic.intf
{
	public interface TreeDataFixerIntf
	{
		elmevio.odl.intf.types.datatypes.TreeData fixTreeData(elmevio.odl.intf.types.datatypes.TreeData td, elmevio.reportschema.document.ReportSchema rs);
	}
}
