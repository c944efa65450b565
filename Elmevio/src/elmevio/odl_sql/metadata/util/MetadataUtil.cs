/*
 * Reconciles a list of key constraints with rowsets of foreign-key references and key columns, and
 * drops any constraint the rowsets contradict. updateKeys merges foreign references first, then
 * primary-key columns, then foreign-key columns, then removes constraints left without columns,
 * and finally attaches a name index. Each merge step looks keys up through an index built from the
 * current list and removes nothing until its whole rowset is processed. Problems produce warnings
 * rather than exceptions, except for an unrecognised key kind.
 */
namespace elmevio.odl_sql.metadata.util {
    using elmevio.odl_sql.common;
    using elmevio.odl_sql.metadata.types;

    public class MetadataUtil {
        public static ISIndexedKeys updateKeys(ISKeys keys, ForeignKeysRowset foreignKeys, KeyColumnsRowset pkCols, KeyColumnsRowset fkCols) {
            keys = mergeForeignKeys(keys, foreignKeys);
            keys = mergeKeyCols(keys, pkCols);
            keys = mergeKeyCols(keys, fkCols);
            keys = filterEmptyCols(keys);
            ISIndexedKeys ret = addIndex(keys);
            return ret;
        }

        private static ISKeys filterEmptyCols(ISKeys keys) {
            int i;
            ISKey key;
            // Walks from the end so that removing index i does not shift the positions of entries
            // not yet visited.
            for (i = keys.size() - 1; i >= 0; i--) {
                key = keys.get(i);
                if (key.getColumns().size() == 0) {
                    warn(key.getName(), "constraint without columns");
                    keys = keys.remove(i);
                }
            }
            return keys;
        }

        private static ISKeys mergeForeignKeys(ISKeys keys, ForeignKeysRowset rowset) {
            QNameIndex kIdx = getIndex(keys);
            QNameIndex invalid = QNameIndex.EMPTY;
            int idx;
            ForeignKeysRow row;
            ISQName fkName;
            ISQName uqName;
            int kIdxVal;
            bool needsRemoval;
            ISKey key;
            // Positions in kIdx stay valid during the loop because matched keys are replaced at
            // the same position and removals wait until after it.
            for (idx = 0; idx < rowset.size(); idx++) {
                row = rowset.get(idx);
                fkName = ISQName.create(row.getFkName(), row.getFkSchema(), null);
                uqName = ISQName.create(row.getUqName(), row.getUqSchema(), null);
                kIdxVal = QNameUtils.tryGetEntry(kIdx, fkName);
                needsRemoval = false;
                if (kIdxVal == -1) {
                    warn(fkName, "not found in table constraints");
                } else if (!QNameUtils.hasQName(kIdx, uqName)) {
                    warn(fkName, "reference to an unexistent constraint " + uqName);
                } else {
                    key = keys.get(kIdxVal);
                    if (!isForeign(key)) {
                        warn(fkName, "foreign key constraint expected");
                    } else {
                        // The key's kind is replaced by a foreign kind that carries the referenced
                        // constraint name uqName.
                        key = key.setKind(ISKeyType.createForeign(uqName));
                        keys = keys.put(kIdxVal, key);
                        needsRemoval = true;
                    }
                }
                // Any failed row marks fkName invalid, so removeInvalid drops every constraint
                // with that name, including duplicates that getIndex left unindexed.
                if (!needsRemoval) {
                    invalid = QNameUtils.putEntry(invalid, fkName, -1);
                }
            }
            keys = removeInvalid(keys, invalid);
            return keys;
        }

        private static ISKeys mergeKeyCols(ISKeys keys, KeyColumnsRowset rowset) {
            QNameIndex kIdx = getIndex(keys);
            QNameIndex invalid = QNameIndex.EMPTY;
            int idx;
            KeyColumnsRow row;
            ISQName keyName;
            int kIdxVal;
            bool needsRemoval;
            ISKey key;
            ColumnNameList cols;
            for (idx = 0; idx < rowset.size(); idx++) {
                row = rowset.get(idx);
                keyName = ISQName.create(row.getKeyName(), row.getKeySchema(), null);
                kIdxVal = QNameUtils.tryGetEntry(kIdx, keyName);
                needsRemoval = false;
                if (kIdxVal == -1) {
                    warn(keyName, "invalid constraint");
                } else {
                    key = keys.get(kIdxVal);
                    cols = key.getColumns();
                    // Each row appends one column, and the new count must equal the row's
                    // position, so a key's rows must arrive in position order starting at 1. For
                    // example, a key with one column accepts a row at position 2 and rejects one
                    // at position 3.
                    cols = cols.add(row.getColName());
                    if (cols.size() != java.lang.Integer.parseInt(row.getPos())) {
                        warn(keyName, "invalid column position info " + row);
                    } else {
                        key = key.setColumns(cols);
                        keys = keys.put(kIdxVal, key);
                        needsRemoval = true;
                    }
                }
                // A bad row invalidates the whole key, even if earlier rows already added columns
                // to it.
                if (!needsRemoval) {
                    invalid = QNameUtils.putEntry(invalid, keyName, -1);
                }
            }
            keys = removeInvalid(keys, invalid);
            return keys;
        }

        private static ISIndexedKeys addIndex(ISKeys keys) {
            QNameIndex idx = getIndex(keys);
            ISIndexedKeys ret = ISIndexedKeys.create(keys, idx);
            return ret;
        }

        /// <summary>
        /// Maps each constraint name to its position. For a duplicated name only the first
        /// occurrence is indexed; later ones stay in the list but cannot be found by name.
        /// </summary>
        private static QNameIndex getIndex(ISKeys keys) {
            QNameIndex idx = QNameIndex.EMPTY;
            int i;
            ISQName qname;
            for (i = 0; i < keys.size(); i++) {
                qname = keys.get(i).getName();
                if (QNameUtils.hasQName(idx, qname)) {
                    warn(qname, "constraint with duplicated name");
                } else {
                    idx = QNameUtils.putEntry(idx, qname, i);
                }
            }
            return idx;
        }

        /// <summary>
        /// Builds a new list in the original order and skips every key whose name appears in
        /// invalid; the positions stored in invalid are ignored.
        /// </summary>
        private static ISKeys removeInvalid(ISKeys keys, QNameIndex invalid) {
            ISKeys ret = ISKeys.EMPTY;
            int i;
            ISKey key;
            ISQName name;
            for (i = 0; i < keys.size(); i++) {
                key = keys.get(i);
                name = key.getName();
                if (!QNameUtils.hasQName(invalid, name)) {
                    ret = ret.add(key);
                }
            }
            return ret;
        }

        /// <summary>
        /// Primary and unique kinds give false and foreign gives true; any other kind throws
        /// ODLSqlErr.err() instead of warning.
        /// </summary>
        private static bool isForeign(ISKey key) {
            ISKeyType kind = key.getKind();
            bool ret;
            if (kind.isPrimary() || kind.isUnique()) {
                ret = false;
            } else if (kind.isForeign()) {
                ret = true;
            } else {
                throw ODLSqlErr.err();
            }
            return ret;
        }

        public static void warn(ISQName name, string msg) {
            ODLSqlErr.warn("removing uncoherent metadata constraint " + name + ": " + msg + "!");
        }

        /// <summary>
        /// Reports a foreign key whose target table does not exist; it only warns and changes
        /// nothing.
        /// </summary>
        public static void warnBadRel(ISKey key, ISQName table) {
            ODLSqlErr.warn("cannot add relation defined by foreign key " + key.getName() + ", because table " + table + " does not exist");
        }
    }
}
