namespace elmevio.manip.impl.common.visitors
{
	/// <summary>
	/// Replaces, everywhere in the report, the references to user-defined expressions (calculated
	/// attributes) by the expressions themselves, walking the report with UFExprInlineVisitor.
	/// </summary>
	public class UFExprInliner
	{
		public static elmevio.reportschema.document.ReportSchema inline(elmevio.reportschema.document.ReportSchema report, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.ufn.intf.types.UFExprs ufExprs)
		{
			UFExprInlineVisitor visitor = new UFExprInlineVisitor(ufExprs, schema);
			elmevio.manip.impl.common.DataWalker walker = new elmevio.manip.impl.common.DataWalker(schema);
			// As in CutInliner, the walk starts from an empty data env holding the report's own
			// entity and value params.
			elmevio.reportschema.document.ReportSchema result = walker.walk(elmevio.manip.impl.common.helpers.DataEnvHelpers.createEmpty(report.getEntityParams(), report.getValueParams()), report, visitor);
			return result;
		}
	}
}
