/*
 * Finds reports in a repository tree and renders a report schema with its data into an HTML page
 * through a Sybelia engine. The static factory converts the logic-layer font metrics and document
 * cache into their sybelia-layer forms, builds the engine and wraps it. The engine is the only
 * state shared between calls. Each render wraps the data for printing and builds a fresh link
 * adapter bound to the report's address. A lookup by name that finds nothing is repeated with a
 * null name before giving up.
 */
namespace elmevio.logic.impl {
    using elmevio.logic.intf;
    using elmevio.sybelia.intf;
    using elmevio.reportschema;
    using elmevio.reportschema.repository;
    using elmevio.reportschema.document;
    using elmevio.odl.intf.types.datatypes;
    using elmevio.renderschema;

    /// <summary>
    /// Portal-facing entry points: finds reports in a repository tree and renders a report with its
    /// data into an HTML page through the Sybelia engine.
    /// </summary>
    public class PortalFuncImpl : PortalFunc {
        
        /// <summary>
        /// Set once in the constructor and used by every render call.
        /// </summary>
        private readonly Sybelia sybelia;
        
        /// <summary>
        /// Converts the logic-layer font metrics and document cache into their sybelia-layer forms
        /// before building the Sybelia engine, since Sybelia only accepts the sybelia types.
        /// </summary>
        public static PortalFunc create( elmevio.logic.intf.FontMS fontms, elmevio.logic.intf.SybeliaDocCache cache ) {
            elmevio.sybelia.fontms.FontMS sybelia_fontms = elmevio.logic.common.FontMSConverter.createSybeliaFontMS( fontms );
            elmevio.sybelia.intf.SybeliaDocCache sybelia_cache = elmevio.logic.common.SybeliaDocCacheConverter.createSybeliaDocCache( cache );
            PortalFunc rv = new PortalFuncImpl( elmevio.sybelia.SybeliaFactory.create( sybelia_fontms, sybelia_cache ) );
            return rv;
        }
        public PortalFuncImpl( Sybelia sybelia ) {
            this.sybelia = sybelia;
        }
        public virtual ReposedReport tryFindReport( ReportRepositoryFile repository, ReposedReportPath path ) {
            // A missing node gives null rather than an error; otherwise the node's report is
            // returned as it is.
            RRepDataNode node = RepositoryTreeHelper.tryFindReportNode( repository.getRep().getRoot(), path );
            ReposedReport rv = node != null ? node.getReport() : null;
            return rv;
        }
        public virtual HTMLPage convertToHtml( ReportSchema rs, TreeData dataOrNull, LinkedReposedReport reportAddr, elmevio.logic.intf.LinkGeneratorIntf linkGen, SimpleDataDict sdd ) {
            // dataOrNull may be null and is passed unchanged to the printing helper together with
            // sdd. A new adapter bound to reportAddr is built on each call, so image links in the
            // page refer to this report.
            HTMLPage rv = this.sybelia.convertReportToHtml( rs, elmevio.logic.impl.helpers.DataModeHelper.createForPrinting( dataOrNull, sdd ), this.convert( linkGen, reportAddr ) );
            return rv;
        }
        /// <summary>
        /// Adapts the logic-layer link generator to the sybelia interface and binds it to reportAddr,
        /// so image links point back to the report being rendered.
        /// </summary>
        private elmevio.sybelia.intf.LinkGeneratorIntf convert( elmevio.logic.intf.LinkGeneratorIntf linkGen, LinkedReposedReport reportAddr ) {
            elmevio.sybelia.intf.LinkGeneratorIntf rv = new PortalFuncImpl.LinkGeneratorAdapter(this, linkGen, reportAddr);
            return rv;
        }
        public virtual LinkedReposedReport tryFindReport( ReportRepositoryFile repository, string wantedName ) {
            // The search always starts at the repository root, so the whole tree is searched.
            RRepDirectory directory = repository.getRep().getRoot();
            ReposedReportPath path = this.tryFindPath( directory, wantedName );
            // A found path is linked with empty query arguments, so the result carries no
            // parameters; if no path is found the result is null.
            LinkedReposedReport rv = path != null ? LinkedReposedReport.create( path, elmevio.odl.intf.types.query.RSQueryArgs.EMPTY ) : null;
            return rv;
        }
        private ReposedReportPath tryFindPath( RRepDirectory directory, string wantedName ) {
            ReposedReportPath rv = RepositoryTreeHelper.tryFindReportNode( directory, wantedName );
            // If wantedName matches nothing, the search is repeated with a null name, so the
            // result may come from that second search rather than from the wanted name. Null is
            // returned only when both searches fail.
            return ( rv != null ) ? rv : ( RepositoryTreeHelper.tryFindReportNode( directory, (string) null ) );
        }
        /// <summary>
        /// Forwards each sybelia link call to the logic-layer generator unchanged, except image
        /// links, which also receive the report address fixed at construction.
        /// </summary>
        public class LinkGeneratorAdapter : elmevio.sybelia.intf.LinkGeneratorIntf {
            private PortalFuncImpl this_impl;
            public readonly elmevio.logic.intf.LinkGeneratorIntf linkGen;
            public readonly LinkedReposedReport reportAddr;
            public virtual string invalidLink() {
                string rv = linkGen.invalidLink();
                return rv;
            }
            public virtual LinkedReposedReport tryDecodeLinkParams( LinkParams @params ) {
                LinkedReposedReport rv = linkGen.tryDecodeLinkParams( @params );
                return rv;
            }
            public virtual string encodeLinkParams( LinkedReposedReport link ) {
                string rv = linkGen.encodeLinkParams( link );
                return rv;
            }
            public virtual string createImageLink( string imageName ) {
                // The sybelia call passes only the image name, so the stored reportAddr supplies
                // the second argument the logic-layer generator needs.
                string rv = linkGen.createImageLink( imageName, reportAddr );
                return rv;
            }
            public LinkGeneratorAdapter( PortalFuncImpl this_impl, elmevio.logic.intf.LinkGeneratorIntf param1, LinkedReposedReport param2 ) {
                this.this_impl = this_impl;
                this.linkGen = param1;
                this.reportAddr = param2;
            }
        }
    }
}
