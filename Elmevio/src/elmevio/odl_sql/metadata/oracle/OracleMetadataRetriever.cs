/*
 * Reads Oracle schema metadata for the connected user and turns it into one InformationSchema.
 * tryRetrieveMetadata runs eight queries in a fixed order through the driver. It converts each raw
 * rowset into a typed rowset by column position and hands them to asInformationSchema, which
 * builds tables, functions and keys. Tables come from user table columns, from result-table
 * columns and from TABLE-typed return values found in the parameter rows; functions come from
 * routine rows and then gain their parameters. Every list and index update reassigns the value
 * returned by add, put or putEntry, and each builder carries a name-to-position index alongside
 * its list.
 */
namespace elmevio.odl_sql.metadata.oracle{
using elmevio.odl_sql.metadata.types;
using elmevio.odl_sql.sql.connection;
using elmevio.odl_sql.sql.exceptions;
using ocean.common;
using System;
public class OracleMetadataRetriever{
private const string CONSTRAINT_TYPE_FOREIGN_KEY="R";
private const string CONSTRAINT_TYPE_UNIQUE_KEY="U";
private const string CONSTRAINT_TYPE_PRIMARY_KEY="P";
private const string NULLABLE_YES="Y";
/// <summary>
/// Returns null when any query fails with a connection or SQL error; a result that is neither an
/// error nor data throws instead. Results are read back by slot, so each query's position in the
/// array must match the converter applied to resl at that index below.
/// </summary>
public static elmevio.odl_sql.metadata.types.InformationSchema tryRetrieveMetadata(elmevio.odl_sql.sql.connection.OracleDriverIntf driver) {
string[] queries = new string[8];
// The schema value is USER, so every column row is tagged with the connected user; the select has
// no package column, and asColumnsRowset fills that argument with null.
queries[0] = "SELECT table_name, user, column_name, nullable, data_type, data_precision\n FROM user_tab_columns";
queries[1] = "SELECT constraint_name, user u, constraint_type, table_name, \n owner table_owner\n FROM user_constraints\n WHERE constraint_type in (\'P\', \'U\', \'R\')\n ORDER BY constraint_name, u";
queries[2] = "SELECT constraint_name fk_name, user fk_sch,\n r_constraint_name uq_name, r_owner uq_sch\n  FROM user_constraints                  \n  WHERE constraint_type = \'R\' \n ORDER BY constraint_name, fk_sch";
// Ordering by constraint name, owner and position keeps each key's columns together and in key
// order; query 4 does the same for primary and unique keys.
queries[3] = "SELECT cc.constraint_name c_name, user c_own, \n cc.position lp, cc.column_name colname, cs.constraint_type c_type\n FROM user_cons_columns cc JOIN user_constraints cs ON\n (cc.constraint_name = cs.constraint_name\n AND cc.owner= cs.owner)                      \n WHERE cs.constraint_type = \'R\'        \n ORDER BY cc.constraint_name, c_own, cc.position";
queries[4] = "\n SELECT cc.constraint_name c_name, user c_own, \n cc.position lp, cc.column_name colname, cs.constraint_type c_type\n FROM user_cons_columns cc JOIN user_constraints cs ON\n (cc.constraint_name = cs.constraint_name\n AND cc.owner= cs.owner)                     \n WHERE cs.constraint_type in (\'P\', \'U\')\n ORDER BY cc.constraint_name, c_own, cc.position";
queries[5] = elmevio.odl_sql.metadata.oracle.OracleMetadataQueries.LIST_ROUTINES_SQL;
queries[6] = elmevio.odl_sql.metadata.oracle.OracleMetadataQueries.LIST_PARAMETERS_SQL;
queries[7] = elmevio.odl_sql.metadata.oracle.OracleMetadataQueries.LIST_RESULT_TABLES_SQL;
elmevio.odl_sql.sql.types.SqlRowset[] resl = tryExecuteQueries(driver, queries);
if (resl != null) {
elmevio.odl_sql.metadata.types.OracleColumnsRowset columns = asColumnsRowset(resl[0]);
elmevio.odl_sql.metadata.types.ConstraintsRowset constraints = asConstraintsRowset(resl[1]);
elmevio.odl_sql.metadata.types.ForeignKeysRowset foreignKeys = asForeignKeysRowset(resl[2]);
elmevio.odl_sql.metadata.types.KeyColumnsRowset fkCols = asKeyColumnsRowset(resl[3]);
elmevio.odl_sql.metadata.types.KeyColumnsRowset pkCols = asKeyColumnsRowset(resl[4]);
elmevio.odl_sql.metadata.types.OracleRoutinesRowset routines = asRoutinesRowset(resl[5]);
elmevio.odl_sql.metadata.types.OracleParametersRowset parameters = asParametersRowset(resl[6]);
elmevio.odl_sql.metadata.types.OracleColumnsRowset resultTables = asFuncitonColumnsRowset(resl[7]);
return asInformationSchema(columns, constraints, foreignKeys, fkCols, pkCols, routines, parameters, resultTables);
} else {
return null;
}
}
/// <summary>
/// Runs the queries one by one and stops at the first connection or SQL error, returning null
/// without running the remaining queries. Slot i of the result holds the rowset of queries[i].
/// </summary>
private static elmevio.odl_sql.sql.types.SqlRowset[] tryExecuteQueries(elmevio.odl_sql.sql.connection.OracleDriverIntf driver, string[] queries) {
elmevio.odl_sql.sql.types.SqlRowset[] resl = new elmevio.odl_sql.sql.types.SqlRowset[queries.Length];
for (int i = 0; i < queries.Length; i++) {
string query = queries[i];
elmevio.odl_sql.sql.types.SQLQueryResult res = driver.executeQuery(query);
if (res.isConnectionError() || res.isSqlError()) { 
return null;
};
if (res.isData()) { 
resl[i] = res.asData();
} else { throw elmevio.odl_sql.sql.exceptions.ExceptionFactory.createUnexpectedResultException(res); };
}
return resl;
}
/// <summary>
/// Tables, functions and keys are built independently. Key constraints start with no columns and
/// are passed to updateKeys together with the foreign-key rows and the ordered key columns.
/// </summary>
private static elmevio.odl_sql.metadata.types.InformationSchema asInformationSchema(elmevio.odl_sql.metadata.types.OracleColumnsRowset columns, elmevio.odl_sql.metadata.types.ConstraintsRowset constraints, elmevio.odl_sql.metadata.types.ForeignKeysRowset foreignKeys, elmevio.odl_sql.metadata.types.KeyColumnsRowset fkCols, elmevio.odl_sql.metadata.types.KeyColumnsRowset pkCols, elmevio.odl_sql.metadata.types.OracleRoutinesRowset routines, elmevio.odl_sql.metadata.types.OracleParametersRowset parameters, elmevio.odl_sql.metadata.types.OracleColumnsRowset resultTables) {
ISIndexedTables tables = getTables(columns, resultTables, parameters);
ISIndexedFunctions functions = getFunctions(routines, parameters, resultTables);
ISKeys keyConstraints = getKeys(constraints);
ISIndexedKeys keys = elmevio.odl_sql.metadata.util.MetadataUtil.updateKeys(keyConstraints, foreignKeys, pkCols, fkCols);
InformationSchema yield = InformationSchema.create(tables, keys, functions);
return yield;
}
private static ISIndexedFunctions getFunctions(OracleRoutinesRowset routines, OracleParametersRowset parameters, OracleColumnsRowset resultTables) {
ISIndexedFunctions indexedFuncs = createFunctions(routines);
indexedFuncs = addParameters(indexedFuncs, parameters);
return indexedFuncs;
}
/// <summary>
/// Every routine row becomes a function, duplicates included, but only the first row with a given
/// qualified name is indexed, at its row position i. Later duplicates are warned about and left out
/// of the index. For example, rows A, B, A give the index {A:0, B:1} while the list holds three
/// functions.
/// </summary>
private static ISIndexedFunctions createFunctions(OracleRoutinesRowset routines) {
ISFunctions funcs = ISFunctions.EMPTY;
elmevio.odl_sql.metadata.types.QNameIndex index = elmevio.odl_sql.metadata.types.QNameIndex.EMPTY;
int len = routines.size();
for (int i = 0; i < len; i++) {
OracleRoutinesRow row = routines.get(i);
elmevio.odl_sql.metadata.types.ISQName qname = ISQName.create(row.getFunction_name(), row.getFunction_schema(), row.tryGetFunction_package());
ISFunction func = ISFunction.create(qname, ISParameters.EMPTY, row.getDatatype());
funcs = funcs.add(func);
if (elmevio.odl_sql.metadata.util.QNameUtils.hasQName(index, qname)) { 
elmevio.odl_sql.metadata.util.MetadataUtil.warn(qname, "Duplicated routine name");
continue;
};
index = elmevio.odl_sql.metadata.util.QNameUtils.putEntry(index, qname, i);
}
return ISIndexedFunctions.create(funcs, index);
}
private static ISIndexedFunctions addParameters(ISIndexedFunctions indexedFuncs, OracleParametersRowset parameters) {
ISFunctions funcs = indexedFuncs.getFunctions();
elmevio.odl_sql.metadata.types.QNameIndex index = indexedFuncs.getIndex();
for (int i = 0; i < parameters.size(); i++) {
OracleParametersRow row = parameters.get(i);
// Only rows at data level "0" that are not at position "0" become parameters. Rows at position "0"
// are left to processParameter, which treats a TABLE there as a returned table. Both tests are
// exact string comparisons.
if (!row.getPosition().Equals("0") && row.getData_level().Equals("0")) { 
elmevio.odl_sql.metadata.types.ISQName qname = ISQName.create(row.getFunction_name(), row.getFunction_schema(), row.tryGetFunction_package());
int ix = elmevio.odl_sql.metadata.util.QNameUtils.tryGetEntry(index, qname);
if (ix == -1) { 
elmevio.odl_sql.metadata.util.MetadataUtil.warn(qname, "routine not found");
} else { 
// Parameters attach to the indexed first function of a duplicated name. The function is read,
// extended and written back at the same slot, so parameters accumulate in row order.
ISFunction function = funcs.get(ix);
ISParameters parms = function.getParameters();
ISParameter parm = ISParameter.create(row.getParameter_name(), row.getData_type(), row.getParameter_mode());
parms = parms.add(parm);
function = function.setParameters(parms);
funcs = funcs.put(ix, function);
};
};
}
return ISIndexedFunctions.create(funcs, index);
}
/// <summary>
/// Each P, U or R constraint becomes a key with an empty column list, and rows of any other type
/// are skipped.
/// </summary>
private static ISKeys getKeys(ConstraintsRowset rowset) {
elmevio.odl_sql.metadata.types.ISKeys keys = elmevio.odl_sql.metadata.types.ISKeys.EMPTY;
for (int i = 0; i < rowset.size(); i++) {
ConstraintsRow row = rowset.get(i);
ISQName tcQName = ISQName.create(row.getTcName(), row.getTcSchema(), null);
ISQName tableQName = ISQName.create(row.getTableName(), row.getTableSchema(), null);
ISKeyType keyType = tryMkKind(row.getTcType());
if (keyType == null) { 
continue;
};
keys = keys.add(ISKey.create(tcQName, tableQName, ColumnNameList.EMPTY, keyType));
}
return keys;
}
private static ISKeyType tryMkKind(string type) {
ISKeyType yield;
if ("P".Equals(type)) { 
yield = ISKeyType.createPrimary();
} else { if ("U".Equals(type)) { 
yield = ISKeyType.createUnique();
} else { if ("R".Equals(type)) { 
// Foreign keys get a referenced name built from empty parts, since the constraint row carries no
// reference; the foreign-key rows reach updateKeys separately.
yield = ISKeyType.createForeign(ISQName.create("", "", null));
} else { 
yield = null;
};};};
return yield;
}
/// <summary>
/// Order matters: plain table columns come first, then result-table columns, then tables derived
/// from parameters. A result-table row whose qualified name is already indexed adds its column to
/// that existing table. processParameter does nothing for a function name that is already indexed,
/// so the earlier source wins.
/// </summary>
private static ISIndexedTables getTables(OracleColumnsRowset rowset, OracleColumnsRowset resultTables, OracleParametersRowset parameters) {
ISIndexedTables indexed = ISIndexedTables.create(ISTables.EMPTY, elmevio.odl_sql.metadata.types.QNameIndex.EMPTY);
indexed = addTables(indexed, rowset, false);
indexed = addTables(indexed, resultTables, true);
indexed = addTables(indexed, parameters);
return indexed;
}
private static ISIndexedTables addTables(ISIndexedTables indexed, OracleColumnsRowset rowset, bool isReturnTable) {
ISTables tables = indexed.getTables();
elmevio.odl_sql.metadata.types.QNameIndex index = indexed.getIndex();
for (int i = 0; i < rowset.size(); i++) {
OracleColumnsRow row = rowset.get(i);
ISQName qname = ISQName.create(row.getTableName(), row.getTableSchema(), row.tryGetTablePackage());
// A new name is indexed at the current list length before its empty table is appended, so the
// index and the list position agree. Rows of one table need not be adjacent, because each row is
// placed through the index lookup.
if (!elmevio.odl_sql.metadata.util.QNameUtils.hasQName(index, qname)) { 
index = elmevio.odl_sql.metadata.util.QNameUtils.putEntry(index, qname, tables.size());
tables = tables.add(ISTable.create(qname, ISColumns.EMPTY, isReturnTable));
};
int ix = elmevio.odl_sql.metadata.util.QNameUtils.tryGetEntry(index, qname);
if (ix == -1) { 
elmevio.odl_sql.metadata.util.MetadataUtil.warn(qname, "table not found");
continue;
};
tables = addColumn(tables, ix, getISColumn(row));
}
return ISIndexedTables.create(tables, index);
}
/// <summary>
/// Folds the parameter rows through processParameter, carrying the previous name, whether
/// return-table fields are being read, whether a table is pending, and the columns collected so
/// far. A pending table is emitted when the name changes, so rows of one function must be
/// contiguous; the check after the loop emits the last one.
/// </summary>
private static ISIndexedTables addTables(ISIndexedTables indexed, OracleParametersRowset parameters) {
ISQName prevName = ISQName.create("", "", null);
bool returnArgs = false;
bool addTable = false;
ISColumns tableColumns = ISColumns.EMPTY;
int len = parameters.size();
for (int i = 0; i < len; i++) {
OracleParametersRow row = parameters.get(i);
ISQName qname = ISQName.create(row.getFunction_name(), row.getFunction_schema(), row.tryGetFunction_package());
ParameterTableResult res = processParameter(indexed, prevName, qname, row, tableColumns, addTable, returnArgs);
prevName = qname;
returnArgs = res.getReturnArgs();
addTable = res.getAddTable();
tableColumns = res.getTableColumns();
indexed = res.getIndexed();
}
if (addTable) { 
indexed = OracleMetadataRetriever.addTable(indexed, ISTable.create(prevName, tableColumns, true));
};
return indexed;
}
/// <summary>
/// Example for an unindexed F: (level 0, position 0, TABLE) starts a table with no columns; (level
/// 1, PL/SQL RECORD) keeps collecting; (level 2, ID) and (level 2, NAME) become columns; (level 0,
/// position 1) stops collecting. When G's first row arrives, table F with columns ID and NAME is
/// added as a return table and indexed.
/// </summary>
private static ParameterTableResult processParameter(ISIndexedTables indexed, ISQName prevName, ISQName qname, OracleParametersRow row, ISColumns tableColumns, bool addTable, bool returnArgs) {
string rowDataLevel = row.getData_level();
string dataType = row.getData_type().ToUpper();
string position = row.getPosition();
if (!elmevio.odl_sql.metadata.util.QNameUtils.hasQName(indexed.getIndex(), qname)) { 
// The previous function's pending table is flushed only when the name changes, before this row can
// reset the collected columns.
if (!prevName.eq(qname)) { 
if (addTable) { 
addTable = false;
indexed = OracleMetadataRetriever.addTable(indexed, ISTable.create(prevName, tableColumns, true));
};
};
if (rowDataLevel.Equals("0")) { 
if (position.Equals("0") && dataType.Equals("TABLE")) { 
tableColumns = ISColumns.EMPTY;
returnArgs = true;
addTable = true;
} else { 
returnArgs = false;
};
};
if (returnArgs) { 
if (rowDataLevel.Equals("1")) { 
// A level-1 element that is not a record type ends collection but leaves the table pending, so a
// table of scalars is added with no columns. Because the type was upper-cased above, the match
// ignores case and finds RECORD anywhere in the type name.
if (dataType.IndexOf("RECORD") == -1) { 
returnArgs = false;
};
} else { if (rowDataLevel.Equals("2")) { 
tableColumns = tableColumns.add(getISColumn(row));
};};
};
} else { 
// A pending table of the previous function is added before the flag is cleared for this already
// indexed name.
if (addTable) { 
indexed = OracleMetadataRetriever.addTable(indexed, ISTable.create(prevName, tableColumns, true));
};
// returnArgs keeps its value here; the next level-0 row of an unindexed function resets it.
addTable = false;
};
ParameterTableResult yield = ParameterTableResult.create(returnArgs, addTable, indexed, tableColumns);
return yield;
}
private static ISIndexedTables addTable(ISIndexedTables indexed, ISTable table) {
// The table is indexed at the current list length and then appended, so its position matches the
// index entry.
elmevio.odl_sql.metadata.types.QNameIndex resIndex = elmevio.odl_sql.metadata.util.QNameUtils.putEntry(indexed.getIndex(), table.getName(), indexed.getTables().size());
ISTables resTables = indexed.getTables().add(table);
ISIndexedTables yield = ISIndexedTables.create(resTables, resIndex);
return yield;
}
private static ISColumn getISColumn(OracleParametersRow row) {
// Parameter-derived columns are never nullable and carry no precision.
ISColumn yield = ISColumn.create(row.getParameter_name(), row.getData_type(), false, null);
return yield;
}
private static ISTables addColumn(ISTables tables, int ix, ISColumn col) {
// Reads the table, appends the column and writes the table back at ix; callers must keep the
// returned list.
ISTable theTable = tables.get(ix);
elmevio.odl_sql.metadata.types.ISColumns cols = theTable.getColumns();
cols = cols.add(col);
theTable = theTable.setColumns(cols);
ISTables yield = tables.put(ix, theTable);
return yield;
}
private static ISColumn getISColumn(OracleColumnsRow row) {
// Only an exact "Y" counts as nullable. Any other value, including a NULL that get turned into an
// empty string, is not nullable.
bool isNullable = "Y".Equals(row.getIsNullable());
ISColumn col = ISColumn.create(row.getColName(), row.getDataType(), isNullable, row.tryGetPrecision());
return col;
}
private static OracleColumnsRowset asColumnsRowset(elmevio.odl_sql.sql.types.SqlRowset rowset) {
OracleColumnsRowset @out = OracleColumnsRowset.EMPTY;
for (int i = 0; i < rowset.size(); i++) {
elmevio.odl_sql.sql.types.SqlRow row = rowset.get(i);
// The package argument is null because query 0 has no such column; the precision at index 5 may
// stay null.
OracleColumnsRow resRow = OracleColumnsRow.create(get(row, 0), get(row, 1), null, get(row, 2), get(row, 3), get(row, 4), tryGet(row, 5));
@out = @out.add(resRow);
}
return @out;
}
private static OracleColumnsRowset asFuncitonColumnsRowset(elmevio.odl_sql.sql.types.SqlRowset rowset) {
OracleColumnsRowset @out = OracleColumnsRowset.EMPTY;
for (int i = 0; i < rowset.size(); i++) {
elmevio.odl_sql.sql.types.SqlRow row = rowset.get(i);
// Result-table rows carry a possibly null package in column 2, which shifts the remaining fields
// by one compared with asColumnsRowset.
OracleColumnsRow resRow = OracleColumnsRow.create(get(row, 0), get(row, 1), tryGet(row, 2), get(row, 3), get(row, 4), get(row, 5), tryGet(row, 6));
@out = @out.add(resRow);
}
return @out;
}
private static ConstraintsRowset asConstraintsRowset(elmevio.odl_sql.sql.types.SqlRowset rowset) {
ConstraintsRowset @out = ConstraintsRowset.EMPTY;
for (int i = 0; i < rowset.size(); i++) {
elmevio.odl_sql.sql.types.SqlRow row = rowset.get(i);
ConstraintsRow resRow = ConstraintsRow.create(get(row, 0), get(row, 1), get(row, 2), get(row, 3), get(row, 4));
@out = @out.add(resRow);
}
return @out;
}
private static ForeignKeysRowset asForeignKeysRowset(elmevio.odl_sql.sql.types.SqlRowset rowset) {
ForeignKeysRowset @out = ForeignKeysRowset.EMPTY;
for (int i = 0; i < rowset.size(); i++) {
elmevio.odl_sql.sql.types.SqlRow row = rowset.get(i);
ForeignKeysRow resRow = ForeignKeysRow.create(get(row, 0), get(row, 1), get(row, 2), get(row, 3));
@out = @out.add(resRow);
}
return @out;
}
private static KeyColumnsRowset asKeyColumnsRowset(elmevio.odl_sql.sql.types.SqlRowset rowset) {
KeyColumnsRowset @out = KeyColumnsRowset.EMPTY;
for (int i = 0; i < rowset.size(); i++) {
elmevio.odl_sql.sql.types.SqlRow row = rowset.get(i);
KeyColumnsRow resRow = KeyColumnsRow.create(get(row, 0), get(row, 1), get(row, 2), get(row, 3));
@out = @out.add(resRow);
}
return @out;
}
/// <summary>
/// Used for required columns: a SQL NULL becomes an empty string, so callers always receive a
/// non-null string.
/// </summary>
private static string get(elmevio.odl_sql.sql.types.SqlRow row, int ix) {
string value = tryGet(row, ix);
return value == null ? "" : value;
}
private static string tryGet(elmevio.odl_sql.sql.types.SqlRow row, int ix) {
// Used for optional columns such as package and precision, where null is kept.
string value = row.get(ix).tryGetValue();
return value;
}
private static OracleRoutinesRowset asRoutinesRowset(elmevio.odl_sql.sql.types.SqlRowset rowset) {
OracleRoutinesRowset @out = OracleRoutinesRowset.EMPTY;
for (int i = 0; i < rowset.size(); i++) {
elmevio.odl_sql.sql.types.SqlRow row = rowset.get(i);
// Columns 1 and 0 are passed in swapped order, so the order of the create arguments differs from
// the select order there.
OracleRoutinesRow resRow = OracleRoutinesRow.create(get(row, 1), get(row, 0), tryGet(row, 2), get(row, 3));
@out = @out.add(resRow);
}
return @out;
}
private static OracleParametersRowset asParametersRowset(elmevio.odl_sql.sql.types.SqlRowset rowset) {
OracleParametersRowset @out = OracleParametersRowset.EMPTY;
for (int i = 0; i < rowset.size(); i++) {
elmevio.odl_sql.sql.types.SqlRow row = rowset.get(i);
// As with routines, columns 0 and 1 are swapped, column 2 (package) may stay null, and columns 3
// to 7 are required.
OracleParametersRow resRow = OracleParametersRow.create(get(row, 1), get(row, 0), tryGet(row, 2), get(row, 3), get(row, 4), get(row, 5), get(row, 6), get(row, 7));
@out = @out.add(resRow);
}
return @out;
}
}
}
