/*
 * Fetches all data for a report schema from a data source as tree data, after syncing the schema
 * to its mapping, building a query from the report and privileges, and requesting the data with no
 * row limit.
 */
namespace elmevio.ui.appLogic.api.impl {

/*internal*/ public class DataHelper {

    public static elmevio.odl.intf.types.datatypes.TreeData
       tryFetchData(elmevio.odl.intf.types.erschema.AppODDLSchema oddl,
                           elmevio.odl.intf.ODDLDataSource dataSource,
                           elmevio.reportschema.document.ReportSchema rs,
                           elmevio.odl.intf.types.query.RSQueryArgs queryArgs,
                           elmevio.odl.intf.types.erschema.SchemaPrivileges privilegesOrNull) {
        // The schema is replaced with its mapping-synced form first, so the query extraction and
        // the fetch below both use the synced schema.
        oddl = oddl.setSchema(elmevio.odl.ODLFactory.create().synchERSchemaToMapping(oddl.getSchema(), true));
        // The query depends on the ER schema together with the entities lacking a primary key, on
        // the privileges (which may be null) and on whether the source supports hierarchies.
        elmevio.odl.intf.types.query.RSQuery query = elmevio.logic.factory.LogicFactory.createQueryExtractor().extractQuery(rs, elmevio.odl.intf.types.erschema.ERSchemaWithPKInfo.create(oddl.getSchema().getEr(), oddl.getEntsWithoutPK()), privilegesOrNull, dataSource.hierarchySupport());
        elmevio.odl.intf.types.datatypes.LimitedTreeData limitedData = dataSource.tryFetchData(oddl.getSchema(), query, queryArgs, elmevio.odl.intf.types.query.DataLimit.createFetchAll());
        // A null fetch result is passed on as null.
        return ((limitedData == null) ? null : limitedData.getData());
    }

}

}
