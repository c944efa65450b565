/*
 * Reads database catalog metadata through an SQLDriver and turns it into the program's schema
 * types. tryRetrieveMetadata runs eight catalog queries in one batch and converts each positional
 * rowset into a typed rowset. It then builds indexed tables, functions and keys, where a
 * QNameIndex maps each qualified name to a list position and the result of every add or put is
 * reassigned. tryRetrieveProcMetadata and tryRetrieveQueryMetadata instead describe the result
 * columns of one procedure or query, and pass them through generateColNames so every column ends
 * up with a non-empty name that is unique within its result. Connection and SQL errors give null
 * or an error result, and any other non-data outcome is thrown.
 */
namespace elmevio.odl_sql.metadata.impl
{
	using QueryMetaRes = elmevio.odl.intf.types.misc.QueryMetaRes;
	using QuerySpecErr = elmevio.odl.intf.types.misc.QuerySpecErr;
	using FieldAttrType = elmevio.odl.intf.types.erschema.FieldAttrType;
	using SPResultCol = elmevio.odl.intf.types.erschema.SPResultCol;
	using SPResultColArray = elmevio.odl.intf.types.erschema.SPResultColArray;
	using SQLDriver = elmevio.odl_sql.sql.connection.SQLDriver;
	using ProcExecStmt = elmevio.odl_sql.sql.types.ProcExecStmt;
	using SqlProc = elmevio.odl_sql.sql.types.SqlProc;
	using SqlRow = elmevio.odl_sql.sql.types.SqlRow;
	using SqlRowset = elmevio.odl_sql.sql.types.SqlRowset;
	using SqlRowsetArray = elmevio.odl_sql.sql.types.SqlRowsetArray;
	using ColMetadata = elmevio.odl_sql.sql.types.ColMetadata;
	using SqlRowsetWithMetadata = elmevio.odl_sql.sql.types.SqlRowsetWithMetadata;
	using SqlRowsetWithMetaArray = elmevio.odl_sql.sql.types.SqlRowsetWithMetaArray;
	using ColsMetadata = elmevio.odl_sql.sql.types.ColsMetadata;
	using SQLMetadataQueryResult = elmevio.odl_sql.sql.types.SQLMetadataQueryResult;
	using SQLMultiQueryResult = elmevio.odl_sql.sql.types.SQLMultiQueryResult;
	using SQLProcQueryResult = elmevio.odl_sql.sql.types.SQLProcQueryResult;
	using InformationSchema = elmevio.odl_sql.metadata.types.InformationSchema;
	using ISColumn = elmevio.odl_sql.metadata.types.ISColumn;
	using ISColumns = elmevio.odl_sql.metadata.types.ISColumns;
	using ISFunction = elmevio.odl_sql.metadata.types.ISFunction;
	using ISFunctions = elmevio.odl_sql.metadata.types.ISFunctions;
	using ISIndexedFunctions = elmevio.odl_sql.metadata.types.ISIndexedFunctions;
	using ISIndexedKeys = elmevio.odl_sql.metadata.types.ISIndexedKeys;
	using ISIndexedTables = elmevio.odl_sql.metadata.types.ISIndexedTables;
	using ISKey = elmevio.odl_sql.metadata.types.ISKey;
	using ISKeyType = elmevio.odl_sql.metadata.types.ISKeyType;
	using ISKeys = elmevio.odl_sql.metadata.types.ISKeys;
	using ISParameters = elmevio.odl_sql.metadata.types.ISParameters;
	using ISParameter = elmevio.odl_sql.metadata.types.ISParameter;
	using ISQName = elmevio.odl_sql.metadata.types.ISQName;
	using ISTable = elmevio.odl_sql.metadata.types.ISTable;
	using ISTables = elmevio.odl_sql.metadata.types.ISTables;
	using QNameIndex = elmevio.odl_sql.metadata.types.QNameIndex;
	using ColumnNameList = elmevio.odl_sql.metadata.types.ColumnNameList;
	using ColumnsRow = elmevio.odl_sql.metadata.types.ColumnsRow;
	using ColumnsRowset = elmevio.odl_sql.metadata.types.ColumnsRowset;
	using ConstraintsRow = elmevio.odl_sql.metadata.types.ConstraintsRow;
	using ConstraintsRowset = elmevio.odl_sql.metadata.types.ConstraintsRowset;
	using KeyColumnsRow = elmevio.odl_sql.metadata.types.KeyColumnsRow;
	using KeyColumnsRowset = elmevio.odl_sql.metadata.types.KeyColumnsRowset;
	using ForeignKeysRow = elmevio.odl_sql.metadata.types.ForeignKeysRow;
	using ForeignKeysRowset = elmevio.odl_sql.metadata.types.ForeignKeysRowset;
	using ParametersRow = elmevio.odl_sql.metadata.types.ParametersRow;
	using ParametersRowset = elmevio.odl_sql.metadata.types.ParametersRowset;
	using RoutinesRow = elmevio.odl_sql.metadata.types.RoutinesRow;
	using RoutinesRowset = elmevio.odl_sql.metadata.types.RoutinesRowset;
	using UsedNames = elmevio.odl_sql.metadata.types.UsedNames;
	using MetadataUtil = elmevio.odl_sql.metadata.util.MetadataUtil;
	using QNameUtils = elmevio.odl_sql.metadata.util.QNameUtils;
	
	/// <summary> provides metadata retrieval API
	/// </summary>
	public class MetadataRetriever
	{
		
		/// <summary> attempts to retrieve the metadata from a database. It returns
		/// null if an error occurs during the retrieval.
		/// </summary>
		/// <param name="driver">
		/// </param>
		public static InformationSchema tryRetrieveMetadata(SQLDriver driver)
		{
			// The order of this array fixes the rowset positions read below: 0 columns, 1
			// constraints, 2 foreign keys, 3 foreign key columns, 4 primary and unique key
			// columns, 5 routines, 6 parameters, 7 routine result columns. Reordering one side
			// without the other hands rows to the wrong parser.
			SQLMultiQueryResult result = driver.executeQueries(new System.String[]{MetadataSqlStmts.LIST_COLUMNS_SQL, MetadataSqlStmts.LIST_CONSTRAINTS_SQL, MetadataSqlStmts.LIST_FOREIGN_KEYS_SQL, MetadataSqlStmts.LIST_FK_COLUMNS_SQL, MetadataSqlStmts.LIST_PK_COLUMNS_SQL, MetadataSqlStmts.LIST_ROUTINES_SQL, MetadataSqlStmts.LIST_PARAMETERS_SQL, MetadataSqlStmts.LIST_RESULT_TABLES_SQL});
			InformationSchema meta;
			// Either error kind makes the whole retrieval return null, so a caller can't tell a
			// lost connection from a failing query.
			if (result.isConnectionError() || result.isSqlError())
			{
				meta = null;
			}
			else if (result.isData())
			{
				SqlRowsetArray arr = result.asData();
				ColumnsRowset columns = asColumnsRowset(arr.get(0));
				ConstraintsRowset constraints = asConstraintsRowset(arr.get(1));
				ForeignKeysRowset foreignKeys = asForeignKeysRowset(arr.get(2));
				// Positions 3 and 4 share one parser because both queries return the same four
				// columns: name, schema, ordinal position and column name.
				KeyColumnsRowset fkCols = asKeyColumnsRowset(arr.get(3));
				KeyColumnsRowset pkCols = asKeyColumnsRowset(arr.get(4));
				RoutinesRowset routines = asRoutinesRowset(arr.get(5));
				ParametersRowset parameters = asParametersRowset(arr.get(6));
				// Routine result columns come back in the same five-column layout as table
				// columns, so they reuse asColumnsRowset.
				ColumnsRowset resultTables = asColumnsRowset(arr.get(7));
				meta = asInformationSchema(columns, constraints, foreignKeys, fkCols, pkCols, routines, parameters, resultTables);
			}
			else
			{
				// The result is neither an error nor data, so it becomes an exception instead of a
				// null and this path does not return.
				throw ocean.common.Err.errM(result);
			}
			return meta;
		}
		/// <summary>
		/// Tables and functions are built independently. Keys start from constraints with empty
		/// column lists, and MetadataUtil.updateKeys receives them together with the foreign key
		/// and key column rowsets to produce the indexed keys.
		/// </summary>
		private static InformationSchema asInformationSchema(ColumnsRowset columns, ConstraintsRowset constraints, ForeignKeysRowset foreignKeys, KeyColumnsRowset fkCols, KeyColumnsRowset pkCols, RoutinesRowset routines, ParametersRowset parameters, ColumnsRowset resultTables)
		{
			ISIndexedTables tables = getTables(columns, resultTables);
			ISIndexedFunctions funcs = getFunctions(routines, parameters, resultTables);
			ISKeys keys = getKeys(constraints);
			ISIndexedKeys idxKeys = MetadataUtil.updateKeys(keys, foreignKeys, pkCols, fkCols);
			InformationSchema ifs = InformationSchema.create(tables, idxKeys, funcs);
			return ifs;
		}
		/// <summary>
		/// Routines are built first so that every routine has an index entry before addParameters
		/// looks parameters up by name.
		/// </summary>
		private static ISIndexedFunctions getFunctions(RoutinesRowset routines, ParametersRowset parameters, ColumnsRowset resultTables)
		{
			ISIndexedFunctions funcs = createFunctions(routines);
			funcs = addParameters(funcs, parameters);
			return funcs;
		}
		/// <summary>
		/// Attaches each parameter row to the function whose qualified name matches its specific
		/// name and schema. Parameters are appended in rowset order, which LIST_PARAMETERS_SQL
		/// sorts by ordinal position. A row whose routine isn't in the index is warned about and
		/// dropped, for example a routine excluded by the category filter in LIST_ROUTINES_SQL.
		/// </summary>
		private static ISIndexedFunctions addParameters(ISIndexedFunctions indexedFuncs, ParametersRowset parameters)
		{
			ISFunctions funcs = indexedFuncs.getFunctions();
			QNameIndex idx = indexedFuncs.getIndex();
			for (int i = 0; i < parameters.size(); i++)
			{
				ParametersRow row = parameters.get(i);
				ISQName routineName = ISQName.create(row.getSpecific_name(), row.getSpecific_schema(), null);
				int entry = QNameUtils.tryGetEntry(idx, routineName);
				if (entry == - 1)
				{
					MetadataUtil.warn(routineName, "routine not found");
				}
				else
				{
					ISFunction func = funcs.get(entry);
					ISParameters pars = func.getParameters();
					ISParameter par = ISParameter.create(row.getParameter_name(), row.getData_type(), row.getParameter_mode());
					// Each call's result is reassigned, and the updated function goes back at the
					// same position, so the index entries stay valid.
					pars = pars.add(par);
					func = func.setParameters(pars);
					funcs = funcs.put(entry, func);
				}
			}
			ISIndexedFunctions result = ISIndexedFunctions.create(funcs, idx);
			return result;
		}
		/// <summary>
		/// Builds one function per routine row, each with an empty parameter list. The index maps a
		/// name to i, the row position, which equals the function's list position because every row
		/// adds exactly one function. With a duplicate name, both functions stay in the list but
		/// only the first can be reached through the index, so addParameters attaches all
		/// parameters of that name to the first.
		/// </summary>
		private static ISIndexedFunctions createFunctions(RoutinesRowset routines)
		{
			ISFunctions funcs = ISFunctions.EMPTY;
			QNameIndex idx = QNameIndex.EMPTY;
			for (int count = routines.size(), i = 0; i < count; i++)
			{
				RoutinesRow row = routines.get(i);
				ISQName routineName = ISQName.create(row.getRoutine_name(), row.getRoutine_schema(), null);
				ISFunction func = ISFunction.create(routineName, ISParameters.EMPTY, row.getDatatype());
				funcs = funcs.add(func);
				if (QNameUtils.hasQName(idx, routineName))
				{
					MetadataUtil.warn(routineName, "Duplicated routine name");
				}
				else
				{
					idx = QNameUtils.putEntry(idx, routineName, i);
				}
			}
			ISIndexedFunctions result = ISIndexedFunctions.create(funcs, idx);
			return result;
		}
		/// <summary>
		/// Builds keys without columns from the constraint rows. Rows whose type tryMkKind doesn't
		/// recognise are skipped, so the result may be shorter than the rowset.
		/// </summary>
		private static ISKeys getKeys(ConstraintsRowset rowset)
		{
			ISKeys keys = ISKeys.EMPTY;
			for (int count = rowset.size(), i = 0; i < count; i++)
			{
				ConstraintsRow row = rowset.get(i);
				ISQName keyName = ISQName.create(row.getTcName(), row.getTcSchema(), null);
				ISQName tableName = ISQName.create(row.getTableName(), row.getTableSchema(), null);
				ISKeyType type = tryMkKind(row.getTcType());
				if (type == null)
				{
					continue;
				}
				keys = keys.add(ISKey.create(keyName, tableName, ColumnNameList.EMPTY, type));
			}
			return keys;
		}
		/// <summary>
		/// Maps the constraint type text by exact, case-sensitive match. Anything else, including
		/// the empty string that a NULL cell becomes, yields null. At this point foreign keys get
		/// an empty referenced name.
		/// </summary>
		private static ISKeyType tryMkKind(System.String type)
		{
			ISKeyType kind;
			if ("PRIMARY KEY".Equals(type))
			{
				kind = ISKeyType.createPrimary();
			}
			else if ("UNIQUE".Equals(type))
			{
				kind = ISKeyType.createUnique();
			}
			else if ("FOREIGN KEY".Equals(type))
			{
				kind = ISKeyType.createForeign(ISQName.create("", "", null));
			}
			else
			{
				kind = null;
			}
			return kind;
		}
		/// <summary>
		/// Table columns are added before routine result columns, into one list and one index. A
		/// result table with the same qualified name as a base table gets no new entry: its columns
		/// are appended to the existing table, which keeps isReturnTable false.
		/// </summary>
		private static ISIndexedTables getTables(ColumnsRowset rowset, ColumnsRowset resultTables)
		{
			ISIndexedTables itabs = ISIndexedTables.create(ISTables.EMPTY, QNameIndex.EMPTY);
			itabs = addTables(itabs, rowset, false);
			itabs = addTables(itabs, resultTables, true);
			return itabs;
		}
		private static ISIndexedTables addTables(ISIndexedTables indexed, ColumnsRowset rowset, bool isReturnTable)
		{
			ISTables tables = indexed.getTables();
			QNameIndex idx = indexed.getIndex();
			for (int i = 0; i < rowset.size(); i++)
			{
				ColumnsRow colRow = rowset.get(i);
				ISQName qname = ISQName.create(colRow.getTableName(), colRow.getTableSchema(), null);
				// A new name's index entry is the current table count, which is the position the
				// next add takes; with tables at 0 to 2, the new table is entered as 3.
				if (!QNameUtils.hasQName(idx, qname))
				{
					idx = QNameUtils.putEntry(idx, qname, tables.size());
					tables = tables.add(ISTable.create(qname, ISColumns.EMPTY, isReturnTable));
				}
				// The name is looked up again so that one path serves both new and already seen
				// tables; right after putEntry, the lookup finds the entry just stored.
				int ix = QNameUtils.tryGetEntry(idx, qname);
				if (ix == - 1)
				{
					MetadataUtil.warn(qname, "table not found");
				}
				else
				{
					tables = addColumn(tables, ix, getISColumn(colRow));
				}
			}
			ISIndexedTables result = ISIndexedTables.create(tables, idx);
			return result;
		}
		/// <summary>
		/// Appends one column to the table at ix, in rowset order, and stores the updated table
		/// back at the same position.
		/// </summary>
		private static ISTables addColumn(ISTables tables, int ix, ISColumn col)
		{
			ISTable tab = tables.get(ix);
			ISColumns cols = tab.getColumns();
			cols = cols.add(col);
			tab = tab.setColumns(cols);
			ISTables result = tables.put(ix, tab);
			return result;
		}
		private static ISColumn getISColumn(ColumnsRow row)
		{
			// Only the exact text YES counts as nullable; NO, lowercase variants and a NULL cell
			// turned into an empty string all give false.
			bool isNull = "YES".Equals(row.getIsNullable());
			ISColumn result = ISColumn.create(row.getColName(), row.getDataType(), isNull, row.tryGetPrecision());
			return result;
		}
		private static ColumnsRowset asColumnsRowset(SqlRowset rowset)
		{
			ColumnsRowset result = ColumnsRowset.EMPTY;
			for (int i = 0; i < rowset.size(); i++)
			{
				SqlRow row = rowset.get(i);
				// Cells 0 to 4 follow the SELECT order of LIST_COLUMNS_SQL and
				// LIST_RESULT_TABLES_SQL: table name, schema, column name, is_nullable and data
				// type. The sixth argument is always null here.
				ColumnsRow newRow = ColumnsRow.create(get(row, 0), get(row, 1), get(row, 2), get(row, 3), get(row, 4), null);
				result = result.add(newRow);
			}
			return result;
		}
		private static ConstraintsRowset asConstraintsRowset(SqlRowset rowset)
		{
			ConstraintsRowset result = ConstraintsRowset.EMPTY;
			for (int i = 0; i < rowset.size(); i++)
			{
				SqlRow row = rowset.get(i);
				// Cells follow the aliases in LIST_CONSTRAINTS_SQL: tc_name, tc_sch, tc_type,
				// t_name and t_sch.
				ConstraintsRow newRow = ConstraintsRow.create(get(row, 0), get(row, 1), get(row, 2), get(row, 3), get(row, 4));
				result = result.add(newRow);
			}
			return result;
		}
		private static ForeignKeysRowset asForeignKeysRowset(SqlRowset rowset)
		{
			ForeignKeysRowset result = ForeignKeysRowset.EMPTY;
			for (int i = 0; i < rowset.size(); i++)
			{
				SqlRow row = rowset.get(i);
				// Cells hold the foreign key name and schema, then the referenced unique
				// constraint's name and schema.
				ForeignKeysRow newRow = ForeignKeysRow.create(get(row, 0), get(row, 1), get(row, 2), get(row, 3));
				result = result.add(newRow);
			}
			return result;
		}
		private static KeyColumnsRowset asKeyColumnsRowset(SqlRowset rowset)
		{
			KeyColumnsRowset result = KeyColumnsRowset.EMPTY;
			for (int i = 0; i < rowset.size(); i++)
			{
				SqlRow row = rowset.get(i);
				// Cells are fk_name, fk_sch, lp and colname; the primary key query is aliased to
				// the same names, so this parser fits both.
				KeyColumnsRow newRow = KeyColumnsRow.create(get(row, 0), get(row, 1), get(row, 2), get(row, 3));
				result = result.add(newRow);
			}
			return result;
		}
		private static RoutinesRowset asRoutinesRowset(SqlRowset rowset)
		{
			RoutinesRowset result = RoutinesRowset.EMPTY;
			for (int i = 0; i < rowset.size(); i++)
			{
				SqlRow row = rowset.get(i);
				// Cells follow LIST_ROUTINES_SQL, which selects the schema before the name:
				// routine_schema, routine_name, data_type.
				RoutinesRow newRow = RoutinesRow.create(get(row, 0), get(row, 1), get(row, 2));
				result = result.add(newRow);
			}
			return result;
		}
		private static ParametersRowset asParametersRowset(SqlRowset rowset)
		{
			ParametersRowset result = ParametersRowset.EMPTY;
			for (int i = 0; i < rowset.size(); i++)
			{
				SqlRow row = rowset.get(i);
				// Cells are specific_schema, specific_name, parameter_mode, parameter_name and
				// data_type.
				ParametersRow newRow = ParametersRow.create(get(row, 0), get(row, 1), get(row, 2), get(row, 3), get(row, 4));
				result = result.add(newRow);
			}
			return result;
		}
		
		/// <summary> The row doesn't return string objects, but rather objects who
		/// wrap an indication of whether a field is null or not and a string
		/// anyway. Since all fields are strings, we can just force the issue.
		/// </summary>
		/// <param name="row">
		/// </param>
		/// <param name="ix">
		/// </param>
		private static System.String get(SqlRow row, int ix)
		{
			// A SQL NULL becomes the empty string, so no field handed to the row types is null.
			// For instance, a NULL data_type reaches ISColumn.create as an empty string.
			System.String result = tryGet(row, ix);
			System.String strResult = result == null?"":result;
			return strResult;
		}
		private static System.String tryGet(SqlRow row, int ix)
		{
			// The value may be null for a NULL cell; callers that need a string go through get.
			System.String result = row.get(ix).tryGetValue();
			return result;
		}
		/// <summary>
		/// This is the base for names given to empty result columns: the first becomes col1 and the
		/// next col2.
		/// </summary>
		private const System.String COL_NAME_PREFIX = "col";
		/// <summary> given a procedure, it executes that procedure and returns the
		/// metadata. The returned {@link ISColumns} contains the new metadata.
		/// </summary>
		/// <param name="driver">
		/// </param>
		/// <param name="proc">
		/// </param>
		public static ISColumns tryRetrieveProcMetadata(SQLDriver driver, SqlProc proc)
		{
			// The procedure is run through executeProc, and column names and types come from its
			// result set metadata, not from the catalog.
			SQLProcQueryResult result = driver.executeProc(ProcExecStmt.create(proc));
			ISColumns meta;
			if (result.isConnectionError() || result.isSqlError())
			{
				meta = null;
			}
			else if (result.isData())
			{
				SqlRowsetWithMetaArray rs = result.asData();
				// Zero or several result sets give null, the same as an error, so only procedures
				// returning exactly one rowset get metadata.
				if (rs.size()!=1)
				{
					meta = null;
				}
				else
				{
					SqlRowsetWithMetadata srwm = rs.get(0);
					ColsMetadata colm = srwm.getColsMetadata();
					// make col metadata unique and valid
					colm = generateColNames(colm);
					ISColumns isCols = ISColumns.EMPTY;
					for (int i = colm.size(), n = 0; n < i; n++)
					{
						ColMetadata cm = colm.get(n);
						// The driver metadata supplies no precision, so null is passed.
						isCols = isCols.add(ISColumn.create(cm.getName(), cm.getTypeName(), cm.getIsNullable(), null));
					}
					meta = isCols;
				}
			}
			else
			{
				throw ocean.common.Err.errM(result);
			}
			return meta;
		}
		/// <summary>
		/// Unlike the other two retrievals, reports failures as typed results: an SQL error, a
		/// connection error, or a QuerySpecErr for bad column names. SQL errors are checked before
		/// connection errors. It returns null, not an error result, when any column type can't be
		/// mapped by ODDLPreparer.tryMkType.
		/// </summary>
		public static QueryMetaRes tryRetrieveQueryMetadata(SQLDriver driver, System.String query)
		{
			SQLMetadataQueryResult res = driver.getQueryMetadata(query);
			ColsMetadata meta_ = ColsMetadata.EMPTY;
			QueryMetaRes result;
			if (res.isSqlError())
			{
				result = QueryMetaRes.createSqlError(res.asSqlError());
			}
			else if (res.isConnectionError())
			{
				result = QueryMetaRes.createConnError();
			}
			else
			{
				if (res.isData())
				{
					meta_ = res.asData();
				}
				else
				{
					throw ocean.common.Err.errM(res);
				}
				// Names are validated as the driver reported them, before renaming, so an empty or
				// repeated name is reported as an error here instead of being renamed.
				QuerySpecErr fail = tryFindErr(meta_);
				if (fail != null)
				{
					result = QueryMetaRes.createQueryErr(fail);
				}
				else
				{
					// make col metadata unique and valid
					meta_ = generateColNames(meta_);
					// After tryFindErr passes, all names are non-empty and unique, so
					// generateColNames keeps every name unchanged on this path.
					SPResultColArray arr = elmevio.odl.intf.types.erschema.SPResultColArray.EMPTY;
					for (int cr = meta_.size(), n = 0; n < cr; n++)
					{
						ColMetadata cm = meta_.get(n);
						ISColumn col = ISColumn.create(cm.getName(), cm.getTypeName(), cm.getIsNullable(), null);
						FieldAttrType type = ODDLPreparer.tryMkType(col);
						if (type == null)
						{
							// no result when a column type can't be mapped
							arr = null;
							break;
						}
						// Every column is reported with false as the third argument, whatever
						// nullability the driver gave.
						arr = arr.add(SPResultCol.create(col.getName(), type, false));
					}
					// arr is null only after the break above, so the whole result is null and not
					// a partial column list.
					result = arr == null ? null : QueryMetaRes.createResult(arr);
				}
			}
			return result;
		}
		/// <summary>
		/// Walks columns in order, keeping the first holder of a name and suffixing later ones. For
		/// example, id, empty, id, empty become id, col1, id1, col2. Generated names are recorded
		/// too, so an original name that comes later can itself be renamed: a, a, a1 become a, a1,
		/// a11.
		/// </summary>
		private static ColsMetadata generateColNames(ColsMetadata colsMeta)
		{
			UsedNames names = UsedNames.EMPTY;
			for (int size = colsMeta.size(), i = 0; i < size; i++)
			{
				ColMetadata col = colsMeta.get(i);
				System.String orig = col.getName();
				System.String name = genName(orig, names);
				names = names.put(name, name);
				col = col.setName(name);
				colsMeta = colsMeta.put(i, col);
			}
			return colsMeta;
		}
		/// <summary>
		/// Returns baseName unless it is empty or taken; otherwise it appends the smallest counter
		/// from 1 that gives an unused name. Only names in usedCols are checked, so the caller must
		/// record each result before the next call. A null baseName would throw on Length.
		/// </summary>
		private static System.String genName(System.String baseName, UsedNames usedCols)
		{
			System.String result;
			if (baseName.Length != 0 && !usedCols.hasKey(baseName))
			{
				result = baseName; // name is valid if it wasn't used by anybody else
			}
			else
			{
				if (baseName.Length == 0)
				{
					baseName = MetadataRetriever.COL_NAME_PREFIX; // generate valid name
				}
				int suffix = 1;
				System.String withSuffix = baseName + suffix;
				while (usedCols.hasKey(withSuffix))
				{
					suffix++;
					withSuffix = baseName + suffix;
				}
				result = withSuffix;
			}
			return result;
		}
		/// <summary>
		/// Name uniqueness is checked before identifier validity, and only the first error found is
		/// returned.
		/// </summary>
		private static QuerySpecErr tryFindErr(ColsMetadata colsMeta)
		{
			QuerySpecErr error = tryFindUniqueNamesError(colsMeta);
			QuerySpecErr result;
			if (error != null)
			{
				result = error;
			}
			else
			{
				error = tryFindWrongSqlIdents(colsMeta);
				if (error != null)
				{
					result = error;
				}
				else
				{
					result = null;
				}
			}
			return result;
		}
		/// <summary>
		/// Stops at the first empty or repeated name. An empty name is also reported as not unique
		/// and carries the empty string.
		/// </summary>
		private static QuerySpecErr tryFindUniqueNamesError(ColsMetadata colsMeta)
		{
			UsedNames names = UsedNames.EMPTY;
			for (int size = colsMeta.size(), i = 0; i < size; i++)
			{
				ColMetadata col = colsMeta.get(i);
				System.String colName = col.getName();
				if (colName.Length == 0 || names.hasKey(colName))
				{
					return QuerySpecErr.createNamesNotUnique(colName);
				}
				else
				{
					names = names.put(colName, colName);
				}
			}
			return null;
		}
		/// <summary>
		/// Checks each name with a newly created ODL validator and returns the first name it
		/// rejects.
		/// </summary>
		private static QuerySpecErr tryFindWrongSqlIdents(ColsMetadata colsMeta)
		{
			for (int size = colsMeta.size(), i = 0; i < size; i++)
			{
				ColMetadata col = colsMeta.get(i);
				System.String colName = col.getName();
				if (!elmevio.odl.ODLFactory.createValidator().isIdentValid(colName))
				{
					return QuerySpecErr.createWrongCharsInIdent(colName);
				}
			}
			return null;
		}
	}
}
