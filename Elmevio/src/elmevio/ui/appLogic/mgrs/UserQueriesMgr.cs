/*
 * Manages user-defined SQL queries kept as entities in the document's ODDL schema, letting the
 * user add them through a wizard, edit or remove them, and rebuilding them from a list of
 * user-defined entities. The constructor wraps the document model in two filtered models: one
 * yields the server state, the other a SQL-enabled flag that drives the add action. Adding or
 * editing runs through doShowQueryDialog to the wizard, which calls back through
 * QueryInfoGetterImpl for metadata and name checks. changeOrAddQuery then rebuilds the schema,
 * index and entities-without-PK and pushes them through docMM. Every schema helper works only with
 * the values returned by remove, put and set calls.
 */
using System;
using System.Collections.Generic;
using elmevio.odl.intf.types.erschema;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.compLib.types;
using ocean.models;
using elmevio.ui.appLogic.dialogs;
using elmevio.ufn.intf.types;
using elmevio.odl;
using elmevio.odl.helpers;
using elmevio.ufn.helpers;
using elmevio.odl.intf.types.misc;
using elmevio.odl.intf.types.query;
using ocean.common;
using elmevio.odl.intf;
using elmevio.ui.appLogic.mgrs.types;
using Entity = elmevio.odl.intf.types.erschema.Entity;
using elmevio.ui.appLogic.mgrs.helpers;
using elmevio.logic.intf;
using elmevio.ui.lang;
using elmevio.logic.intf.appliers;
using elmevio.odl.intf.types.server;
using elmevio.reportschema.document;
using Action = elmevio.ui.compLib.@base.Action;

namespace elmevio.ui.appLogic.mgrs;

 /// <summary>
 /// Holds no query data of its own; every read goes back to docM or logicM, so results always
 /// reflect the current document.
 /// </summary>
 public class UserQueriesMgr
	{
		private readonly ParentComp parentComp;

		private readonly CompsFactory cFactory;

		private readonly ocean.models.Model docM;

		private readonly DocumentCmd.MMIntf docMM;

		private readonly ocean.models.Model logicM;

		private readonly ODDLDataSource dataSource;

		private readonly ErrorDialog dialog;

		private readonly Dictionary dictionary;

		/// <summary>
		/// Filtered view of docM whose value is the ServerState of the document's store; see
		/// ServerStateFilter.
		/// </summary>
		private readonly ocean.models.Model stateM;

		/// <summary>
		/// Filtered view of docM whose value is a java.lang.Boolean that is true only when the ODDL
		/// state is online and the server counts as SQL.
		/// </summary>
		private readonly ocean.models.Model sqlM;

		/// <summary>
		/// Menu or toolbar action that opens the wizard for a new query; its enabled state follows
		/// a SQL-enabled model.
		/// </summary>
		public readonly Action addAction;

		public UserQueriesMgr(ParentComp parentComp, CompsFactory cFactory,
				ocean.models.Model docM, DocumentCmd.MMIntf docMM, ocean.models.Model logicM,
				ODDLDataSource dataSource, ErrorDialog dialog,
				Dictionary dictionary)
		{
			this.parentComp = parentComp;
			this.cFactory = cFactory;
			this.docM = docM;
			this.logicM = logicM;
			this.docMM = docMM;
			this.dataSource = dataSource;
			this.dialog = dialog;
			this.dictionary = dictionary;
			// createAddAction builds its own SQL-enabled model from docM instead of reading sqlM,
			// so it is not affected by sqlM still being unassigned at this point.
			addAction = createAddAction();
			stateM = getStoreModel(docM);
			sqlM = getSQLModel(docM);
		}

		// -------------------------------------------------------------------------

		private void doShowQueryDialog(QueryInfo queryInfoOrNull)
		{
			// The getter lets the wizard call back into this manager to fetch query metadata and
			// check name uniqueness while it is open.
			UserQueryWizard.QueryInfoGetter getter;
			getter = new QueryInfoGetterImpl(this);
            QueryInfoResult result;
			result = UserQueryWizard.show(parentComp, cFactory, queryInfoOrNull,
					dictionary, getter, dialog, this.getOddlSchema(), sqlM);
			// Cancel leaves the document untouched, OK applies the returned query, and any other
			// result kind is raised through Err.errM.
			if (result.isCancel())
			{
			}
			else if (result.isOk())
			{
				QueryInfo queryInfo;
				queryInfo = result.asOk();
				this.changeOrAddQuery(queryInfo);
			}
			else
			{
				throw ocean.common.Err.errM(result);
			}
		}

		/// <summary>
		/// Names with no ER entity or no SQL entity mapping make tryGetQueryInfo return null, so
		/// the call then does nothing.
		/// </summary>
		public virtual void editUserQuery(string queryName)
		{
			QueryInfo queryInfo;
			queryInfo = this.tryGetQueryInfo(queryName);
			if (queryInfo == null)
			{
			}
			else
			{
				this.doShowQueryDialog(queryInfo);
			}
		}

		private Action createAddAction()
		{
			Proc proc;
			proc = new AddQueryProc(this);
			Action result;
			// No selected model is passed, and the enabled model is a SQL-enabled view over docM,
			// so the action is disabled when offline, without a data source, or on an XML server.
			result = createAction(proc, dictionary
					.getUserQueriesAddQueryAction(), null, getSQLModel(docM));
			return result;
		}

		/// <summary>
		/// Removes the entity from both the ER entities and the SQL mapping, then recomputes the
		/// index and the entities without primary key from the reduced schema. The logic command
		/// removing the user-defined entity is sent before the new ODDL is set, using the server
		/// state read at the start.
		/// </summary>
		public virtual void removeUserQuery(string queryName)
		{
			var state = (ServerState)stateM.get();
			ODDLSchema oddl;
			oddl = this.getOddlSchema();
			oddl = removeQuery(oddl, queryName);
			ODDLIndex index;
			index = ODLFactory.create().getIndex(oddl);
			EntsWithoutPK entWithoutPk;
			entWithoutPk = PrimaryKeyHelper.createEntsWithoutPK(oddl.getMapping());
			docMM.logicCmd(LogicCmd.createRemoveUserDefEnt(queryName));
			docMM.setODDL(state, ODDLValue.create(AppODDLSchema.create(oddl, entWithoutPk), index, this.getDataSourceSchema()));
		}

		/// <summary>
		/// Builds a placeholder with empty name and empty SQL query text, no attributes and no
		/// primary key columns.
		/// </summary>
		private static QueryInfo createEmptyQueryInfo()
		{
			var queryName = "";
			var colName = "";
			var entityDef = Entity.create(RecAttrType.EMPTY, false);
			var sqlMapping = EntitySQLMapping.create(
					SQLTableDef.createSqlQuery(queryName),
					AttrsSQLMapping.EMPTY, PKColumns.EMPTY, true,
					SQLEntityStatus.createOk());
			var queryInfo = QueryInfo.create(colName, entityDef, sqlMapping, SPResultColArray.EMPTY);
			var result = queryInfo;
			return result;
		}

		/// <summary>
		/// Asks the data source for the metadata of the query text only while the ODDL state is
		/// online. The data source's server is set first; if that fails, an error dialog is shown,
		/// the document is switched offline with an "other" error, and null is returned. Null is
		/// also returned when the state is not online.
		/// </summary>
		private QueryMetaRes tryRetrieveQueryMetadata(string query)
		{
			var state = (ServerState)stateM.get();
			var server = state.getServer();
			var odlState = state.getOddlState();
			if (canRetrieve(odlState))
			{
				var result = dataSource.setServer(server);
				if (result.isOk())
				{
					ODDLSchema schema;
					schema = this.getOddlSchema();
					QueryMetaRes res;
					res = dataSource.tryRetrieveQueryMetadata(schema, query);
					return res;
				}

				if (result.isError())
				{
					dialog.show(dictionary.getFailureCaption(), dictionary
							.getUserQueriesGetQueryTypeFailure(ErrorMsgHelper
							.getMsg(dictionary, result.asError())));
					ServerState state1;
					state1 = state.setOddlState(ODDLState.createOffline(OfflineState
							.createError(ODDLError.createOther())));
					docMM.setServerState(state1);
				}
				else
				{
					throw ocean.common.Err.errM(result);
				}
			}

			return null;
		}

		/// <summary>
		/// Online gives true; offline and no data source give false; any other state kind is raised
		/// as an error.
		/// </summary>
		private static bool canRetrieve(ODDLState state)
		{
			bool result;
			if (state.isOnline())
			{
				result = true;
			}
			else if (state.isOffline())
			{
				result = false;
			}
			else if (state.isNoDataSource())
			{
				result = false;
			}
			else
			{
				throw ocean.common.Err.errM(state);
			}

			return result;
		}

		private static ocean.models.Model getStoreModel(ocean.models.Model docM)
		{
		    var filter = new ServerStateFilter();
			var resultModel = new FilterModel(docM,filter);
			return resultModel;
		}

		private static ocean.models.Model getSQLModel(ocean.models.Model docM)
		{
			var filter = new SqlEnabledFilter();
			ocean.models.Model resultModel;
			resultModel = new FilterModel(docM, filter);
			return resultModel;
		}

		/// <summary>
		/// Of the kinds checked, only a plain XML server gives false; external XML, external result
		/// sets and None all count as SQL. An unknown kind is raised as an error.
		/// </summary>
		private static bool isSQL(Server server)
		{
			bool isSQL;
            if (server.isSql())
            {
                isSQL = true;
            }
            else if (server.isOracle())
            {
                isSQL = true;
            }
            else if (server.isXml())
            {
                isSQL = false;
            }
            else if (server.isExternalOracle())
            {
                isSQL = true;
            }
            else if (server.isExternalXml())
            {
                isSQL = true;
            }
            else if (server.isExternalResultSets())
            {
                isSQL = true;
            }
            else if (server.isNone())
            {
                isSQL = true;
            }
            else
            {
                throw ocean.common.Err.errM(server);
            }

			return isSQL;
		}

		/// <summary>
		/// Casts the document model's value to DocumentOption; the second getSchema unwraps the
		/// app-level schema into the plain ODDLSchema edited here.
		/// </summary>
		private ODDLSchema getOddlSchema()
		{
			DocumentOption docOption = (DocumentOption) docM.get();
			var odlValue = docOption.getStore().getOddlValue();
			var oddlSchema = odlValue.getSchema().getSchema();
			return oddlSchema;
		}

		/// <summary>
		/// The data source schema is carried unchanged into each new ODDLValue built by add, change
		/// and remove.
		/// </summary>
		private ODDLSchema getDataSourceSchema()
		{
			var docOption = (DocumentOption) docM.get();
			var odlValue = docOption.getStore().getOddlValue();
			var dataSourceSchema = odlValue.getDataSourceSchema();
			return dataSourceSchema;
		}

		private static Action createAction(ocean.common.Proc proc, ocean.models.Model labelM,
				ocean.models.Model selectedOrNull, ocean.models.Model enabled)
		{
			var img = ImageHelper.EMPTY;
			var actionDelete = new Action(proc, img, Shortcut
					.createNone(), labelM, enabled, selectedOrNull);
			var result = actionDelete;
			return result;
		}

		/// <summary>
		/// User queries are only handled for SQL mappings; an XML mapping throws, so every caller
		/// of this helper fails on XML documents.
		/// </summary>
		private static SQLMapping getSqlMapping(Mapping mapping)
		{
			SQLMapping sqlMapping;
			if (mapping.isSql())
			{
				sqlMapping = mapping.asSql();
			}
			else if (mapping.isXml())
			{
				throw Err.err();
			}
			else
			{
				throw ocean.common.Err.errM(mapping);
			}

			var result = sqlMapping;
			return result;
		}

		/// <summary>
		/// Removing before putting replaces an existing entry and adds a new one in the same way.
		/// </summary>
		private static SQLMapping changeSqlMapping(SQLMapping sqlMapping,
				string queryName, EntitySQLMapping entSQLMapping)
		{
			var sqlEntities = sqlMapping.getEntities();
			sqlEntities = sqlEntities.remove(queryName);
			sqlEntities = sqlEntities.put(queryName, entSQLMapping);
			sqlMapping = sqlMapping.setEntities(sqlEntities);
			var result = sqlMapping;
			return result;
		}

		/// <summary>
		/// Builds the new schema, then its index, then the logic update through updateUfn, then the
		/// argument correction against the new schema. When no arguments need correcting, only the
		/// ODDL is set; otherwise the ODDL and the corrected arguments are set together.
		/// </summary>
		private void changeOrAddQuery(QueryInfo queryInfo)
		{
			var state = (ServerState)stateM.get();
			var oddl = this.getOddlSchema();
			var dataSourceSchema = this.getDataSourceSchema();
			oddl = changeOrAddQuery(oddl, queryInfo);
			var index = ODLFactory.create().getIndex(oddl);
			this.updateUfn(queryInfo);
			var args = this.tryCorrectEntityArgs(oddl);
			var entWithoutPk = PrimaryKeyHelper.createEntsWithoutPK(oddl.getMapping());
			var odlValue = ODDLValue.create(AppODDLSchema.create(oddl, entWithoutPk), index, dataSourceSchema);
			if (args == null)
			{
				docMM.setODDL(state, odlValue);
			}
			else
			{
				docMM.setODDLAndArgs(state, odlValue, args);
			}
		}

		/// <summary>
		/// Returns null when no document is open or the logic option is None; both cases lead
		/// changeOrAddQuery to set the ODDL without arguments. Otherwise the validator corrects the
		/// document's query arguments against the report's entity parameters and the new schema.
		/// </summary>
		private RSQueryArgs tryCorrectEntityArgs(ODDLSchema oddl)
		{
			var odlValidator = ODLFactory.createValidator();
			DocumentOption docOption = (DocumentOption) docM.get();
			var doc = docOption.tryGetDocument();
			if (doc == null)
			{
				return null;
			}

			var queryArgs = doc.getQueryArgs();
			var logicOption = ((ExtLogic)logicM.get()).getLogicOption();
			if (logicOption.isNone())
			{
				return null;
			}
            if (logicOption.isLogic())
            {
                var entityParams = logicOption.asLogic().getRs().getEntityParams();
                return odlValidator.correctEntityArgs(queryArgs, extractRSQueryParams(entityParams), oddl);
            }
            throw ocean.common.Err.errM(logicOption);
        }

		/// <summary>
		/// Maps each parameter key to the result of getRef on its value; for three entries the
		/// result holds three keys.
		/// </summary>
		private static RSQueryParams extractRSQueryParams(RSEntityParams @params)
		{
			var all = @params.getAll();
			var rsQryParams = RSQueryParams.EMPTY;
			for (var i = 0; i < all.Length; i++)
			{
				var entry = all[i];
				Err.errN(entry);
				rsQryParams = rsQryParams.put(entry.key, entry.value.getRef());
			}

			var result = rsQryParams;
			return result;
		}

		/// <summary>
		/// The query's entity definition replaces any entity of the same name, and the mapping is
		/// rebuilt as a SQL mapping containing the query's entity mapping.
		/// </summary>
		private static ODDLSchema changeOrAddQuery(ODDLSchema schema, QueryInfo queryInfo)
		{
			var er = schema.getEr();
			var mapping = schema.getMapping();
			var entities = er.getEntities();
			var name = queryInfo.getQueryName();
			var entityDef = queryInfo.getEntityDef();
			var entSQLMapping = queryInfo.getEntSQLMapping();
			entities = entities.remove(name);
			entities = entities.put(name, entityDef);
			er = er.setEntities(entities);
			var sqlMapping = getSqlMapping(mapping);
			sqlMapping = changeSqlMapping(sqlMapping, name,entSQLMapping);
			var resultOddl = ODDLSchema.create(er, Mapping.createSql(sqlMapping));
			return resultOddl;
		}

		/// <summary>
		/// Both an ER entity and a SQL entity mapping must exist under the name, otherwise null.
		/// The columns come back empty because only the entity and its mapping are read here.
		/// </summary>
		private QueryInfo tryGetQueryInfo(string queryName)
		{
			var oddl = this.getOddlSchema();
			var er = oddl.getEr();
			var mapping = oddl.getMapping();
			var entities = er.getEntities();
			var entityDef = entities.tryGet(queryName);
			var sqlEntities = getSqlMapping(mapping).getEntities();
			var entSQLMapping = sqlEntities.tryGet(queryName);
			if (entityDef == null || entSQLMapping == null)
			{
				return null;
			}

			var queryInfo =
					QueryInfo.create(queryName, entityDef, entSQLMapping, SPResultColArray.EMPTY);
			return queryInfo;
		}

		private UFSchema getUFSchema()
		{
			var ufs = ((ExtLogic)logicM.get()).getUfs();
			return ufs;
		}

		private UFNames getUFNames()
		{
			var ufs = this.getUFSchema();
			var ufn = UFNHelpers.getEnhancedUFNames(ufs);
			return ufn;
		}

		/// <summary>
		/// A name is taken if the ER schema already has an entity with it, or if the enhanced UF
		/// names list at least one entity under it. For example, a name held only by a UF entity
		/// gives false, and a name found in neither gives true.
		/// </summary>
		private bool checkUniqueQueryName(string queryName)
		{
			var oddl = this.getOddlSchema();
			var er = oddl.getEr();
			var entities = er.getEntities();
			if (entities.hasKey(queryName))
			{
				return false;
			}
            var ufn = getUFNames();
            var ufEntArray = ufn.getEnt().getByName().tryGet(queryName);
            if (ufEntArray == null || ufEntArray.size() == 0)
            {
                return true;
            }
            return false;
        }

		/// <summary>
		/// Removes the name from both the ER entities and the SQL mapping; an XML mapping throws in
		/// getSqlMapping.
		/// </summary>
		private static ODDLSchema removeQuery(ODDLSchema schema, string queryName)
		{
			var er = schema.getEr();
			var mapping = schema.getMapping();
			var entities = er.getEntities();
			entities = entities.remove(queryName);
			er = er.setEntities(entities);
			var sqlMapping = getSqlMapping(mapping);
			var sqlEntities = sqlMapping.getEntities();
			sqlEntities = sqlEntities.remove(queryName);
			sqlMapping = sqlMapping.setEntities(sqlEntities);
			var resultOddl = ODDLSchema.create(er, Mapping.createSql(sqlMapping));
			return resultOddl;
		}

		/// <summary>
		/// Shows the retrieve error dialog and returns false when the SQL-enabled flag is false, so
		/// the wizard is not opened.
		/// </summary>
		private bool checkSqlState()
		{
			var sqlState = (java.lang.Boolean) sqlM.get();
			if (!sqlState.booleanValue())
			{
				dialog.show(dictionary.getFailureCaption(), dictionary.getRetrieveOddlError());
				return false;
			}

			return true;
		}

		/// <summary>
		/// Only mappings whose table is a SQL query become user-defined entities in the logic;
		/// table-name mappings are skipped. The query text and the wizard's columns are stored as a
		/// user-query entity through a logic command.
		/// </summary>
		private void updateUfn(QueryInfo queryInfo)
		{
			var queryText = this.tryGetQueryText(queryInfo);
			if (queryText == null)
			{
				return;
			}
			var colArray = queryInfo.getCols();
			var ufEntKind = EntKind.createUserQuery(queryText);
			var name = queryInfo.getQueryName();
			var ufSpResultDef = SPResultDef.create(colArray);
			var udef = UFUserDefEnt.create(name, ufSpResultDef, ufEntKind);
			docMM.logicCmd(LogicCmd.createPutUserDefEnt(udef));
		}

		/// <summary>
		/// A table name gives null, a query gives its text, and any other table kind is raised as
		/// an error.
		/// </summary>
		private string tryGetQueryText(QueryInfo queryInfo)
		{
			EntitySQLMapping sqlMapping = queryInfo.getEntSQLMapping();
			SQLTableDef sqlTable = sqlMapping.getSqlTable();
            if (sqlTable.isSqlTableName())
            {
                return null;
            }
            if (sqlTable.isSqlQuery())
            {
                return sqlTable.asSqlQuery();
            }

            throw ocean.common.Err.errM(sqlTable);
        }

		/// <summary>
		/// Stored procedures give null so they are skipped by addUserQueries; user queries give
		/// their text; any other kind is an error.
		/// </summary>
		private string tryGetQueryText(EntKind k)
		{
			if (k.isStProc())
			{
                return null;
            }

            if (k.isUserQuery())
            {
                var txt = k.asUserQuery();
                return txt;
            }
            throw ocean.common.Err.errM(k);
		}

		/// <summary>
		/// Adds each user-query entity to the schema in list order, skipping stored procedures.
		/// Because each step uses put, a later entry with the same name overwrites an earlier one.
		/// </summary>
		public virtual ODDLSchema addUserQueries(ODDLSchema sch, UFUserDefEntArray userDefEnts)
		{
			var n = userDefEnts.size();
			for (var i = 0; i < n; i++)
			{
				var udef = userDefEnts.get(i);
				var txt = this.tryGetQueryText(udef.getEntKind());
				if (txt != null)
				{
					sch = addUserQueries(sch, udef.getEnt().getCols(), udef.getName(), txt);
				}
			}

			var result = sch;
			return result;
		}

		/// <summary>
		/// For SQL mappings, the entity's record type and the SQL entity mapping are both derived
		/// from the result columns. XML schemas are returned unchanged, and any other mapping kind
		/// is an error.
		/// </summary>
		private static ODDLSchema addUserQueries(ODDLSchema schema, SPResultColArray cols,
				string queryName, string queryText)
		{
			var mapping = schema.getMapping();
			if (mapping.isSql())
			{
				var er = schema.getEr();
				var entities = er.getEntities();
				var recAttrType = StoredProcHelper.getRecAttrType(cols);
				entities = entities.put(queryName, Entity.create(recAttrType, false));
				er = er.setEntities(entities);
				var sqlMapping = StoredProcHelper.getSqlMapping(mapping);
				sqlMapping = setSqlMapping(sqlMapping, queryName, cols, queryText);
				var resultOddl = ODDLSchema.create(er, Mapping.createSql(sqlMapping));
				return resultOddl;
			}

			if (mapping.isXml())
			{
				var resultOddl = schema;
				return resultOddl;
			}

			throw ocean.common.Err.errM(mapping);
		}

		/// <summary>
		/// The attribute mapping and the primary key columns are derived from the result columns,
		/// and the table definition holds the query text.
		/// </summary>
		private static SQLMapping setSqlMapping(SQLMapping sqlMapping, string queryName,
				SPResultColArray cols, string queryText)
		{
			var sqlEntities = sqlMapping.getEntities();
			var entitySQLMapping = EntitySQLMapping.create(
					SQLTableDef.createSqlQuery(queryText), StoredProcHelper
					.getAttrsSQLMapping(cols), StoredProcHelper.getPKColumns(cols),
					true, SQLEntityStatus.createOk());
			sqlEntities = sqlEntities.put(queryName, entitySQLMapping);
			sqlMapping = sqlMapping.setEntities(sqlEntities);
			var result = sqlMapping;
			return result;
		}

		/// <summary>
		/// Adapter handed to the wizard; it forwards metadata and uniqueness queries to the private
		/// methods of the owning manager.
		/// </summary>
		private class QueryInfoGetterImpl : UserQueryWizard.QueryInfoGetter
		{
			private readonly UserQueriesMgr owner;

			public QueryInfoGetterImpl(UserQueriesMgr owner)
			{
				this.owner = owner;
			}

			public virtual QueryMetaRes tryGetQueryMetadata(string query)
			{
				var result = owner.tryRetrieveQueryMetadata(query);
				return result;
			}

			public virtual bool isUniqueQueryName(string name)
			{
				var result = owner.checkUniqueQueryName(name);
				return result;
			}
		}

		/// <summary>
		/// Procedure run by addAction; it opens the wizard with no existing query only after
		/// checkSqlState passes.
		/// </summary>
		private class AddQueryProc : ocean.common.Proc
		{
			private readonly UserQueriesMgr owner;

			public AddQueryProc(UserQueriesMgr owner)
			{
				this.owner = owner;
			}

			public virtual void run()
			{
				if (!owner.checkSqlState())
				{
				}
				else
				{
					owner.doShowQueryDialog(null);
				}
			}
		}

		/// <summary>
		/// Projects a DocumentOption value onto its store's server state for stateM.
		/// </summary>
		private class ServerStateFilter : ocean.models.Filter
		{
			public virtual object filter(object o)
			{
				var docOption = (DocumentOption) o;
				var store = docOption.getStore();
				object result = store.getServerState();
				return result;
			}
		}

		/// <summary>
		/// Computes the SQL-enabled flag from the document value: false when metadata cannot be
		/// retrieved or the server is not SQL, otherwise true.
		/// </summary>
		private class SqlEnabledFilter : ocean.models.Filter
		{
			public virtual object filter(object o)
			{
				var docOption = (DocumentOption) o;
				var state = docOption.getStore().getServerState();
				var odlState = state.getOddlState();
				if (!canRetrieve(odlState))
				{
					return java.lang.Boolean.FALSE;
				}

				var server = docOption.getStore().getServerState().getServer();
				if (!isSQL(server))
				{
					return java.lang.Boolean.FALSE;
				}

				return java.lang.Boolean.TRUE;
			}
		}

}
