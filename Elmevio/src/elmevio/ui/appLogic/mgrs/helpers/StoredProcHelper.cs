/*
 * Turns stored-procedure result columns into SQL attribute mappings, primary-key lists and record
 * types, and rebuilds a result definition from a schema entity and its SQL mapping. Each builder
 * starts from an EMPTY value and keeps the value returned by put or add. tryGetCurRet filters by
 * entity name, return-entity flag and mapping kind, then getCurRet orders the columns through
 * getAttrPos and marks keys through isPk. toSqlType supplies the SQL type names for both column
 * builders.
 */
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.ui.appLogic.mgrs.helpers
{
    public class StoredProcHelper
    {
        public static AttrsSQLMapping getAttrsSQLMapping(SPResultColArray retColumns) {
            SPResultCol spResultCol;
            // Each pass keeps the value returned by put, so the map grows by one column per pass.
            // The loop index is passed as the third argument, so the first column gets 0.
            AttrsSQLMapping value = AttrsSQLMapping.EMPTY;
            int size = retColumns.size();
            for (int i = 0; i < size; i++) {
                spResultCol = retColumns.get(i);
                value = value.put(spResultCol.getName(), AttrSQLMapping.create(spResultCol.getName(), toSqlType(spResultCol.getType().getType()), new java.lang.Integer(i)));
            }
            return value;
        }

        public static PKColumns getPKColumns(SPResultColArray retColumns) {
            PKColumns value = PKColumns.EMPTY;
            int j2 = retColumns.size();
            for (int j = 0; j < j2; j = j + 1) {
                SPResultCol item = retColumns.get(j);
                // Only columns flagged as key columns are added, and they keep their result order.
                if (item.getIsKeyCol()) {
                    value = value.add(PKColumn.create(item.getName(), item.getType().getType(), toSqlType(item.getType().getType())));
                }
            }
            return value;
        }

        public static string toSqlType(DataType type) {
            // Integer types take the empty branch and reach the final return, so they map to
            // numeric like decimals. Booleans map to varchar like strings.
            if (type.isInteger()) {
            } else if (type.isBoolean()) {
                return "varchar";
            } else if (type.isDecimal()) {
                return "numeric";
            } else if (type.isString()) {
                return "varchar";
            } else if (type.isDatetime()) {
                return "datetime";
            } else {
                // Error types and unrecognized types throw through different Err calls.
                if (type.isError()) {
                    throw ocean.common.Err.err();
                }
                throw ocean.common.Err.errM(type);
            }
            return "numeric";
        }

        public static SQLMapping getSqlMapping(Mapping mapping) {
            if (mapping.isSql()) {
                return mapping.asSql();
            }
            // XML mappings and any other mapping kinds throw instead of returning a value.
            if (mapping.isXml()) {
                throw ocean.common.Err.err();
            }
            throw ocean.common.Err.errM(mapping);
        }

        public static RecAttrType getRecAttrType(SPResultColArray retColumns) {
            RecAttrType value = RecAttrType.EMPTY;
            int size = retColumns.size();
            for (int i = 0; i < size; i++) {
                SPResultCol spResultCol = retColumns.get(i);
                // Each column's full type object is stored under its name, not the string from
                // toSqlType.
                value = value.put(spResultCol.getName(), spResultCol.getType());
            }
            return value;
        }

        public static SPResultDef tryGetCurRet(bool isReturnEntity, string fn, ODDLSchema oddlSchema) {
            Entity entity = oddlSchema.getEr().getEntities().tryGet(fn);
            if (entity == null) {
                return null;
            }
            // The XOR is true when the entity's return-entity flag differs from the one requested,
            // so a mismatch returns null just as a missing entity does.
            if (isReturnEntity ^ entity.getIsReturnEntity()) {
                return null;
            }
            Mapping mapping = oddlSchema.getMapping();
            if (mapping.isSql()) {
                EntitySQLMapping tryGet = mapping.asSql().getEntities().tryGet(fn);
                if (tryGet == null) {
                    return null;
                }
                return getCurRet(isReturnEntity, entity, tryGet);
            } else if (mapping.isXml()) {
                return null;
            } else {
                throw ocean.common.Err.errM(mapping);
            }
        }

        private static SPResultDef getCurRet(bool isReturnEntity, Entity funcEnt, EntitySQLMapping sqlFuncRet) {
            AttrsSQLMapping attrs = sqlFuncRet.getAttrs();
            PKColumns pkCols = sqlFuncRet.getPkCols();
            RecAttrType.Entry[] all = funcEnt.getAttr().getAll();
            SPResultColArray value = SPResultColArray.EMPTY;
            int length = all.Length;
            // The array is filled by position instead of being appended to, so columns can end up
            // out of attribute order.
            SPResultCol[] array = new SPResultCol[length];
            for (int i = 0; i < all.Length; i++) {
                RecAttrType.Entry entry = all[i];
                ocean.common.Err.errN(entry);
                AttrSQLMapping tryGet = attrs.tryGet(entry.key);
                ocean.common.Err.errN(tryGet);
                string sqlColumn = tryGet.getSqlColumn();
                // For example, take attributes A then B with ordinal positions 1 and 0. A return
                // entity gives B, A, and any other entity gives A, B. An ordinal at or beyond the
                // attribute count throws IndexOutOfRangeException.
                array[getAttrPos(isReturnEntity, tryGet, i)] = SPResultCol.create(entry.key, entry.value, isPk(pkCols, sqlColumn));
            }
            // The second pass copies the slots in index order. A slot that no attribute filled is
            // still null when it is passed to Err.errN.
            for (int i = 0; i < array.Length; i++) {
                SPResultCol spResultCol = array[i];
                ocean.common.Err.errN(spResultCol);
                value = value.add(spResultCol);
            }
            return SPResultDef.create(value);
        }

        private static int getAttrPos(bool isReturnEntity, AttrSQLMapping sqlAttr, int i) {
            if (isReturnEntity) {
                java.lang.Integer tryGetOrdinalPos = sqlAttr.tryGetOrdinalPos();
                ocean.common.Err.errN(tryGetOrdinalPos);
                return tryGetOrdinalPos.intValue();
            }
            return i;
        }

        private static bool isPk(PKColumns pkCols, string sqlColName) {
            int size = pkCols.size();
            for (int i = 0; i < size; i++) {
                // Key status is matched on the SQL column name, not the attribute name, using a
                // case-sensitive ordinal string comparison.
                if (pkCols.get(i).getSqlColumn().Equals(sqlColName)) {
                    return true;
                }
            }
            return false;
        }

        public StoredProcHelper() : base()
        {
        }
    }

}
