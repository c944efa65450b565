/*
 * Resolves relationship links and tells whether a path of links can reach at most one row at each
 * step.
 */
using elmevio.odl.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using ocean.common;

namespace elmevio.odl.helpers {
    public class RelLinkHelper {

        /// <summary>
        /// A user-defined relationship carried by the link wins; otherwise the name is looked up in
        /// rels, and null comes back when that lookup finds nothing.
        /// </summary>
        public static Relationship tryGetRelationship(
                RelLink relLink, RelationshipDefs rels) {
            UserDefRel userDef = relLink.tryGetUserDefRel();
            Relationship rOrNull;
            if (userDef != null) {
                rOrNull = userDef.getRel();
            } else {
                rOrNull = rels.tryGet(relLink.getRelRef().getRelName());
            }
            return rOrNull;
        }

        /// <summary>
        /// An empty path counts as single; a link whose relationship cannot be resolved raises
        /// Err.err.
        /// </summary>
        public static bool isSinglePath(
                RelationshipDefs defs, LinkPath path) {
            for (int i = 0; i < path.size(); i++) {
                Relationship r = tryGetRelationship(path.get(i), defs);
                if (r == null) {
                    throw Err.err();
                }
                RelLink pathElm = path.get(i);
                // A forward step uses the target quantity and a backward step the source quantity.
                // For example, a forward link whose target is Many, or any link flagged to
                // iterate, makes the path not single.
                if (pathElm.getForward() && isToMany(r.getQtyTo()) ||
                        !pathElm.getForward() && isToMany(r.getQtyFrom()) ||
                        pathElm.getIterate()) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// One and OneOrNone count as not many, Many counts as many, and any other quantity raises
        /// Err.errM.
        /// </summary>
        private static bool isToMany(RelQty qty) {
            bool isMany;
            if (qty.isOne() || qty.isOneOrNone()) {
                isMany = false;
            } else if (qty.isMany()) {
                isMany = true;
            } else {
                throw Err.errM(qty);
            }
            return isMany;
        }
    }
}
