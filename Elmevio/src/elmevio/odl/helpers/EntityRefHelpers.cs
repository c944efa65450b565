/*
 * Reads an entity reference out of an entity-reference option. The entity variant yields its
 * reference, the unknown variant yields null, and any other variant raises Err.errM.
 */
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using ocean.common;

namespace elmevio.odl.helpers {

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

        /// <summary>
        /// Applies the same rule to the option held by the entity type, so an unknown entity gives
        /// null rather than an error.
        /// </summary>
        public static EntityRef tryGetEntity(EntityType ent) {
            EntityRef eOrNull = tryAsEntity(ent.getEntity());
            return eOrNull;
        }
    }
}
