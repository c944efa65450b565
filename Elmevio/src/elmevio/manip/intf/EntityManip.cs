/*
 * Declares a check on whether a named entity parameter can be removed from the report.
 */
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema.document;

namespace elmevio.manip.intf
{
	public interface EntityManip
	{
		bool canRemoveEntityParam(ERSchema schema, ReportSchema report, string paramName);
	}
}
