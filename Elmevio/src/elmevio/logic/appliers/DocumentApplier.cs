/*
 * Applies document-level commands to an immutable DocumentDoc. Each command reads the applier's
 * doc field, builds updated store, document or ufn values, and writes the new copy back.
 * DocumentMM, returned by getMM, carries out the commands. A command that touches report logic
 * builds a LogicApplier from the current doc, calls its MM, and stores the LogicDoc that its
 * dispose returns through setLogic. The LogicApplier is given the ER schema and hierarchy support
 * when it is built, so commands update the store before they create it. dispose hands the final
 * doc back and leaves the applier without one.
 */
using ocean.common;
using elmevio.config;
using DatabaseServer = elmevio.ufn.intf.types.DatabaseServer;
using DatabaseServerOption = elmevio.ufn.intf.types.DatabaseServerOption;
using OracleDatabaseServer = elmevio.ufn.intf.types.OracleDatabaseServer;
using OracleDatabaseServerDescriptor = elmevio.ufn.intf.types.OracleDatabaseServerDescriptor;
using OracleDotnetOleDbDatabaseServerDescriptor = elmevio.ufn.intf.types.OracleDotnetOleDbDatabaseServerDescriptor;
using OracleJdbcThinDatabaseServerDescriptor = elmevio.ufn.intf.types.OracleJdbcThinDatabaseServerDescriptor;
using XMLFile = elmevio.ufn.intf.types.XMLFile;
using DataLimit = elmevio.odl.intf.types.query.DataLimit;
using elmevio.logic.intf;
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.manip;
using elmevio.odl;
using elmevio.odl.helpers;
using elmevio.odl.intf;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.server;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.fileFormat;
using elmevio.ufn;
using elmevio.ufn.helpers;
using elmevio.ufn.intf.types;
using FSPath = elmevio.logic.intf.appliers.FSPath;
using FSPathOption = elmevio.logic.intf.appliers.FSPathOption;
using ServerState = elmevio.logic.intf.appliers.ServerState;

namespace elmevio.logic.appliers
{
	public class DocumentApplier
	{
		/// <summary>
		/// Document with no file path, empty query args, no data limit, and false for both flags.
		/// </summary>
		public static readonly Document EMPTY = Document.create(null, false, RSQueryArgs.EMPTY, null, false);
		
		/// <summary>
		/// Empty ER schema with an empty SQL mapping. getDataSourceODDLSchema uses it when there is
		/// no server and no file schema, and close passes it as the file schema.
		/// </summary>
		private static readonly ODDLSchema EMPTY_ODDL = elmevio.odl.intf.types.erschema.ODDLSchema.create(elmevio.odl.intf.types.erschema.ERSchema.create(elmevio.odl.intf.types.erschema.EntityDefs.EMPTY, elmevio.odl.intf.types.erschema.RelationshipDefs.EMPTY, elmevio.odl.intf.types.erschema.FunctionDefs.EMPTY), elmevio.odl.intf.types.erschema.Mapping.createSql(elmevio.odl.intf.types.erschema.SQLMapping.create(elmevio.odl.intf.types.erschema.EntitiesSQLMapping.EMPTY, elmevio.odl.intf.types.erschema.RelsSQLMapping.EMPTY, elmevio.odl.intf.types.erschema.FunctionMapping.EMPTY)));
		
		/// <summary>
		/// Not readonly because every DocumentMM command replaces it with an updated copy; dispose
		/// sets it to null.
		/// </summary>
		private DocumentDoc doc;
		
		private readonly FontMS fontms;
		
		private readonly SybeliaDocCache cache;

        /// <summary>
        /// Read only by hasDocumentChanged: when true, a change to the logic data alone does not
        /// mark the document changed.
        /// </summary>
        private readonly bool isRepositoryOpen;
		
		private readonly ODDLDataSource dataSource;
		
		public DocumentApplier(DocumentDoc doc, FontMS fontms, SybeliaDocCache cache, bool isRepositoryOpen, ODDLDataSource dataSource)
		{
			this.doc = doc;
			this.fontms = fontms;
			this.cache = cache;
            this.isRepositoryOpen = isRepositoryOpen;
			this.dataSource = dataSource;
		}
		
		public virtual DocumentCmd.MMIntf getMM()
		{
			DocumentCmd.MMIntf mm = createDocumentMM();
			return mm;
		}
		
		private DocumentCmd.MMIntf createDocumentMM()
		{
			DocumentCmd.MMIntf mm = new DocumentMM(this);
			return mm;
		}
		
		/// <summary>
		/// Collects the name of each arg through RSQueryArgHelper.getArgName. The result is used
		/// both to drop old values and to tell the logic which args to update.
		/// </summary>
		private ArgNamesDict getArgsToUpdate(RSQueryArgs argsToSet)
		{
			ArgNamesDict names = ArgNamesDict.EMPTY;
			int i;
			for (i = 0; i < argsToSet.size(); i++)
				names = names.put(ArgName.create(RSQueryArgHelper.getArgName(argsToSet.get(i))));
			return names;
		}
		
		/// <summary>
		/// Turns each entity-param entry into an RSQueryParams entry keyed by the entry key,
		/// holding the value's reference. Each entry goes through Err.errN before it is read. An
		/// empty params set gives RSQueryParams.EMPTY.
		/// </summary>
		private static RSQueryParams extractRSQueryParams(RSEntityParams @params)
		{
			RSEntityParams.Entry[] entries = @params.getAll();
			RSQueryParams result = RSQueryParams.EMPTY;
			int i;
			RSEntityParams.Entry entry;
			for (i = 0; i < entries.Length; i++)
			{
				entry = entries[i];
				Err.errN(entry);
				result = result.put(entry.key, entry.value.getRef());
			}
			return result;
		}
		
		/// <summary>
		/// Keeps, in their original order, only the args whose names are not in argsToSet. Example:
		/// args [a=1, b=2] with names {a} gives [b=2].
		/// </summary>
		private RSQueryArgs removeOldArgValues(RSQueryArgs args, ArgNamesDict argsToSet)
		{
			RSQueryArgs result = RSQueryArgs.EMPTY;
			int i;
			RSQueryArg arg;
			for (i = 0; i < args.size(); i++)
			{
				arg = args.get(i);
				if (!argsToSet.hasKey(RSQueryArgHelper.getArgName(arg)))
					result = result.add(arg);
			}
			return result;
		}
		
		/// <summary>
		/// Handles only the JDBC thin and .NET OLE DB descriptor kinds; any other kind raises
		/// Err.errM.
		/// </summary>
		private static OracleServerDescriptor toOracleServerDescriptor(OracleDatabaseServerDescriptor descr)
		{
			OracleServerDescriptor result;
			if (descr.isJdbcThin())
			{
				OracleJdbcThinDatabaseServerDescriptor thin = descr.asJdbcThin();
				result = OracleServerDescriptor.mkJdbcThin(thin.getAddress(), thin.getDatabase());
			}
			else if (descr.isDotnetOleDb())
			{
				OracleDotnetOleDbDatabaseServerDescriptor oleDb = descr.asDotnetOleDb();
				result = OracleServerDescriptor.mkOleDb(oleDb.getProvider(), oleDb.getDatasource());
			}
			else
				throw Err.errM(descr);
			return result;
		}
		
		private AppODDLSchema getODDLSchema()
		{
			AppODDLSchema schema = doc.getDocument().getStore().getOddlValue().getSchema();
			return schema;
		}
		
		/// <summary>
		/// With no server, the schema read from the file (or EMPTY_ODDL when it is null) stands in
		/// as the data-source schema. With a real server the stored data-source schema is used and
		/// the argument is ignored.
		/// </summary>
		private ODDLSchema getDataSourceODDLSchema(ODDLSchema grsODDLOrNull)
		{
			ODDLSchema schema;
			if (isNoneServer(getServerState().getServer()))
			{
				if (grsODDLOrNull == null)
					schema = DocumentApplier.EMPTY_ODDL;
				else
					schema = grsODDLOrNull;
			}
			else
				schema = doc.getDocument().getStore().getOddlValue().getDataSourceSchema();
			return schema;
		}
		
		private ServerState getServerState()
		{
			ServerState state = doc.getDocument().getStore().getServerState();
			return state;
		}
		
		/// <summary>
		/// Combines the stored ER schema, the user-defined relationships from the logic's UFS, and
		/// the stored entities without a primary key.
		/// </summary>
		private UserdefERSchema getUFERSchema()
		{
			UserDefRels rels = toUserDefRels(doc.getLogic().getUfs().getUserDefRels());
			AppODDLSchema oddl = getODDLSchema();
			UserdefERSchema schema = UserdefERSchema.create(oddl.getSchema().getEr(), rels, oddl.getEntsWithoutPK());
			return schema;
		}
		
		private UserDefRels toUserDefRels(UFUserDefRelArray userDefRels)
		{
			UserDefRels rels = UserDefRels.EMPTY;
			int i;
			for (i = 0; i < userDefRels.size(); i++)
				rels = rels.add(userDefRels.get(i).getRel());
			return rels;
		}
		
		private LogicApplier createLogicApplier()
		{
			LogicApplier applier = new LogicApplier(doc.getLogic(), fontms, getUFERSchema(), getHierarchySupport(doc.getDocument()), cache);
			return applier;
		}
		
		private bool getHierarchySupport(DocumentOption document)
		{
			bool support = document.getStore().getServerState().getHierarchySupport();
			return support;
		}
		
		/// <summary>
		/// Returns the held doc and clears the field. Err.ensure fails if the doc was already null,
		/// for example on a second dispose.
		/// </summary>
		public virtual DocumentDoc dispose()
		{
			DocumentDoc result = doc;
			doc = null;
			int notNull;
			if (result == null)
				notNull = 0;
			else
				notNull = 1;
			Err.ensure(notNull != 0);
			return result;
		}
		
		/// <summary>
		/// Marks the document changed before putting it into the option and the doc. Callers that
		/// want a clean flag, such as setFilePath and openFile, reset it afterwards.
		/// </summary>
		private static DocumentDoc changeDocument(DocumentDoc doc, Document document, DocumentOption option)
		{
			document = document.setIsChanged(true);
			DocumentDoc result = doc.setDocument(option.setDocument(document));
			return result;
		}
		
		private static Server getServer(DocumentDoc doc)
		{
			Server server = doc.getDocument().getStore().getServerState().getServer();
			return server;
		}
		
		/// <summary>
		/// Turns the option read from a file into a Server. A missing password becomes an empty
		/// string, and any unknown option kind raises Err.errM.
		/// </summary>
		private static Server convServer(DatabaseServerOption serverOption)
		{
			Server result;
			if (serverOption.isNone())
				result = Server.createNone();
			else if (serverOption.isServer())
			{
				DatabaseServer sqlServer = serverOption.asServer();
				string password = sqlServer.tryGetPassword();
				if (password == null)
					password = "";
				result = Server.createSql(SQLServer.create(sqlServer.getAddress(), sqlServer.getDatabase(), sqlServer.getUser(), password));
			}
			else if (serverOption.isXml())
			{
				XMLFile xmlFile = serverOption.asXml();
				result = Server.createXml(XMLServer.create(xmlFile.getUri(), xmlFile.getXsd()));
			}
			else if (serverOption.isOracle())
			{
				OracleDatabaseServer oracle = serverOption.asOracle();
				OracleServerDescriptor descriptor = DocumentApplier.toOracleServerDescriptor(oracle.getDescriptor());
				string password = oracle.tryGetPassword();
				if (password == null)
					password = "";
				result = Server.mkOracle(descriptor, oracle.getUser(), password);
			}
			else
				throw Err.errM(serverOption);
			return result;
		}
		
		/// <summary>
		/// The SQL, Oracle, XML and three external kinds count as real servers, and only none
		/// returns true. Any other kind raises Err.errM.
		/// </summary>
		private bool isNoneServer(Server server)
		{
			bool isNone;
			if (server.isSql() || server.isOracle() || server.isXml() || server.isExternalOracle() || server.isExternalXml() || server.isExternalResultSets())
				isNone = false;
			else if (server.isNone())
				isNone = true;
			else
				throw Err.errM(server);
			return isNone;
		}
		
		/// <summary>
		/// When the server is not changing, the stored state is kept as it is. A new none server
		/// gets a no-data-source state, and any other new server starts offline in the retrieving
		/// state. Both new states start with hierarchy support false.
		/// </summary>
		private ServerState doGetServerState(Server server, bool changeServer)
		{
			ServerState state;
			if (!changeServer)
				state = doc.getDocument().getStore().getServerState();
			else if (isNoneServer(server))
				state = ServerState.create(server, ODDLState.createNoDataSource(), false);
			else
				state = ServerState.create(server, ODDLState.createOffline(OfflineState.createRetrieving()), false);
			return state;
		}
		
		/// <summary>
		/// Only an online ODDL state lets getOddlSchema validate the mapping against the data
		/// source; offline and no-data-source states do not, and any other state raises Err.errM.
		/// </summary>
		private bool canValidate()
		{
			ODDLState state = doc.getDocument().getStore().getServerState().getOddlState();
			bool result;
			if (state.isOnline())
				result = true;
			else if (state.isOffline())
				result = false;
			else if (state.isNoDataSource())
				result = false;
			else
				throw Err.errM(state);
			return result;
		}
		
		public class DocumentMM : DocumentCmd.MMIntf
		{
			/// <summary>
			/// Sets the flag directly, with no call to changeDocument, and does nothing when no
			/// document is open.
			/// </summary>
			public virtual void setIsChangedDocument(bool isChanged)
			{
				Document document = applier.doc.getDocument().tryGetDocument();
				if (document == null)
				{
				}
				else
					applier.doc = applier.doc.setDocument(applier.doc.getDocument().setDocument(document.setIsChanged(isChanged)));
			}
			
			public virtual void setIsChangedUfn(bool isChanged)
			{
				applier.doc = applier.doc.setDocument(applier.doc.getDocument().setUfn(applier.doc.getDocument().getUfn().setIsChanged(isChanged)));
			}
			
			/// <summary>
			/// changeDocument marks the document changed, and the following call resets the flag,
			/// so after a new path the flag ends false.
			/// </summary>
			public virtual void setFilePath(FSPath filePath)
			{
				Document document = applier.doc.getDocument().tryGetDocument();
				if (document == null)
				{
				}
				else
				{
					applier.doc = DocumentApplier.changeDocument(applier.doc, document.setFilePath(filePath), applier.doc.getDocument());
					setIsChangedDocument(false);
				}
			}
			
			/// <summary>
			/// Replaces the ufn document with a new unchanged one at the path.
			/// </summary>
			public virtual void setUfnFilePath(FSPath path)
			{
				DocumentOption option = applier.doc.getDocument();
				option = option.setUfn(UfnDocument.create(path, false));
				applier.doc = applier.doc.setDocument(option);
			}
			
			/// <summary>
			/// Stores the args and marks the document changed; does nothing when no document is
			/// open.
			/// </summary>
			public virtual void setODDLArgs(RSQueryArgs args)
			{
				Document document = applier.doc.getDocument().tryGetDocument();
				if (document == null)
				{
				}
				else
					applier.doc = DocumentApplier.changeDocument(applier.doc, document.setQueryArgs(args), applier.doc.getDocument());
			}
			
			/// <summary>
			/// Like setODDLArgs, this marks the document changed and does nothing when no document
			/// is open.
			/// </summary>
			public virtual void setDataLimit(DataLimit limit)
			{
				Document document = applier.doc.getDocument().tryGetDocument();
				if (document == null)
				{
				}
				else
					applier.doc = DocumentApplier.changeDocument(applier.doc, document.setDataLimit(limit), applier.doc.getDocument());
			}
			
			/// <summary>
			/// Opens a report file. The association with the ufn is carried over from the document
			/// being replaced. The data-source schema and canValidate read the stored server state
			/// before it is updated, so they reflect the server in use before the open. Schema and
			/// server state are stored before the LogicApplier is created, so the logic starts from
			/// the new schema. The document flag is reset at the end.
			/// </summary>
			public virtual void openFile(ElmevioGrs grs, FSPathOption path, SimpleDataDict sdd, DatabaseServerResult dsr, VisualFlags vf)
			{
				grs = ReportFixer.fixGrs(grs);
				Server currentServer = applier.getServerState().getServer();
				Server newServer = currentServer;
				bool changeServer = false;
				// A cancelled server choice stops the open before anything is changed.
				if (dsr.isCancel())
					throw Err.err();
				if (dsr.isSame())
					changeServer = false;
				else if (dsr.isOther())
				{
					changeServer = true;
					newServer = DocumentApplier.convServer(dsr.asOther());
				}
				else
					throw Err.errM(dsr);
				bool isAssociated = DocumentHelper.isAssociateWithUfn(applier.doc);
				applier.doc = DocumentApplier.changeDocument(applier.doc, Document.create(tryGetFSPath(path), false, grs.getArgs(), grs.tryGetDataLimit(), isAssociated), applier.doc.getDocument());
				ODDLSchema oddl = grs.tryGetOddlSchema();
				ODDLSchema dataSourceSchema = applier.getDataSourceODDLSchema(oddl);
				UFSchema ufSchema = getUFSchema();
				// Counts as the same server when none is connected now, or when the current server
				// equals the one saved in the file.
				bool sameServer = applier.isNoneServer(currentServer) || currentServer.eq(DocumentApplier.convServer(grs.getServer()));
				oddl = getOddlSchema(dataSourceSchema, oddl, ufSchema, sameServer);
				ServerState serverState = applier.doGetServerState(newServer, changeServer);
				AppODDLSchema appSchema = AppODDLSchema.create(oddl, PrimaryKeyHelper.createEntsWithoutPK(oddl.getMapping()));
				ODDLIndex index = ODLFactory.create().getIndex(oddl);
				// When the server is kept, the file's args are corrected by the validator against
				// the merged schema and the entity params. When it changes, the args from the file
				// stay as Document.create stored them.
				if (changeServer)
					setODDL(serverState, ODDLValue.create(appSchema, index, dataSourceSchema));
				else
				{
					ODLValidatorIntf validator = ODLFactory.createValidator();
					RSQueryArgs args = validator.correctEntityArgs(grs.getArgs(), DocumentApplier.extractRSQueryParams(grs.getRpt().getEntityParams()), oddl);
					setODDLAndArgs(serverState, ODDLValue.create(appSchema, index, dataSourceSchema), args);
				}
				// The logic starts with an empty UF schema for the new server and an empty ER
				// schema.
				UFSchema emptySchema = UFNHelpers.getEmptySchema(newServer);
				LogicApplier logicApplier = applier.createLogicApplier();
				TreeDataLimits limits = grs.tryGetDataLimits();
				if (limits == null)
					limits = TreeDataLimits.EMPTY;
				LimitedTreeData data = LimitedTreeData.create(grs.getData(), limits);
				logicApplier.getMM().initState(grs.getRpt(), data, emptySchema, false, ERSchema.create(EntityDefs.EMPTY, RelationshipDefs.EMPTY, FunctionDefs.EMPTY), sdd, vf);
				// The data definition keeps the server the rows come from, as setServerState does.
				if (changeServer)
					logicApplier.getMM().setServerOption(ServerHelpers.convertServer(newServer));
				applier.doc = applier.doc.setLogic(logicApplier.dispose());
				setIsChangedDocument(false);
			}
			
			/// <summary>
			/// Maps a none path to null; any other kind but a path raises Err.errM.
			/// </summary>
			private FSPath tryGetFSPath(FSPathOption path)
			{
				FSPath result;
				if (path.isNone())
					result = null;
				else if (path.isPath())
					result = path.asPath();
				else
					throw Err.errM(path);
				return result;
			}
			
			private UFSchema getUFSchema()
			{
				UFSchema schema = applier.doc.getLogic().getUfs();
				return schema;
			}
			
			/// <summary>
			/// Starts from the stored schema and, when the file has one, merges in missing
			/// information from it. It then adds UFS information and checks the mapping against the
			/// data source, validating only when the ODDL state is online.
			/// </summary>
			private ODDLSchema getOddlSchema(ODDLSchema dataSourceSchema, ODDLSchema fileOddlOrNull, UFSchema ufSchema, bool sameServer)
			{
				ODDLSchema current = applier.getODDLSchema().getSchema();
				ODDLSchema result = current;
				ODLIntf odl = ODLFactory.create();
				if (fileOddlOrNull != null)
					result = odl.addMissingInfo(dataSourceSchema, current, fileOddlOrNull, sameServer);
				result = UFNFactory.create().addUFSInfo(result, ufSchema, sameServer);
				result = odl.checkMapping(applier.dataSource, result, applier.canValidate());
				return result;
			}
			
			/// <summary>
			/// Rebuilds the schema from the stored one, passing EMPTY_ODDL as the file schema and
			/// treating the server as the same. It keeps the server state, removes the document,
			/// and then closes the logic.
			/// </summary>
			public virtual void close()
			{
				ODDLSchema dataSourceSchema = applier.getDataSourceODDLSchema(DocumentApplier.EMPTY_ODDL);
				ODDLSchema oddl = getOddlSchema(dataSourceSchema, DocumentApplier.EMPTY_ODDL, getUFSchema(), true);
				AppODDLSchema appSchema = AppODDLSchema.create(oddl, PrimaryKeyHelper.createEntsWithoutPK(oddl.getMapping()));
				setODDL(applier.getServerState(), ODDLValue.create(appSchema, ODLFactory.create().getIndex(oddl), dataSourceSchema));
				DocumentOption option = applier.doc.getDocument();
				option = option.setDocument(null);
				applier.doc = applier.doc.setDocument(option);
				LogicApplier logicApplier = applier.createLogicApplier();
				logicApplier.getMM().close();
				applier.doc = applier.doc.setLogic(logicApplier.dispose());
			}
			
			/// <summary>
			/// Runs one logic command and compares the logic doc from before and after it. The
			/// document and ufn flags are only ever set to true here, never cleared.
			/// </summary>
			public virtual void logicCmd(LogicCmd cmd)
			{
				LogicDoc oldDoc = applier.doc.getLogic();
				LogicApplier logicApplier = applier.createLogicApplier();
				LogicCmd.MMConv.asSimple(logicApplier.getMM()).invoke(cmd);
				LogicDoc newDoc = logicApplier.dispose();
				applier.doc = applier.doc.setLogic(newDoc);
				if (hasDocumentChanged(oldDoc, newDoc))
					setIsChangedDocument(true);
				if (hasUfnChanged(oldDoc, newDoc))
					setIsChangedUfn(true);
			}
			
			private bool hasUfnChanged(LogicDoc oldDoc, LogicDoc newDoc)
			{
				bool changed = !oldDoc.getUfs().eq(newDoc.getUfs());
				return changed;
			}
			
			/// <summary>
			/// None to none gives false; none to logic and logic to none give true. Logic to logic
			/// is changed when the report differs, or when the data differs and the repository is
			/// not open. Example: same report, different data, isRepositoryOpen true gives false.
			/// Any other state raises Err.err.
			/// </summary>
			private bool hasDocumentChanged(LogicDoc oldDoc, LogicDoc newDoc)
			{
				DocumentLogicState oldState = oldDoc.getDocumentLogicState();
				DocumentLogicState newState = newDoc.getDocumentLogicState();
				bool changed;
				if (oldState.isNone())
				{
					if (newState.isNone())
						changed = false;
					else if (newState.isLogic())
						changed = true;
					else
						throw Err.err();
				}
				else if (oldState.isLogic())
				{
					ELState oldLogic = oldState.asLogic();
					ReportSchema oldReport = oldLogic.getState().getReport();
					if (newState.isNone())
						changed = true;
					else if (newState.isLogic())
					{
						ELState newLogic = newState.asLogic();
						ReportSchema newReport = newLogic.getState().getReport();
						bool reportChanged = !oldReport.eq(newReport);
						changed = reportChanged || !(applier.isRepositoryOpen || oldLogic.getData().eq(newLogic.getData()));
					}
					else
						throw Err.err();
				}
				else
					throw Err.err();
				return changed;
			}
			
			/// <summary>
			/// Opens a ufn file. Its path becomes the ufn document. When the file holds no server
			/// option, the schema and server state stay as they are and only the logic gets the new
			/// UFS. A none option keeps the current server. Any other option switches to a new
			/// server that starts offline in the retrieving state.
			/// </summary>
			public virtual void openUfnFile(UFSchemaCompact ufs, FSPath pathOrNull, ODDLSchema grsODDL)
			{
				DocumentOption option = applier.doc.getDocument();
				option = option.setUfn(UfnDocument.create(pathOrNull, false));
				applier.doc = applier.doc.setDocument(option);
				DatabaseServerOption serverOption = ufs.tryGetServer();
				UFSchema ufSchema = UFNFactory.create().uncompactify(ufs);
				Server currentServer = applier.getServerState().getServer();
				if (serverOption != null)
				{
					bool changeServer = false;
					Server server;
					if (serverOption.isNone())
					{
						server = applier.getServerState().getServer();
						changeServer = false;
					}
					else if (serverOption.isServer())
					{
						changeServer = true;
						DatabaseServer sqlServer = serverOption.asServer();
						string password = sqlServer.tryGetPassword();
						if (password == null)
							password = "";
						server = Server.createSql(SQLServer.create(sqlServer.getAddress(), sqlServer.getDatabase(), sqlServer.getUser(), password));
					}
					else if (serverOption.isXml())
					{
						changeServer = true;
						XMLFile xmlFile = serverOption.asXml();
						server = Server.createXml(XMLServer.create(xmlFile.getUri(), xmlFile.getXsd()));
					}
					else if (serverOption.isOracle())
					{
						changeServer = true;
						OracleDatabaseServer oracle = serverOption.asOracle();
						OracleServerDescriptor descriptor = DocumentApplier.toOracleServerDescriptor(oracle.getDescriptor());
						string password = oracle.tryGetPassword();
						if (password == null)
							password = "";
						server = Server.mkOracle(descriptor, oracle.getUser(), password);
					}
					else
						throw Err.errM(serverOption);
					ODDLSchema dataSourceSchema = applier.getDataSourceODDLSchema(grsODDL);
					ServerState serverState = applier.getServerState();
					// This can be true only for a none option, since every other option sets
					// changeServer.
					bool sameServer = !changeServer && currentServer.eq(server);
					ODDLSchema oddl = getOddlSchema(dataSourceSchema, grsODDL, ufSchema, sameServer);
					if (changeServer)
						serverState = ServerState.create(server, ODDLState.createOffline(OfflineState.createRetrieving()), false);
					AppODDLSchema appSchema = AppODDLSchema.create(oddl, PrimaryKeyHelper.createEntsWithoutPK(oddl.getMapping()));
					setODDL(serverState, ODDLValue.create(appSchema, ODLFactory.create().getIndex(oddl), dataSourceSchema));
				}
				LogicApplier logicApplier = applier.createLogicApplier();
				logicApplier.getMM().initUfs(ufSchema);
				applier.doc = applier.doc.setLogic(logicApplier.dispose());
			}
			
			/// <summary>
			/// Opens an older DataReport. It has no data limit, and the document flag is reset
			/// before the logic is set up. The UFS falls back to the empty schema for the current
			/// server and the ER schema to an empty one. The stored ODDL schema is not touched.
			/// </summary>
			public virtual void openOldFile(DataReport dr, FSPath path, SimpleDataDict sdd, VisualFlags vf)
			{
				bool isAssociated = DocumentHelper.isAssociateWithUfn(applier.doc);
				applier.doc = DocumentApplier.changeDocument(applier.doc, Document.create(path, false, dr.getArgs(), null, isAssociated), applier.doc.getDocument());
				setIsChangedDocument(false);
				UFSchemaCompact compactUfs = dr.tryGetUfs();
				UFSchema ufSchema = null;
				if (compactUfs != null)
					ufSchema = UFNFactory.create().uncompactify(compactUfs);
				else
					ufSchema = UFNHelpers.getEmptySchema(DocumentApplier.getServer(applier.doc));
				ODDLCompact compactOddl = dr.tryGetOddl();
				ERSchema erSchema = null;
				if (compactOddl != null)
					erSchema = ODLFactory.create().expand(compactOddl).getEr();
				else
					erSchema = ERSchema.create(EntityDefs.EMPTY, RelationshipDefs.EMPTY, FunctionDefs.EMPTY);
				LogicApplier logicApplier = applier.createLogicApplier();
				LimitedTreeData data = LimitedTreeData.create(dr.getData(), TreeDataLimits.EMPTY);
				logicApplier.getMM().initState(dr.getRpt(), data, ufSchema, true, erSchema, sdd, vf);
				applier.doc = applier.doc.setLogic(logicApplier.dispose());
			}
			
			/// <summary>
			/// Replaces only the ODDL state, keeping the stored server and its hierarchy support.
			/// </summary>
			public virtual void setODDL(ODDLState state, ODDLValue oddlVal)
			{
				DocumentOption option = applier.doc.getDocument();
				DocumentStore store = option.getStore();
				store = store.setOddlValue(oddlVal);
				ServerState serverState = store.getServerState();
				store = store.setServerState(ServerState.create(serverState.getServer(), state, serverState.getHierarchySupport()));
				option = option.setStore(store);
				applier.doc = applier.doc.setDocument(option);
			}
			
			/// <summary>
			/// Unlike the setODDL overloads, this also passes the new server to the logic as its
			/// server option.
			/// </summary>
			public virtual void setServerState(ServerState state)
			{
				DocumentOption option = applier.doc.getDocument();
				DocumentStore store = option.getStore();
				store = store.setServerState(state);
				option = option.setStore(store);
				applier.doc = applier.doc.setDocument(option);
				LogicApplier logicApplier = applier.createLogicApplier();
				logicApplier.getMM().setServerOption(ServerHelpers.convertServer(state.getServer()));
				applier.doc = applier.doc.setLogic(logicApplier.dispose());
			}
			
			/// <summary>
			/// Replaces the whole server state together with the ODDL value, without telling the
			/// logic.
			/// </summary>
			public virtual void setODDL(ServerState state, ODDLValue oddlVal)
			{
				DocumentOption option = applier.doc.getDocument();
				DocumentStore store = option.getStore();
				store = store.setOddlValue(oddlVal);
				store = store.setServerState(state);
				option = option.setStore(store);
				applier.doc = applier.doc.setDocument(option);
			}
			
			/// <summary>
			/// Changes the association without marking the document changed;
			/// setIsAssociatedWithChangeDocument also marks it.
			/// </summary>
			public virtual void setIsAssociated(bool value)
			{
				Document document = applier.doc.getDocument().tryGetDocument();
				if (document == null)
				{
				}
				else
					applier.doc = applier.doc.setDocument(applier.doc.getDocument().setDocument(document.setIsAssociate(value)));
			}
			
			public virtual void setIsAssociatedWithChangeDocument(bool value)
			{
				setIsAssociated(value);
				setIsChangedDocument(true);
			}
			
			/// <summary>
			/// The store is updated first. setODDLArgs then marks the document changed when one is
			/// open.
			/// </summary>
			public virtual void setODDLAndArgs(ServerState state, ODDLValue oddlValue, RSQueryArgs args)
			{
				setODDL(state, oddlValue);
				setODDLArgs(args);
			}
			
			/// <summary>
			/// An empty argsToSet skips the arg update; the logic command always runs.
			/// </summary>
			public virtual void externalDrag(RSQueryArgs argsToSet, LogicCmd logicCmd)
			{
				if (argsToSet.size() > 0)
					setArgsToSet(argsToSet);
				this.logicCmd(logicCmd);
			}
			
			/// <summary>
			/// Same flow as externalDrag: args are merged only when argsToSet is not empty, then
			/// the command runs.
			/// </summary>
			public virtual void pasteWithParam(RSQueryArgs argsToSet, LogicCmd logicCmd)
			{
				if (argsToSet.size() > 0)
					setArgsToSet(argsToSet);
				this.logicCmd(logicCmd);
			}
			
			/// <summary>
			/// Replaces the values of args with the same names and appends the new ones. Example:
			/// [a=1, b=2] with argsToSet [a=5] becomes [b=2, a=5]. The logic is told the names to
			/// update even when no document is open.
			/// </summary>
			private void setArgsToSet(RSQueryArgs argsToSet)
			{
				Document document = applier.doc.getDocument().tryGetDocument();
				RSQueryArgs args;
				if (document != null)
				{
					args = document.getQueryArgs();
					args = applier.removeOldArgValues(args, applier.getArgsToUpdate(argsToSet));
					args = args.concat(argsToSet);
					setODDLArgs(args);
				}
				LogicApplier logicApplier = applier.createLogicApplier();
				logicApplier.getMM().addArgsToUpdate(applier.getArgsToUpdate(argsToSet));
				applier.doc = applier.doc.setLogic(logicApplier.dispose());
			}
			
			/// <summary>
			/// Drops the values of args named in argsToUpdate before storing the args. The logic
			/// then adds argsToUpdate and removes argsNotToUpdate before the command runs. The
			/// command's before-and-after check starts from the logic doc that already holds these
			/// changes.
			/// </summary>
			public virtual void setODDLArgsAndParams(RSQueryArgs args, ArgNamesDict argsToUpdate, ArgNamesDict argsNotToUpdate, LogicCmd logicCmd)
			{
				args = applier.removeOldArgValues(args, argsToUpdate);
				setODDLArgs(args);
				LogicApplier logicApplier = applier.createLogicApplier();
				logicApplier.getMM().addArgsToUpdate(argsToUpdate);
				logicApplier.getMM().removeArgsToUpdate(argsNotToUpdate);
				applier.doc = applier.doc.setLogic(logicApplier.dispose());
				this.logicCmd(logicCmd);
			}
			
			/// <summary>
			/// Stores the args as given, with no removal; only the names not to update are passed
			/// to the logic.
			/// </summary>
			public virtual void setODDLArgsAndArgsNotToUpdate(RSQueryArgs args, ArgNamesDict argsNotToUpdate)
			{
				setODDLArgs(args);
				LogicApplier logicApplier = applier.createLogicApplier();
				logicApplier.getMM().removeArgsToUpdate(argsNotToUpdate);
				applier.doc = applier.doc.setLogic(logicApplier.dispose());
			}
			
			/// <summary>
			/// Changes only the logic's visual flags, without marking the document changed.
			/// </summary>
			public virtual void setVisualFlags(VisualFlags value)
			{
				LogicApplier logicApplier = applier.createLogicApplier();
				logicApplier.getMM().setVisualFlags(value);
				applier.doc = applier.doc.setLogic(logicApplier.dispose());
			}
			
			public DocumentMM(DocumentApplier applier)
			{
				this.applier = applier;
			}
			
			/// <summary>
			/// The enclosing applier whose doc field every command reads and replaces.
			/// </summary>
			private DocumentApplier applier;
		}
	}
}
