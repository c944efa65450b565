/*
 * Reads an entity reference out of an entity-reference option. The entity variant yields its
 * reference, unknown yields null, and any other variant raises Err.errM; tryGetEntity applies the
 * same rule to an entity type's option.
 */
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using ocean.common;

namespace elmevio.odl.impl.common {

    public class EntityRefHelpers {

        public static EntityRef tryAsEntity(EntityRefOption entOpt) {
            EntityRef eOrNull;
            if (entOpt.isEntity()) {
                eOrNull = entOpt.asEntity();
            } else if (entOpt.isUnknown()) {
                eOrNull = null;
            } else {
                throw Err.errM(entOpt);
            }
            return eOrNull;
        }

        public static EntityRef tryGetEntity(EntityType ent) {
            EntityRef eOrNull = tryAsEntity(ent.getEntity());
            return eOrNull;
        }
    }
}
