/*
 * Builds an ODDL schema, meaning an ER schema plus its SQL mapping, from Oracle information-schema
 * metadata. The static entry point creates one instance per call, and that instance fills a set of
 * map fields in a fixed order. First come entities from tables, with primary keys added
 * afterwards. Then relationships from foreign keys, then functions from stored routines. Functions
 * whose parameters or return type cannot be represented are removed last. Entity and function
 * names come from one shared used-names map, so names stay unique across both kinds, and
 * return-table entities are linked to functions through quoted SQL names in funcNames.
 */
using System;
using com.ms.vjsharp.cor;
using ocean.common;
using com.ms.vjsharp.lang;
using java.lang;
using elmevio.odl.intf.types.erschema;
using elmevio.odl_sql.common;
using elmevio.odl_sql.metadata.types;
using elmevio.odl_sql.metadata.util;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl_sql.metadata;

namespace elmevio.odl_sql.metadata.oracle
{
	public class OracleODDLPreparer : System.Object
	{
		
		/// <summary>
		/// Table and key lists with their qualified-name indexes; entNames is later read by the
		/// same position as tables, so the two must stay aligned.
		/// </summary>
		private readonly ISTables tables;
		private readonly ISKeys keys;
		
		private readonly QNameIndex tableIx;
		private readonly QNameIndex keyIx;
		private readonly ISFunctions functions;
		
		/// <summary>
		/// These maps start empty, and the code replaces each field with the result of every put or
		/// remove call.
		/// </summary>
		private EntityDefs ents = EntityDefs.EMPTY;
		private RelationshipDefs rels = RelationshipDefs.EMPTY;
		private EntitiesSQLMapping sqlEnts = EntitiesSQLMapping.EMPTY;
		private RelsSQLMapping sqlRels = RelsSQLMapping.EMPTY;
		private FunctionMapping sqlFuncts = FunctionMapping.EMPTY;
		private FunctionDefs funct = FunctionDefs.EMPTY;
		private types.Names entNames = types.Names.EMPTY;
		private types.Names relNames = types.Names.EMPTY;
		/// <summary>
		/// Maps a quoted SQL name such as "S"."P"."F" to the ER name used for both a return-table
		/// entity and its function.
		/// </summary>
		private FunctNamesMap funcNames = FunctNamesMap.EMPTY;
		/// <summary>
		/// Shared by entities and functions, so a function cannot take a name already given to an
		/// entity.
		/// </summary>
		private types.UsedNames usedNames = types.UsedNames.EMPTY;
		
		private OracleODDLPreparer(InformationSchema infoSchema):base() 
		{
			keys = infoSchema.getKeys().getKeys();
			tables = infoSchema.getTables().getTables();
			tableIx = infoSchema.getTables().getIndex();
            keyIx = infoSchema.getKeys().getIndex();
            functions = infoSchema.getFunctions().getFunctions();
		}
		
		/// <summary>
		/// Each call builds a fresh instance, so the mutable fields are never shared between calls.
		/// </summary>
		public static ODDLSchema prepareODDL(InformationSchema infoSchema) 
		{
			OracleODDLPreparer instance = new OracleODDLPreparer(infoSchema);
			return instance.doPrepareODDL();
		}
		
		/// <summary>
		/// The order matters: functions look up return-table entities through funcNames, which
		/// prepareEnts fills. Removal needs every function to be added first.
		/// </summary>
		private ODDLSchema doPrepareODDL() 
		{
			prepareEnts();
			prepareRels();
			prepareFuncts();
			removeBadFunctions();
			return ODDLSchema.create(
					ERSchema.create(
							ents,
							rels,
							funct
					),
					Mapping.createSql(
							SQLMapping.create(
									sqlEnts,
									sqlRels,
									sqlFuncts
							)
					)
			);
		}
		
		/// <summary>
		/// Every ER function name in funcNames is checked, including names that came from
		/// return-table entities, and each failing one is removed.
		/// </summary>
		private void  removeBadFunctions()
		{
			for (System.Collections.IEnumerator it = funcNames.getAllValues().GetEnumerator(); it.MoveNext(); )
			{
				string fName = (string) it.Current;
				Err.errN(fName);
				if (!isFunctionOK(fName))
				{
					removeFunction(fName);
				}
			}
		}
		
		/// <summary>
		/// Removes the name from the entity maps as well as the function maps, because a
		/// table-returning function shares its name with its return-table entity.
		/// </summary>
		private void  removeFunction(string fName)
		{
			string sqlName = tryFindSQLFuncName(fName);
			if (sqlName != null)
				funcNames = funcNames.remove(sqlName);
			
			ents = ents.remove(fName);
			sqlEnts = sqlEnts.remove(fName);
			funct = funct.remove(fName);
			sqlFuncts = sqlFuncts.remove(fName);
		}
		
		/// <summary>
		/// Reverse lookup by linear scan, from ER name back to quoted SQL name; returns null when
		/// no entry holds the name.
		/// </summary>
		private string tryFindSQLFuncName(string name)
		{
			for (System.Collections.IEnumerator it = funcNames.getAll().GetEnumerator(); it.MoveNext(); )
			{
				FunctNamesMap.Entry entry = (FunctNamesMap.Entry) it.Current;
				Err.errN(entry);
				if (entry.value.Equals(name))
				{
					return entry.key;
				}
			}
            return null;
		}
		
		/// <summary>
		/// Names that are missing from the ER function map or the SQL function map count as OK, so
		/// only entities with that name are left untouched. A function fails when any parameter
		/// fails or when its return type fails.
		/// </summary>
		private bool isFunctionOK(string fName)
		{
			elmevio.odl.intf.types.erschema.Function function = funct.tryGet(fName);
			SQLFunction sqlFunction = sqlFuncts.tryGet(fName);
			if (function != null && sqlFunction != null)
			{
				FunctionParams paramas = function.getParams();
				for (int i = 0, n = paramas.size(); i < n; i++)
				{
					if (!isParamOK(paramas.get(i)))
					{
						return false;
					}
				}
				if (!isReturnTypeOK(fName, function.getReturnType(), sqlFunction.getKind()))
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// A simple type passes unless it is an error type. Unknown passes only for procedures. A
		/// table passes only when an entity of the same name exists, which addEntity creates for
		/// return tables.
		/// </summary>
		private bool isReturnTypeOK(string name, ReturnType returnType, FunctKind kind)
		{
			if (returnType.isSimple())
			{
				return !isError(returnType.asSimple());
			}
			else if (returnType.isUnknown())
			{
				if (kind.isFunc())
				{
					return false;
				}
				else if (kind.isProc())
				{
					return true;
				}
				else
				{
					throw Err.errM(kind);
				}
			}
			else if (returnType.isTable())
			{
				return ents.hasKey(name);
			}
			else
			{
				throw Err.errM(returnType);
			}
		}
		
		/// <summary>
		/// Any data type outside the five supported kinds and the error kind is unexpected, and
		/// Err.errM is thrown.
		/// </summary>
		private bool isError(elmevio.odl.intf.types.datatypes.DataType type)
		{
			if (type.isInteger() || type.isBoolean() || type.isDecimal() ||
			                    		type.isString() || type.isDatetime())
			{
				return false;
			}
			else if (type.isError())
			{
				return true;
			}
			
			throw Err.errM(type);
		}
		
		/// <summary>
		/// Only IN parameters of a recognized type pass; OUT and INOUT parameters make the whole
		/// function fail.
		/// </summary>
		private bool isParamOK(FunctionParam param)
		{
			Mode mode = param.getMode();
			if (mode.isIn())
			{
			}
			else if (mode.isOut() || mode.isInout())
			{
				return false;
			}
			else
			{
				throw Err.errM(mode);
			}
			elmevio.odl.intf.types.datatypes.DataType type = param.getType();
			if (type.isInteger() || type.isBoolean() || type.isDecimal() ||
			    					type.isString() || type.isDatetime())
			{
			}
			else if (type.isError())
			{
				return false;
			}
			else
			{
				throw Err.errM(type);
			}
			return true;
		}
		
		private void  prepareFuncts()
		{
			for (int i = 0, n = functions.size(); i < n; i++)
			{
				addFunction(functions.get(i));
			}
		}
		
		/// <summary>
		/// A function whose quoted SQL name is already in funcNames, from a return table, reuses
		/// that entity's name; otherwise it gets a fresh unique name. Every function is stored with
		/// OK status, and any unsupported types are filtered out later.
		/// </summary>
		private void  addFunction(ISFunction function)
		{
			FunctionParams ps = FunctionParams.EMPTY;
			ISParameters psql = function.getParameters();
			for (int i = 0, n = psql.size(); i < n; i++)
			{
				ISParameter pql = psql.get(i);
				FunctionParam p = FunctionParam.create(pql.getName(), getType(pql.getDatatype()), getMode(pql.getParameter_mode()));
				ps = ps.add(p);
			}
			ReturnType returnType = getReturnType(function.getDatatype());
			elmevio.odl.intf.types.erschema.Function f = elmevio.odl.intf.types.erschema.Function.create(ps, returnType);
			ISQName fqName = function.getName();
			string sqlFName = getSqlTable(fqName);
			string fName = funcNames.tryGet(sqlFName);
			if (fName == null)
			{
				fName = mkUniqueName(fqName.getName());
				funcNames = funcNames.put(sqlFName, fName);
			}
			funct = funct.put(fName, f);
			sqlFuncts = sqlFuncts.put(fName, SQLFunction.create(sqlFName, f, getKind(returnType), SQLFuncStatus.createOk()));
		}
		
		/// <summary>
		/// Functions with a simple or table return become funcs, and those with an unknown return
		/// become procedures.
		/// </summary>
		private FunctKind getKind(ReturnType returnType)
		{
			if (returnType.isSimple() || returnType.isTable())
			{
				return FunctKind.createFunc();
			}
			else if (returnType.isUnknown())
			{
				return FunctKind.createProc();
			}
			
			throw Err.errM(returnType);
		}
		
		/// <summary>
		/// The "table" test trims and ignores case, but the empty-string test is exact.
		/// Unrecognized types become an error simple type, and removeBadFunctions drops them later.
		/// Precision is passed as null, so a NUMBER return maps to integer.
		/// </summary>
		private ReturnType getReturnType(string datatype)
		{
			if (StringImpl.equals(StringImpl.trim(StringImpl.toLowerCase(datatype)), "table"))
			{
				return ReturnType.createTable();
			}
			else if (StringImpl.equals(datatype, ""))
			{
				return ReturnType.createUnknown();
			}
			else
			{
				elmevio.odl.intf.types.datatypes.DataType erType = tryGetErType(datatype, null);
				if (erType == null)
				{
					return ReturnType.createSimple(DataType.createError());
				}
				else
				{
					return ReturnType.createSimple(erType);
				}
			}
		}
		
		/// <summary>
		/// Comparison trims and ignores case, and any value other than in or out becomes INOUT.
		/// </summary>
		private Mode getMode(string mode)
		{
			if (StringImpl.equals(StringImpl.trim(StringImpl.toLowerCase(mode)), "in"))
			{
				return Mode.createIn();
			}
			else if (StringImpl.equals(StringImpl.trim(StringImpl.toLowerCase(mode)), "out"))
			{
				return Mode.createOut();
			}
			else
			{
				return Mode.createInout();
			}
		}
		
		/// <summary>
		/// Unrecognized parameter types become the error type instead of null, so isParamOK can
		/// reject them.
		/// </summary>
		private elmevio.odl.intf.types.datatypes.DataType getType(string datatype)
		{
			elmevio.odl.intf.types.datatypes.DataType t = tryGetErType(datatype, null);
			if (t == null)
			{
				return DataType.createError();
			}
			else
			{
				return t;
			}
		}
		
		/// <summary>
		/// Primary keys are filled only after every table has an entity name, because
		/// fillPrimaryKeyInfo finds names by table index.
		/// </summary>
		private void  prepareEnts()
		{
			for (int i = 0; i < tables.size(); i++)
			{
				addEntity(tables.get(i));
			}
			fillPrimaryKeyInfo();
		}
		
		/// <summary>
		/// The entity name is reserved before any column is checked, so entNames gets one entry per
		/// table even when the table is skipped. Columns of unsupported types are left out. A table
		/// with no usable columns adds no entity. For return tables each mapped column records its
		/// ordinal position j.
		/// </summary>
		private void  addEntity(ISTable table)
		{
			
			string entName = createEntName(table.getName().getName());
			
			RecAttrType recAttrType = RecAttrType.EMPTY;
			AttrsSQLMapping attrsMap = AttrsSQLMapping.EMPTY;
			
			for (int j = 0; j < table.getColumns().size(); j++)
			{
				ISColumn column = table.getColumns().get(j);
				string attrName = column.getName();
				FieldAttrType attrType = tryMkType(column);
				if (attrType != null)
				{
					recAttrType = recAttrType.put(attrName, attrType);
					Integer order = table.getIsReturnTable()?new Integer(j):null;
					attrsMap = attrsMap.put(attrName, AttrSQLMapping.create(column.getName(), column.getDatatype(), order));
				}
			}

			if (recAttrType.size() == 0)
			{
				return ;
			}
			
			ents = ents.put(entName, Entity.create(recAttrType, table.getIsReturnTable()));
			
			string entSQLTable = getSqlTable(table.getName());
			
			EntitySQLMapping entSQL = EntitySQLMapping.create(
					SQLTableDef.createSqlTableName(entSQLTable),
					attrsMap,
					PKColumns.EMPTY,
					true,
					SQLEntityStatus.createOk());
			
			sqlEnts = sqlEnts.put(entName, entSQL);
			
			if (table.getIsReturnTable())
			{
				funcNames = funcNames.put(entSQLTable, entName);
			}
		}
		
		private FieldAttrType tryMkType(ISColumn column)
		{
			elmevio.odl.intf.types.datatypes.DataType erType = tryGetErType(column.getDatatype(), column.tryGetPrecision());
			return erType == null?(FieldAttrType) null:FieldAttrType.create(erType, column.getNullable());
		}
		
		/// <summary>
		/// Matching is exact and ignores case. NUMBER, NUMERIC and DECIMAL become decimal when a
		/// precision string is present, and integer otherwise. For example, NUMBER with precision
		/// "10" gives decimal. Types beginning with TIMESTAMP, such as TIMESTAMP(6) WITH TIME ZONE,
		/// map to datetime. Binary and LONG types give null without a warning, and unlisted types
		/// give null with a warning.
		/// </summary>
		private static elmevio.odl.intf.types.datatypes.DataType tryGetErType(string sqlType, string precisionOrNull)
		{
			if (find(sqlType, new string[]{"number", "numeric", "decimal"}))
			{
				return precisionOrNull == null?DataType.createInteger():DataType.createDecimal();
			}
			else if (find(sqlType, new string[]{"integer", "int", "smallint"}))
			{
				return DataType.createInteger();
			}
			else if (find(sqlType, new string[]{"float", "double precision", "real"}))
			{
				return DataType.createDecimal();
			}
			else if (find(sqlType, new string[]{"date", "datetime", "smalldatetime", "timestamp"}) ||
			         StringImpl.startsWith(StringImpl.toUpperCase(sqlType), "TIMESTAMP"))
			{
				return DataType.createDatetime();
			}
			else if (find(sqlType, new string[]{"char", "varchar", "varchar2", "text", "nchar", "nvarchar", "nvarchar2", "ntext"}))
			{
				return DataType.createString();
			}
			else if (find(sqlType, new string[]{"clob", "nclob"}))
			{
				return DataType.createString();
			}
			else if (find(sqlType, new string[]{"blob", "bfile", "long raw", "long"}))
			{
				return null;
			}
			else
			{
				ODLSqlErr.warn("unrecognized oracle sql datatype " + sqlType);
				return null;
			}
		}
		
		/// <summary>
		/// Both sides are upper-cased before an exact comparison, so "Varchar2" matches "varchar2",
		/// but a type with a size suffix does not match.
		/// </summary>
		private static bool find(string str, string[] arr)
		{
			for (int i = 0; i < arr.Length; i++)
			{
				if (StringImpl.equals(StringImpl.toUpperCase(str), StringImpl.toUpperCase(arr[i])))
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Finds the table by qualified name, and uses that table index for entNames as well. A
		/// missing key column throws, while a nullable one only warns. If any key column has an
		/// unsupported type, the entity keeps no primary key columns, because the updated mapping
		/// is stored only when every column passes.
		/// </summary>
		private void  fillPrimaryKeyInfo()
		{
			for (int i = 0; i < keys.size(); i++)
			{
				ISKey key = keys.get(i);
				if (key.getKind().isPrimary())
				{
					int ix = QNameUtils.tryGetEntry(tableIx, key.getTable());
					if (ix == - 1)
					{
						ODLSqlErr.warn("primary key without table " + key);
						continue;
					}
					ISTable table = tables.get(ix);
					string entName = entNames.get(ix);
					EntitySQLMapping entSQLMap = sqlEnts.tryGet(entName);
					
					ColumnNameList cnl = key.getColumns();
					bool allPKColsOK = true;
					for (int j = 0; j < cnl.size(); j++)
					{
						string pkCol = cnl.get(j);
						ISColumn col = tryFindColumn(table.getColumns(), pkCol);
						if (col == null)
						{
							throw err("Coudn't find column " + pkCol + ", key= " + key);
						}
						if (col.getNullable())
						{
							ODLSqlErr.warn("nullable primary key column " + pkCol + ", key=" + key);
						}
						PKColumn pkCol2 = tryMkPKColumn(col);
						if (pkCol2 == null)
						{
							allPKColsOK = false;
							break;
						}
						entSQLMap = entSQLMap.setPkCols(entSQLMap.getPkCols().add(pkCol2));
					}
					if (allPKColsOK)
					{
						sqlEnts = sqlEnts.put(entName, entSQLMap);
					}
				}
			}
		}
		
		private static PKColumn tryMkPKColumn(ISColumn col)
		{
			elmevio.odl.intf.types.datatypes.DataType erType = tryGetErType(col.getDatatype(), col.tryGetPrecision());
			return erType == null?(PKColumn) null:PKColumn.create(col.getName(), erType, col.getDatatype());
		}
		
		private ISColumn tryFindColumn(ISColumns columns, string pkCol)
		{
			for (int i = 0; i < columns.size(); i++)
			{
				ISColumn col = columns.get(i);
				if (eqStr(col.getName(), pkCol))
				{
					return col;
				}
			}
			return null;
		}
		
		private System.Exception err(string message)
		{
			throw ODLSqlErr.err(message);
		}
		
		/// <summary>
		/// Builds a quoted name: schema S, package P and name F give "S"."P"."F", and without a
		/// package "S"."F".
		/// </summary>
		private string getSqlTable(ISQName name)
		{
			string packageName = name.tryGetPackageName();
			return packageName != null?("\"" + name.getSchema() + "\"." + "\"" + packageName + "\"." + "\"" + name.getName() + "\""):("\"" + name.getSchema() + "\"." + "\"" + name.getName() + "\"");
		}
		
		private string createEntName(string str)
		{
			string hoc = mkUniqueName(str);
			entNames = entNames.add(hoc);
			return hoc;
		}
		
		/// <summary>
		/// Returns the name itself the first time it is seen, and later adds the first free numeric
		/// suffix. For example, a second ORDERS becomes ORDERS_1 and a third becomes ORDERS_2.
		/// </summary>
		private string mkUniqueName(string name)
		{
			if (!usedNames.hasKey(name))
			{
				usedNames = usedNames.put(name, name);
				return name;
			}
			int i = 1;
			while (true)
			{
				string newName = name + "_" + i;
				if (!usedNames.hasKey(newName))
				{
					usedNames = usedNames.put(newName, newName);
					return newName;
				}
				i++;
			}
		}
		
		/// <summary>
		/// Primary and unique keys add no relationship, and any other key kind throws.
		/// </summary>
		private void  prepareRels()
		{
			for (int i = 0; i < keys.size(); i++)
			{
				ISKey key = keys.get(i);
				ISKeyType kind = key.getKind();
				if (kind.isPrimary() || kind.isUnique())
				{
					continue;
				}
				else if (kind.isForeign())
				{
					addFKeyRelationship(key, kind.asForeign());
				}
				else
				{
					throw ODLSqlErr.err();
				}
			}
		}

        /// <summary>
        /// The argument is the qualified name of the referenced key. A missing referenced key or
        /// table only warns and skips the relationship. The foreign-key side is many. The
        /// referenced side is one when the FK columns are not nullable, and zero-or-one otherwise.
        /// </summary>
        private void addFKeyRelationship(ISKey key, ISQName pk)
		{
			int pkIx = QNameUtils.tryGetEntry(keyIx, pk);
			if (pkIx == - 1)
			{
				ODLSqlErr.warn("can't find PK " + pk + " referenced by FK " + key.getName());
			}
			else
			{
				ISKey pkKey = keys.get(pkIx);
				string relName = mkRelName(key.getName());
				int fkTableIx = QNameUtils.tryGetEntry(tableIx, key.getTable());
				if (fkTableIx == - 1)
				{
					MetadataUtil.warnBadRel(key, key.getTable());
				}
				else
				{
					int pkTableIx = QNameUtils.tryGetEntry(tableIx, pkKey.getTable());
					if (pkTableIx == - 1)
					{
						MetadataUtil.warnBadRel(key, pkKey.getTable());
					}
					else
					{
						ISTable fkTable = tables.get(fkTableIx);
						
						RelQty ors = RelQty.createMany();
						bool nullable = isNullable(key.getColumns(), fkTable);
						RelQty ts = !nullable?RelQty.createOne():RelQty.createOneOrNone();
						Relationship erRel = Relationship.create(EntityRef.create(entNames.get(fkTableIx)), EntityRef.create(entNames.get(pkTableIx)), ors, ts);
						EqConds conds = mkConds(key.getColumns(), pkKey.getColumns());
						RelSQLMapping rms = RelSQLMapping.create(conds);
						
						rels = rels.put(relName, erRel);
						sqlRels = sqlRels.put(relName, rms);
					}
				}
			}
		}
		
		/// <summary>
		/// Pairs FK and referenced columns by position into equality conditions, and warns when the
		/// lists differ in length.
		/// </summary>
		private EqConds mkConds(ColumnNameList list, ColumnNameList list2)
		{
			if (list.size() != list2.size())
			{
				ODLSqlErr.warn("fkSize != uqSize");
			}
			
			EqConds retVal = EqConds.EMPTY;
			for (int i = 0; i < list.size(); i++)
			{
				retVal = retVal.add(EqCond.create(list.get(i), list2.get(i)));
			}
			return retVal;
		}
		
		/// <summary>
		/// Returns false as soon as a column is found that is not nullable. It returns true when a
		/// column cannot be found in the table, when every column is nullable, or when the list is
		/// empty.
		/// </summary>
		private bool isNullable(ColumnNameList list, ISTable fkTable)
		{
			for (int i = 0; i < list.size(); i++)
			{
				ISColumn column = tryFindColumn(fkTable.getColumns(), list.get(i));
				if (column == null)
				{
					return true;
				}
				if (!column.getNullable())
				{
					return false;
				}
			}
			return true;
		}
		
		private static bool eqStr(string s1, string s2)
		{
			return StringImpl.equals(s1, s2);
		}
		
		/// <summary>
		/// Relationship names are schema.name, not quoted and not passed through mkUniqueName.
		/// </summary>
		private string mkRelName(ISQName name)
		{
			return name.getSchema() + "." + name.getName();
		}
	}
}
