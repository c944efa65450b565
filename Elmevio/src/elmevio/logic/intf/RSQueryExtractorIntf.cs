namespace elmevio.logic.intf
{
	/// <summary>
	/// Defines translation of Elmevio ReportSchema to Query
	/// 
	/// The methods can't fail, but may return empty query, or return invalid model for the report,
	/// but always avoid to create invalid query.
	/// </summary>
	public interface RSQueryExtractorIntf
	{
		/// <summary>
		/// Fixes invalid data from data dictionary report in static
		/// loading of schema file, report schema and data schema do
		/// always match.
		/// </summary>
		elmevio.odl.intf.types.query.RSQuery extractQuery(elmevio.reportschema.document.ReportSchema rs, elmevio.odl.intf.types.erschema.ERSchemaWithPKInfo schema, elmevio.odl.intf.types.erschema.SchemaPrivileges privilegesOrNull, bool hierarchySupport);
		/// <summary>
		/// Use extractQuery for queries for DictFile or Data query, or construct pair of such queries manually.
		/// 
		/// However required for query on in memory data schema of data dictionary itself.
		/// </summary>
		elmevio.odl.intf.types.query.RSQuery extractQueryWithoutFix(elmevio.reportschema.document.ReportSchema rs, elmevio.odl.intf.types.erschema.ERSchema schema);
	}
}
