/*
 * Merges SQL mapping data from an older schema into the current one. append keeps the current
 * schema and, for entities present in both, fills in primary key columns from the old mapping and
 * takes its user-defined columns. appendAll copies every old entity definition and every old
 * entity SQL mapping over the current ones, then builds a new schema from the merged parts.
 * Mappings are merged only when both sides are SQL; otherwise the current mapping is kept.
 */
using System;
using elmevio.odl.intf.types.erschema;
using ocean.common;

namespace elmevio.odl.impl.utils {
    public class KeyAppender {
        public static ODDLSchema append(ODDLSchema currentOdl, ODDLSchema oldOdl) {
            ODDLSchema oddlSchema = append(currentOdl, oldOdl, false);
            return oddlSchema;
        }

        private static ODDLSchema append(ODDLSchema currentOdl, ODDLSchema oldOdl, bool all) {
            Mapping mapping = append(currentOdl.getMapping(), oldOdl.getMapping(), all);
            ODDLSchema odl = currentOdl.setMapping(mapping);
            return odl;
        }

        /// <summary>
        /// If the old mapping is SQL and the current one is not, or the old one is XML, the current
        /// mapping is kept. Any other old mapping kind throws.
        /// </summary>
        private static Mapping append(Mapping curMapping, Mapping oldMapping, bool all) {
            Mapping mapping;
            if (oldMapping.isSql()) {
                if (curMapping.isSql()) {
                    mapping = Mapping.createSql(append(curMapping.asSql(), oldMapping.asSql(), all));
                } else {
                    mapping = curMapping;
                }
            } else if (oldMapping.isXml()) {
                mapping = curMapping;
            } else throw Err.errM(oldMapping);
            return mapping;
        }

        private static SQLMapping append(SQLMapping curMapping, SQLMapping oldMapping, bool all) {
            EntitiesSQLMapping curEntities = curMapping.getEntities();
            EntitiesSQLMapping oldEntities = oldMapping.getEntities();
            // With all set, old entries are put under their keys and replace current entries that
            // have the same key.
            if (all) {
                foreach (EntitiesSQLMapping.Entry oldEntity in oldEntities.getAll()) {
                    Err.errN(oldEntity);
                    curEntities = curEntities.put(oldEntity.key, oldEntity.value);
                }
            }else {
                // foreach evaluates getAll once, so replacing entries in curEntities during the
                // loop does not change what is iterated. Entities absent from the old mapping are
                // skipped.
                foreach (EntitiesSQLMapping.Entry entity in curEntities.getAll()) {
                    Err.errN(entity);
                    EntitySQLMapping oldEnt = oldEntities.tryGet(entity.key);
                    if (oldEnt == null) continue;
                    EntitySQLMapping appended = append(entity.value, oldEnt);
                    // User-defined columns are taken from the old entity and replace the current
                    // entity's columns.
                    appended = appended.setUserDefCols(oldEnt.getUserDefCols());
                    curEntities = curEntities.put(entity.key, appended);
                }
            }
            SQLMapping sql = curMapping.setEntities(curEntities);
            return sql;
        }

        private static EntitySQLMapping append(EntitySQLMapping curEnt, EntitySQLMapping oldEnt) {
           // Old primary keys are considered only when the current entity has none; an entity that
           // already has key columns keeps them unchanged.
           if (curEnt.getPkCols().size() == 0) {
                PKColumns pkCols = oldEnt.getPkCols();
                for (int i = 0, n = pkCols.size(); i < n; i++) {
                    PKColumn pkCol = pkCols.get(i);
                    curEnt = append(curEnt, pkCol);
                }
            }
            return curEnt;
        }

        private static EntitySQLMapping append(EntitySQLMapping curEnt, PKColumn pkCol) {
            PKColumns cols = curEnt.getPkCols();
            // A column is added only if it is not yet a key column and some current attribute maps
            // to the same SQL column. For example, old keys ID and CODE with current attributes
            // mapping only ID give the key ID.
            if (!(exists(cols, pkCol.getSqlColumn()) || !exists(curEnt.getAttrs(), pkCol.getSqlColumn()))) {
                cols = cols.add(pkCol);
                curEnt = curEnt.setPkCols(cols);
            }
            return curEnt;
        }

        private static bool exists(AttrsSQLMapping attrs, String sqlColumn) {
            foreach (AttrSQLMapping value in attrs.getAllValues()) {
                Err.errN(value);
                // Column names are compared with exact string equality.
                if (value.getSqlColumn().Equals(sqlColumn))
                    return true;
            }
            return false;
        }

        private static bool exists(PKColumns curCols, String col) {
            for (int i = 0, n = curCols.size(); i < n; i++) {
                PKColumn maps = curCols.get(i);
                if (maps.getSqlColumn().Equals(col))
                    return true;
            }
            return false;
        }

        public static ODDLSchema appendAll(ODDLSchema curOdl, ODDLSchema oldOdl) {
            ERSchema er = appendAll(curOdl.getEr(), oldOdl.getEr());
            Mapping mapping = append(curOdl.getMapping(), oldOdl.getMapping(), true);
            ODDLSchema odl = ODDLSchema.create(er, mapping);
            return odl;
        }

        private static ERSchema appendAll(ERSchema curEr, ERSchema oldEr) {
            EntityDefs oldEntities = oldEr.getEntities();
            EntityDefs curEntities = curEr.getEntities();
            // Old entries are put over the current ones, so an entity defined in both ends up with
            // the old definition.
            int n = oldEntities.size();
            EntityDefs.Entry[] entries = oldEntities.getAll();
            for (int i = 0; i < n; i++) {
                EntityDefs.Entry entry = entries[i];
                Err.errN(entry);
                curEntities = curEntities.put(entry.key, entry.value);
            }
            curEr = curEr.setEntities(curEntities);
            return curEr;
        }
    }
}
