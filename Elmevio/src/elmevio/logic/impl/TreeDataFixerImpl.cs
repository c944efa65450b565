/*
 * Fixes tree data against a report schema by passing both to the odl_rs TreeDataFixer and
 * returning its result; the class holds no state.
 */
namespace elmevio.logic.impl {
    using elmevio.logic.intf;
    using elmevio.odl.intf.types.datatypes;
    using elmevio.reportschema.document;

    public class TreeDataFixerImpl : TreeDataFixerIntf {
        public virtual TreeData fixTreeData( TreeData td, ReportSchema rs ) {
            TreeData rv = elmevio.logic.odl_rs.TreeDataFixer.fix( td, rs );
            return rv;
        }
        public TreeDataFixerImpl() {
        }
    }
}
