/*
 * Answers primary-key questions from the entity mapping of a schema. SQL mappings are checked per
 * entity for primary-key columns. XML mappings are treated as always having a key, so they never
 * report an entity without one. Any other mapping kind raises Err.errM.
 */
using elmevio.odl.intf.types.erschema;
using ocean.common;

namespace elmevio.odl.helpers {

    public class PrimaryKeyHelper {

        public static bool hasPK(string entName, ODDLSchema oddl) {
            Mapping m = oddl.getMapping();
            bool r;
            if (m.isSql()) {
                SQLMapping sql = m.asSql();
                EntitiesSQLMapping ents = sql.getEntities();
                // An entity missing from the SQL mapping counts as having no primary key.
                EntitySQLMapping eOrNull = ents.tryGet(entName);
                if (eOrNull == null) {
                    r = false;
                } else {
                    r = eOrNull.getPkCols().size() > 0;
                }
            } else if (m.isXml()) {
                r = true;
            } else {
                throw Err.errM(m);
            }
            return r;
        }

        /// <summary>
        /// Collects every SQL-mapped entity with zero primary-key columns, keyed by entity name; an
        /// XML mapping leaves the set empty.
        /// </summary>
        public static EntsWithoutPK createEntsWithoutPK(Mapping mapping) {
            EntsWithoutPK b = EntsWithoutPK.EMPTY;
            if (mapping.isSql()) {
                SQLMapping sql = mapping.asSql();
                EntitiesSQLMapping es = sql.getEntities();
                foreach (var e in es.getAll()) {
                    if (e != null) {
                        EntitySQLMapping v = e.value;
                        if (v.getPkCols().size() == 0) {
                            EntWithoutPK no = EntWithoutPK.create(e.key);
                            // put returns the updated set rather than changing b, so the result
                            // has to be assigned back or the entry is lost.
                            b = b.put(no);
                        }
                    }
                }
            } else if (mapping.isXml()) {
                // skip
            } else {
                throw Err.errM(mapping);
            }
            return b;
        }
    }
}
