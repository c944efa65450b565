/*
 * Builds an RSQuery from a report schema by handing off to the RSQueryExtractor in
 * elmevio.logic.odl_rs. It can then pass that query through a query fixer built from the schema,
 * the privileges and the hierarchy flag.
 */
namespace elmevio.logic.impl
{
    using elmevio.logic.common;
    using elmevio.odl;
    using elmevio.odl.intf;
    using elmevio.odl.intf.types.erschema;
    using elmevio.odl.intf.types.fixer;
    using elmevio.odl.intf.types.query;
    using elmevio.reportschema.document;

    public class RSQueryExtractor
    {
        public static RSQuery extractQuery(ReportSchema rs, ERSchemaWithPKInfo schema, SchemaPrivileges privilegesOrNull, bool hierarchySupport)
        {
            RSQuery fquery = elmevio.logic.odl_rs.RSQueryExtractor.extractQuery(rs, schema.getEr());
            // Every message the fixer logs goes through ErrorFixerLog to LogicErr.incorrectExpr,
            // prefixed with "QueryFixer : ".
            fquery = ODLFactory.createQueryFixer(schema, privilegesOrNull, hierarchySupport, mkFixerLog()).fixQuery(fquery);
            return fquery;
        }

        private static QueryFixerLog mkFixerLog()
        {
            QueryFixerLog rez = new ErrorFixerLog();
            return rez;
        }

        /// <summary>
        /// Takes a plain ERSchema, since no fixer runs here.
        /// </summary>
        public static RSQuery extractQueryWithoutFix(ReportSchema rs, ERSchema schema)
        {
            RSQuery fquery = elmevio.logic.odl_rs.RSQueryExtractor.extractQuery(rs, schema);
            return fquery;
        }

        public class ErrorFixerLog : QueryFixerLog
        {
            public virtual void addMsg(QueryFixerMsg msg)
            {
                LogicErr.incorrectExpr("QueryFixer : " + msg);
            }
        }
    }
}
