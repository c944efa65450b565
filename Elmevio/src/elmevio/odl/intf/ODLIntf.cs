/*
 * Declares core query-language services: resolving expression types and attribute references,
 * inlining group items, converting a schema between full and compact forms, and narrowing SQL and
 * XML mappings. It also merges schema information, prints queries and checks mappings against a
 * data source.
 */
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.odl.intf
{
	public interface ODLIntf
	{
		DataType tryResolveType(
			ValueExpr expr,
			QueryEnv env,
			ERSchema er);

		ODDLIndex getIndex(ODDLSchema oddl);
		int compareLocalePL(string s1,string s2);

		EntityAttrRefs extractAttrRefs(
			ValueExpr expr,
			QueryEnv env,
			ERSchema er);

		/// <summary>
		/// Both overloads take the same stack, item and group-item inputs and differ only in what
		/// they rewrite: a query node or a GroupItem.
		/// </summary>
		RSQueryNode inlineGroupItem(
			RSQueryNode node,
			int stackRef,int itemRef,
			GroupItem grpItem);

		GroupItem inlineGroupItem(
			GroupItem expr,
			int stackRef,int itemRef,
			GroupItem grpItem);

		/// <summary>
		/// compactify and expand convert in opposite directions between ODDLSchema and ODDLCompact.
		/// </summary>
		ODDLCompact compactify(ODDLSchema oddl);
		ODDLSchema expand(ODDLCompact oddl);
		SQLMapping narrowSql(SQLMapping sql,ERSchema er);
		XMLMapping narrowXml(XMLMapping xml,ERSchema er);
		ERSchema extractSupport(
			RSQuery query,
			ODDLSchema oddl);
		/// <summary>
		/// Takes three schemas, from the data source, the document and a third source, plus a bool.
		/// </summary>
		ODDLSchema addMissingInfo(
			ODDLSchema dataSourceOddl,ODDLSchema docOddl,
			ODDLSchema grsOddl,
			bool sameServer);
		string print(RSQuery query);
		string print(ForExpr fexpr);
		Datetime tryParseDatetime(string datetime);

        ODDLSchema synchERSchemaToMapping(ODDLSchema oddl,bool strict);
		/// <summary>
		/// Takes the data source as well as the schema, with a validate flag.
		/// </summary>
		ODDLSchema checkMapping(ODDLDataSource dataSource,ODDLSchema oddlSchema,
			bool validate);
	}
}
