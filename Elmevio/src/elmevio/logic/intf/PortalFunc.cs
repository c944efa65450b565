namespace elmevio.logic.intf
{
	/// <summary>
	/// Report lookup and HTML output for a portal of reports held in a repository file.
	/// </summary>
	public interface PortalFunc
	{
		/// <summary>
		/// returns null if a report can't be found
		/// </summary>
		elmevio.reportschema.repository.ReposedReport tryFindReport(elmevio.reportschema.repository.ReportRepositoryFile repository, elmevio.reportschema.document.ReposedReportPath path);

		/// <returns>errors written to xhtml</returns>
		elmevio.renderschema.HTMLPage convertToHtml(elmevio.reportschema.document.ReportSchema rs, elmevio.odl.intf.types.datatypes.TreeData dataOrNull, elmevio.reportschema.LinkedReposedReport reportAddr, LinkGeneratorIntf linkGen, elmevio.reportschema.SimpleDataDict sdd);

		/// <summary>
		/// returns null if a report can't be found
		/// never throws exception,
		/// for some reason (design error) does not allow to search into directories (no domain access)
		/// </summary>
		elmevio.reportschema.LinkedReposedReport tryFindReport(elmevio.reportschema.repository.ReportRepositoryFile repository, string wantedName);
	}
}
