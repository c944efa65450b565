/*
 * Static entry points that hand out the logic layer's concrete implementations behind their
 * interfaces. Callers get document caches, logic and portal functions, app appliers, query
 * extractors and tree data fixers without naming the implementing classes. Most methods only call
 * a constructor or another factory; createPortalFunc is the one that combines two of them.
 */
using elmevio.logic.intf;
using elmevio.logic.intf.appliers;
using elmevio.logic.impl;
using elmevio.logic.internalfactory;
using elmevio.logic.appliers;
using elmevio.odl.intf;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema.document;
using elmevio.odl.intf.types.query;

namespace elmevio.logic.factory
{
    public class LogicFactory
    {
        public static SybeliaDocCache createSybeliaDocCache(FontMS fontms)
        {
            return new SybeliaDocCacheImpl(fontms);
        }

        public static LogicFunc createFunc(FontMS fontms, UserdefERSchema schema, SybeliaDocCache cache)
        {
            return InternalLogicFactory.createFunc(fontms, schema, cache);
        }

        public static AppApplierIntf createAppApplier(AppDoc appDoc, FontMS fontms, SybeliaDocCache cache, ODDLDataSource dataSource)
        {
            return new AppApplier(appDoc, fontms, cache, dataSource);
        }

        public static RSQueryExtractorIntf createQueryExtractor()
        {
            return new QueryExtractor();
        }

        public static PortalFunc createPortalFunc(FontMS fms)
        {
            // Each call builds a new document cache from the same FontMS rather than taking one
            // from the caller, so the portal function gets a cache of its own.
            return PortalFuncImpl.create(fms, LogicFactory.createSybeliaDocCache(fms));
        }

        public static TreeDataFixerIntf createTreeDataFixer()
        {
            return new TreeDataFixerImpl();
        }

        /// <summary>
        /// Instance wrapper that lets the static RSQueryExtractor be passed around as an
        /// RSQueryExtractorIntf; both methods forward their arguments unchanged.
        /// </summary>
        public class QueryExtractor : RSQueryExtractorIntf
        {
            public virtual RSQuery extractQuery(ReportSchema rs, ERSchemaWithPKInfo schema, SchemaPrivileges privilegesOrNull, bool hierarchySupport)
            {
                return RSQueryExtractor.extractQuery(rs, schema, privilegesOrNull, hierarchySupport);
            }

            public virtual RSQuery extractQueryWithoutFix(ReportSchema rs, ERSchema schema)
            {
                return RSQueryExtractor.extractQueryWithoutFix(rs, schema);
            }
        }
    }
}
