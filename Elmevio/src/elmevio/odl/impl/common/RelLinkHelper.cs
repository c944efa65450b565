/*
 * Resolves the relationship a link refers to: a user-defined relationship on the link wins,
 * otherwise the link's name is looked up, which may return null.
 */
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.odl.impl.common {
    public class RelLinkHelper {
        public static Relationship tryGetRelationship(RelLink relLink, RelationshipDefs rels) {

            UserDefRel udr = relLink.tryGetUserDefRel();

            Relationship @out;
            if (udr != null) {
                @out = udr.getRel();
            } else {
                @out = rels.tryGet(relLink.getRelRef().getRelName());
            }
            return @out;

        }

    }
}
