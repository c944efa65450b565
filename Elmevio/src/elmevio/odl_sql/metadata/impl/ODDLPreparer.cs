/*
 * Turns an information-schema snapshot of tables, keys and stored functions into an ODDLSchema
 * that pairs an ER model with its SQL mapping. The static entry point builds a one-use preparer
 * whose fields hold immutable maps, each replaced by the result of every put or remove. The steps
 * run in a fixed order. Entities come first; they also record one name per table position and the
 * names of function result tables. Foreign-key relationships then index those table names, and
 * functions reuse a result table's entity name. A last pass drops each function whose parameters
 * or return type cannot be mapped, together with its result entity.
 */
using System;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl_sql.metadata.types;
using elmevio.odl_sql.metadata.util;
using elmevio.odl_sql.common;
using ocean.common;

namespace elmevio.odl_sql.metadata.impl
{
	public class ODDLPreparer
	{
		readonly ISTables tables;
		readonly ISKeys keys;
		/// <summary>
		/// Position lookups by qualified name: QNameUtils.tryGetEntry returns an index into tables
		/// or keys, or -1 when the name is absent.
		/// </summary>
		readonly QNameIndex tableIx, keyIx;
		readonly ISFunctions functions;

		EntityDefs ents = EntityDefs.EMPTY;
		RelationshipDefs rels = RelationshipDefs.EMPTY;

		EntitiesSQLMapping sqlEnts = EntitiesSQLMapping.EMPTY;
		RelsSQLMapping sqlRels = RelsSQLMapping.EMPTY;

		FunctionMapping sqlFuncts = FunctionMapping.EMPTY;
		FunctionDefs funct = FunctionDefs.EMPTY;
	
		/// <summary>
		/// Holds one name per table in tables order, because createEntName runs before addEntity
		/// checks for mappable columns; fillPrimaryKeyInfo and addFKeyRelationship index it by
		/// table position.
		/// </summary>
		Names entNames = Names.EMPTY;
		Names relNames = Names.EMPTY;
		/// <summary>
		/// Maps a quoted SQL name from getSqlTable to the ER name of a function; addEntity adds
		/// result-table entries, and addFunction later finds them.
		/// </summary>
		FunctNamesMap funcNames = FunctNamesMap.EMPTY;


		/// <summary>
		/// Shared by entities and functions, so a function named like an earlier table gets a
		/// suffixed name.
		/// </summary>
		UsedNames usedNames = UsedNames.EMPTY;

		/// <summary>
		/// Private, so prepareODDL is the only way in, and each run gets fresh accumulating state.
		/// </summary>
		ODDLPreparer(InformationSchema infoSchema)
		{
			keys = infoSchema.getKeys().getKeys();
			tables = infoSchema.getTables().getTables();
			tableIx = infoSchema.getTables().getIndex();
			keyIx = infoSchema.getKeys().getIndex();
			functions = infoSchema.getFunctions().getFunctions();
		}

		public static ODDLSchema prepareODDL(InformationSchema infoSchema)
		{
			ODDLPreparer preparer = new ODDLPreparer(infoSchema);
			ODDLSchema schema = preparer.doPrepareODDL();
			return schema;
		}

		ODDLSchema doPrepareODDL()
		{
			this.prepareEnts();
			this.prepareRels();
			this.prepareFuncts();
			this.removeBadFunctions();
			return ODDLSchema.create
			(ERSchema.create(ents, rels, funct),
			 Mapping.createSql(SQLMapping.create(sqlEnts, sqlRels, sqlFuncts)));

		}

		/// <summary>
		/// Checks every ER name in funcNames, including names registered for result tables; each
		/// failing name is removed from all function and entity maps.
		/// </summary>
		void removeBadFunctions() {
			foreach(string fName in funcNames.getAllValues()) {
				Err.errN(fName);
				if (!this.isFunctionOK(fName))
					this.removeFunction(fName);
			}
		}

		/// <summary>
		/// Drops the name everywhere it can appear: the funcNames entry pointing at it, the
		/// result-table entity of the same name, and the function's ER and SQL entries.
		/// </summary>
		void removeFunction(string fName) {
			string sqlFuncName = this.tryFindSQLFuncName(fName);
			if (sqlFuncName != null)
				funcNames = funcNames.remove(sqlFuncName);

			ents = ents.remove(fName);
			sqlEnts = sqlEnts.remove(fName);

			funct = funct.remove(fName);
			sqlFuncts = sqlFuncts.remove(fName);

		}

		/// <summary>
		/// Reverse lookup by linear scan: returns the key of the first entry whose value is name,
		/// or null if none matches.
		/// </summary>
		string tryFindSQLFuncName(string name) {
			foreach(FunctNamesMap.Entry en in funcNames.getAll()) {
				Err.errN(en);
				if (en.value == name)
					return en.key;
			}
			return null;
		}

		/// <summary>
		/// A name missing from either function map passes unchecked; otherwise every parameter and
		/// the return type must pass, or the function is rejected.
		/// </summary>
		bool isFunctionOK(string fName) {
			Function erFunct = funct.tryGet(fName);
			SQLFunction sqlFunct = sqlFuncts.tryGet(fName);
			if ((erFunct != null) && (sqlFunct != null)) {
				FunctionParams ps = erFunct.getParams();
				int size = ps.size();
				for(int i = 0; i < size; i++) {
					if (!this.isParamOK(ps.get(i)))
						return false;
				}
				if (!this.isReturnTypeOK(fName, 
						erFunct.getReturnType(), 
						sqlFunct.getKind()))
					return false;
			}
			return true;
		}

		bool isReturnTypeOK(string name, ReturnType returnType, FunctKind kind) {
			// XOR with true negates, so a simple return type passes exactly when isError is false.
			bool xor = true;
			if (returnType.isSimple()) {
				return this.isError(returnType.asSimple()) ^ xor;
			} else if (returnType.isUnknown()) {
				if (kind.isFunc()) {
					return false;
				} else if (kind.isProc()) {
					return true;
				} else {
					throw Err.errM(kind);
				}
			} else if (returnType.isTable()) {
				// A table-returning function passes only while an entity of the same name exists,
				// the one addEntity created for its result table.
				return ents.hasKey(name);
			} else {
				throw Err.errM(returnType);
			}

		}

		bool isError(DataType type) {
			if (type.isInteger() ||
					type.isBoolean() ||
					type.isDecimal() ||
					type.isString() ||
					type.isDatetime()) {
				return false;
			} else if (type.isError()) {
				return true;
			} else {
				throw Err.errM(type);
			}
		}

		/// <summary>
		/// Only IN parameters with a mapped scalar type pass; OUT or INOUT rejects the whole
		/// function.
		/// </summary>
		bool isParamOK(FunctionParam param) {
			Mode mode = param.getMode();
			if (mode.isIn()) {
				//OK
			} else if (mode.isOut() || mode.isInout()) {
				return false;
			} else {
				throw Err.errM(mode);
			}
			DataType type = param.getType();
			if (type.isInteger() ||
					type.isBoolean() ||
					type.isDecimal() ||
					type.isString() ||
					type.isDatetime()) {
				//OK
			} else if (type.isError()) {
				return false;
			} else {
				throw Err.errM(type);
			}
			return true;
		}

		void prepareFuncts() {
			int size = functions.size();
			for(int i = 0; i < size; i++) {
				this.addFunction(functions.get(i));
			}
		}

		/// <summary>
		/// Parameter types that fail to map become error types instead of being dropped, so
		/// isParamOK can reject the function later.
		/// </summary>
		void addFunction(ISFunction function) {
			FunctionParams functParams = FunctionParams.EMPTY;
			ISParameters paramsList = function.getParameters();
			int pLen = paramsList.size();
			for(int i = 0; i < pLen; i++) {
				ISParameter isParam = paramsList.get(i);
				FunctionParam erParam = FunctionParam.create(isParam.getName(),
						this.getType(isParam.getDatatype()),
						this.getMode(isParam.getParameter_mode()));
				functParams = functParams.add(erParam);
			}
			ReturnType retType = this.getReturnType(function.getDatatype());
			Function newFunct = Function.create(functParams, retType);
			ISQName qName = function.getName();
			string schemaName = this.getSqlTable(qName);
			// For a result-table function this finds the entity name that addEntity stored under
			// the same quoted name, so the function and its result entity share one ER name.
			string erName = (string)funcNames.tryGet(schemaName);
			if (erName == null) {
				erName = this.mkUniqueName(qName.getName());
				funcNames = funcNames.put(schemaName, erName);
			}
			funct = funct.put(erName, newFunct);
			// The status is OK at this point; filtering happens later in removeBadFunctions.
			sqlFuncts = sqlFuncts.put(erName, SQLFunction.create(schemaName,
						  newFunct, this.getKind(retType), SQLFuncStatus.createOk()));


		}

		FunctKind getKind(ReturnType returnType) {
			if (returnType.isSimple() || returnType.isTable()) {
				return FunctKind.createFunc();
			} else if (returnType.isUnknown()) {
				return FunctKind.createProc();
			} else {
				throw Err.errM(returnType);
			}
		}

		/// <summary>
		/// The "table" test runs first because tryGetErType returns null for it. An empty string
		/// means no return value. A type with no mapping, such as "varbinary", becomes a simple
		/// error type.
		/// </summary>
		ReturnType getReturnType(string datatype) {
			if ("table".Equals(datatype.ToLower().Trim())) {
				return ReturnType.createTable();
			} else if (datatype.Equals("")) {
				return ReturnType.createUnknown();
			} else {
				DataType erType = tryGetErType(datatype);
				if (erType == null) {
					return ReturnType.createSimple(DataType.createError());
				} else {
					return ReturnType.createSimple(erType);
				}
			}
		}

		/// <summary>
		/// Anything other than "in" or "out" counts as INOUT, case and surrounding spaces ignored,
		/// and that includes an empty mode.
		/// </summary>
		Mode getMode(string mode) {
			if ("in".Equals(mode.ToLower().Trim())) {
				return Mode.createIn();
			} else if ("out".Equals(mode.ToLower().Trim())) {
				return Mode.createOut();
			} else {
				return Mode.createInout();
			}
		}

		/// <summary>
		/// An empty string would otherwise reach tryGetErType's fallback and become a string type,
		/// so it is forced to error here.
		/// </summary>
		DataType getType(string datatype) {
			DataType erType = tryGetErType(datatype);
			if ((erType == null) || (datatype.Equals("")))
				erType = DataType.createError();
			return erType;
		}

		void prepareEnts() {
			int size = tables.size();
			for(int i = 0; i < size; i++) {
				ISTable table = tables.get(i);
				this.addEntity(table);
			}
			this.fillPrimaryKeyInfo();
		}

		void addEntity(ISTable table) {
			// Runs before any column check, which keeps entNames aligned with table positions even
			// for tables that end up without an entity.
			string entName = this.createEntName(table.getName().getName());
			RecAttrType attrs = RecAttrType.EMPTY;
			AttrsSQLMapping sqlAttrs = AttrsSQLMapping.EMPTY;
			for(int i = 0; i < table.getColumns().size(); i++) {
				ISColumn column = table.getColumns().get(i);
				string colName = column.getName();
				FieldAttrType attrType = ODDLPreparer.tryMkType(column);
				if (attrType != null) {
					attrs = attrs.put(colName, attrType);
					// The index counts skipped columns too: for columns (a int, b image, c
					// varchar), a is stored at 0 and c at 2.
					java.lang.Integer position = table.getIsReturnTable() ? new java.lang.Integer(i) : null;
					sqlAttrs = sqlAttrs.put(colName, AttrSQLMapping.create(column.getName(),
						column.getDatatype(), position));
				}
			}
			// A table with no mappable columns gets no entity or SQL mapping, although its name
			// stays reserved in entNames.
			if (attrs.size() != 0) {
				ents = ents.put(entName, Entity.create(attrs, table.getIsReturnTable()));
				string sqlTable = this.getSqlTable(table.getName());
				EntitySQLMapping esm = EntitySQLMapping.create(
					SQLTableDef.createSqlTableName(sqlTable), sqlAttrs,
					PKColumns.EMPTY, false, SQLEntityStatus.createOk());
				sqlEnts = sqlEnts.put(entName, esm);
				// Registers the result table under its quoted SQL name so that addFunction gives
				// the function this same entity name.
				if (table.getIsReturnTable()) {
					funcNames = funcNames.put(sqlTable, entName);
				}
			}
		}

		/// <summary>
		/// Returns null for a column whose type has no ER equivalent, and addEntity skips such
		/// columns.
		/// </summary>
		public static FieldAttrType tryMkType(ISColumn column) {
			DataType erType =ODDLPreparer.tryGetErType(column.getDatatype());
			if (erType == null) {
				return null;
			} else {
				return FieldAttrType.create(erType, column.getNullable());
			}
		}

		/// <summary>
		/// Matches by prefix on the lowercased name, trying the lists in the order below, so
		/// suffixes such as "(10,2)" don't matter. For example, "NUMBER(10,2)" starts with "number"
		/// and gives decimal. Null means no mapping; a name found in no list falls back to string
		/// with a warning.
		/// </summary>
		static DataType tryGetErType(string sqlType) {
			sqlType = sqlType.ToLower();
			string[] integers = 
				new string[]{"int", "smallint", "tinyint", "bigint",
					"bit", "integer"
				};
			string[] numerics = 
				new string[]{"decimal", "numeric", "money", "smallmoney",
					"float", "real", "number", "long", "dec", "double"};

			string[] dates = new string[]{"datetime", "smalldatetime", "date"};

			string[] strings = new string[]{"char","varchar", "text",
				"nchar","nvarchar","ntext","varchar2","nvarchar2",
				"character", "national character", "national char"};
			 	
			
			string[] blobs = 
				new string[]{"binary","varbinary","image"};

			string[] blobStrings = 
				new string[]{"blob", "clob", "nclob", "bfile"};

			string[] other = new string[]{"cursor", "table"};
			string[] interval = new string[]{"rowid", "urowid", "interval"};
			string[] sqlvariant = new string[]{"sql_variant",
				"timestamp", "uniqueidentifier"};

			// Integers are tried first, but a column of type "interval" is kept out of them so it
			// reaches the interval branch below.
			if (find(sqlType, integers) && !find(sqlType, interval)) {
				return DataType.createInteger();	
			} else if (find(sqlType, numerics)) {
				return DataType.createDecimal();	
			} else if (find(sqlType, dates)) {
				return DataType.createDatetime();	
			} else if (find(sqlType, strings)) {
				return DataType.createString();
			} else if (find(sqlType, blobs)) {
				// Raw binary types yield null, while the LOB kinds in the next list are read as
				// strings.
				return null;
			} else if (find(sqlType, blobStrings)) {
				return DataType.createString();
			} else if (find(sqlType, other)) {
				return null;
			} else if (find(sqlType, interval)) {
				ODLSqlErr.warn("unreliable sql datatype " + sqlType);
				return DataType.createString();
			} else if (find(sqlType, sqlvariant)) {
				ODLSqlErr.warn("unreliable sql datatype " + sqlType);
				return null;
			} else {
				ODLSqlErr.warn("unrecognized sql datatype " + sqlType);
				return DataType.createString();
			}

		}

		/// <summary>
		/// Case-sensitive prefix test, so callers lowercase first.
		/// </summary>
		static bool find(string str, string[] arr) {
			int l = arr.Length;
			for(int i = 0; i < l; i++) {
				if (str.StartsWith(arr[i]))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Uses only primary keys. Columns accumulate on a local copy of the mapping, which is
		/// stored only if every column maps. A key with one unmappable column therefore leaves the
		/// entity with no PK columns. A key column that is missing from its table throws.
		/// </summary>
		void fillPrimaryKeyInfo() {
			int size = keys.size();
			for(int i = 0; i < size; i++) {
				ISKey key = keys.get(i);
				if (!key.getKind().isPrimary())
					continue;
				int tEntryNum = QNameUtils.tryGetEntry(tableIx, key.getTable());
				if (tEntryNum == -1) {
					ODLSqlErr.warn("primary key without table " + 
							key);
					continue;
				}
					
				ISTable t = tables.get(tEntryNum);

				// Valid because entNames holds one name per table in tables order.
				string entName = (string)entNames.get(tEntryNum);

				EntitySQLMapping esm = sqlEnts.tryGet(entName);

				ColumnNameList pkCols = key.getColumns();
				bool haveAllCols = true;

				for(int j = 0; j < pkCols.size(); j++) {
					System.String pkColName = pkCols.get(j);
					ISColumn col = this.findColumn(t.getColumns(), pkColName);
					if (col == null) {
						throw this.err("Coudn't find column " + pkColName + ", key= " + key);
					}
					if (col.getNullable()) {
						ODLSqlErr.warn("nullable primary key column " + pkColName + 
								", key=" + key);
					}
					PKColumn pkCol = ODDLPreparer.tryMkPKColumn(col);
					if (pkCol == null) {
						haveAllCols = false;
						break;
					}
					esm = esm.setPkCols(esm.getPkCols().add(pkCol));
				}

				if (haveAllCols) {
					sqlEnts = sqlEnts.put(entName, esm);
				} 
				

			}
		}

		/// <summary>
		/// Keeps both the ER type and the raw SQL datatype text.
		/// </summary>
		static PKColumn tryMkPKColumn(ISColumn col) {
			DataType erType = ODDLPreparer.tryGetErType(col.getDatatype());
			if (erType == null) {
				return null;
			} else {
				return PKColumn.create(col.getName(), erType,
					col.getDatatype());
			}

		}

		/// <summary>
		/// Returns the first column whose name equals pkCol exactly (ordinal, case-sensitive), or
		/// null.
		/// </summary>
		ISColumn findColumn(ISColumns columns, string pkCol) {
			int size = columns.size();
			for(int i = 0; i < size; i++) {
				ISColumn col = columns.get(i);
				if (eqStr(col.getName(), pkCol)) {
					return col;
				}
			}
			return null;
		}

		java.lang.RuntimeException err(string str) {
			throw ODLSqlErr.err(str);
		}

		/// <summary>
		/// Builds a double-quoted identifier. Schema S and table T give "S"."T"; with package P the
		/// result is "S"."P"."T". The result keys funcNames, linking result tables to functions.
		/// </summary>
		string getSqlTable(ISQName name) {
			string package = name.tryGetPackageName();
			string sqlTable;
			if (package != null) {
				sqlTable = "\"" + name.getSchema()+"\"." + "\"" + package +
					"\"." + "\"" + name.getName()+"\"";
			} else {
				sqlTable = "\"" + name.getSchema()+"\"." + "\"" + name.getName()+"\"";
			}
			return sqlTable;
		}

		string createEntName(string str) {
			string name = this.mkUniqueName(str);
			entNames = entNames.add(name);
			return name;
		}

		/// <summary>
		/// Returns name if it is unused; otherwise it appends "_" plus the first free number from
		/// 1. With ORDERS and ORDERS_1 taken, the result is ORDERS_2. The returned name is
		/// reserved.
		/// </summary>
		string mkUniqueName(string name) {
			if (!usedNames.hasKey(name)) {
				usedNames = usedNames.put(name, name);
				return name;
			} else {
				int i = 1;
				for(;;i++) {
					string newName = name + "_" +i;
					if (!usedNames.hasKey(newName)) {
						usedNames = usedNames.put(newName, newName);
						return newName;
					}

				}
			}
		}

		/// <summary>
		/// Primary and unique keys are skipped here, since prepareEnts already read the primaries;
		/// any other key kind throws.
		/// </summary>
		void prepareRels() {
			int size = keys.size();
			for(int i = 0; i < size; i++) {
				ISKey key = keys.get(i);
				ISKeyType type = key.getKind();
				if (type.isPrimary() || type.isUnique()) {
					continue;
				} else if (type.isForeign()) {
					this.addFKeyRelationship(key, type.asForeign());
				} else {
					throw ODLSqlErr.err();
				}
			}
		}

		/// <summary>
		/// The FK's table is the many side and the referenced key's table is the one side, weakened
		/// to one-or-none when every FK column is nullable. A missing referenced key or table only
		/// warns and skips the relationship.
		/// </summary>
		void addFKeyRelationship(ISKey key, ISQName pk) {
			int pkNum = QNameUtils.tryGetEntry(keyIx, pk);
			if (pkNum  == -1) {
				ODLSqlErr.warn("can't find PK " + pk 
						+ " referenced by FK " + key.getName());
						return;
			} else {
				ISKey pkKey = keys.get(pkNum);
				string entName = this.mkRelName(key.getName());
				int fkEN = QNameUtils.tryGetEntry(tableIx, key.getTable()); 
				if (fkEN == -1) {
					MetadataUtil.warnBadRel(key, key.getTable());
					return;
				}
				int uqEN = QNameUtils.tryGetEntry(tableIx, pkKey.getTable()); 
				if (uqEN == -1) {
					MetadataUtil.warnBadRel(key, pkKey.getTable());
					return;
				}
				ISTable fkTable = tables.get(fkEN);
				RelQty many = RelQty.createMany();
				bool nullables = this.isNullable(key.getColumns() ,fkTable);
				RelQty one = nullables?RelQty.createOneOrNone():RelQty.createOne();
				
				Relationship relationship = Relationship.create(
						EntityRef.create((string)entNames.get(fkEN)),
						EntityRef.create((string)entNames.get(uqEN)),
						many, one);
				// Pairs FK columns with referenced columns by position, so both lists must be in
				// key order.
				EqConds conds = this.mkConds(key.getColumns(),pkKey.getColumns());
				RelSQLMapping rdm = RelSQLMapping.create(conds);
				rels = rels.put(entName, relationship);	
				sqlRels = sqlRels.put(entName, rdm);	
			}
		}

		EqConds mkConds(ColumnNameList list, ColumnNameList list2) {
			if (list.size() != list2.size()) {
				ODLSqlErr.warn("fkSize != uqSize");
			}
			EqConds conds = EqConds.EMPTY;
			int size = list.size();
			for(int i = 0; i < size; i++) {
				conds = conds.add(
						EqCond.create(list.get(i),
							list2.get(i)));
			}
			return conds;
		}

		/// <summary>
		/// True only when every listed column is nullable; an empty list gives true.
		/// </summary>
		bool isNullable(ColumnNameList list, ISTable fkTable) {
			int size = list.size();
			for(int i = 0; i < size; i++) {
				ISColumn col = this.findColumn(fkTable.getColumns(), list.get(i));
				if (!col.getNullable())
					return false;
			}
			return true;
		}

		static bool eqStr(string s1, string s2) {
			return s1.Equals(s2);
		}

		/// <summary>
		/// Joins schema and name with a dot and no quotes, e.g. HR.FK_EMP_DEPT.
		/// </summary>
		string mkRelName(ISQName name) {
			string relName = name.getSchema() + "." + name.getName();
			return relName;
		}

	}
}
