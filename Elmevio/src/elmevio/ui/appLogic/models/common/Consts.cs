/*
 * Builds the default configuration and the initial application document used before any document
 * is loaded. getInitialAppDoc is the main entry: it derives the data-source state from the server
 * kind and offline flag via createODDLState, which relies on isNoneServer. It then assembles
 * nested empty values: schema placeholders, an unsaved document with no path, an empty logic
 * document, and an initial config. The two static empty schemas are built once and shared by every
 * document created here.
 */
using elmevio.config;
using elmevio.logic.intf.appliers;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.server;
using elmevio.registration.types;
using elmevio.ufn.helpers;
using ocean.common;
using FSPath = elmevio.logic.intf.appliers.FSPath;
using FSPathOption = elmevio.logic.intf.appliers.FSPathOption;
using ServerState = elmevio.logic.intf.appliers.ServerState;
using Zoom = elmevio.config.Zoom;

namespace elmevio.ui.appLogic.models.common {
	public class Consts {
		/// <summary>
		/// An ER schema with no entities, relationships or functions, paired with an empty SQL
		/// mapping; it fills both schema slots of the initial ODDLValue.
		/// </summary>
		private static readonly ODDLSchema EMPTY_ODDL = elmevio.odl.intf.types.erschema.ODDLSchema.create(elmevio.odl.intf.types.erschema.ERSchema.create(elmevio.odl.intf.types.erschema.EntityDefs.EMPTY, elmevio.odl.intf.types.erschema.RelationshipDefs.EMPTY, elmevio.odl.intf.types.erschema.FunctionDefs.EMPTY), elmevio.odl.intf.types.erschema.Mapping.createSql(elmevio.odl.intf.types.erschema.SQLMapping.create(elmevio.odl.intf.types.erschema.EntitiesSQLMapping.EMPTY, elmevio.odl.intf.types.erschema.RelsSQLMapping.EMPTY, elmevio.odl.intf.types.erschema.FunctionMapping.EMPTY)));
		private static readonly AppODDLSchema EMPTY_APPODDL = elmevio.odl.intf.types.erschema.AppODDLSchema.create(EMPTY_ODDL, elmevio.odl.intf.types.erschema.EntsWithoutPK.EMPTY);
		
		/// <summary>
		/// The readOnly flag only chooses between the read-only and read-write config modes. All
		/// other flags, histories and the "en" language are fixed defaults.
		/// </summary>
		public static FullConfig getInitialConfig(bool readOnly) {
			var config = FullConfig.create(Configuration.create(ExportPaths.create(FSPathHistory.EMPTY, FSPathHistory.EMPTY), GrsHistory.EMPTY, FSPathHistory.EMPTY, ServerHistory.EMPTY, VisualFlags.create(false, true, false, false, Zoom.createNormal(1), true), ToolbarFlags.create(false, true, true, false, true, true, false, false, false, true), "en", UFSCompConfig.create(false, UFSCompOptions.create(UFSWorkingMode.createFullEdit())), !readOnly ? ConfigMode.createReadWrite() : ConfigMode.createReadOnly(), RGBColors.EMPTY), elmevio.config.FSPathOption.createNone(), true);
			return config;
		}
		
		public static AppDoc getInitialAppDoc(Server server, bool offline, RegistrationDataOrError registrationData) {
			var oddlState = createODDLState(server, offline);
			// Always requests a read-only config, whatever mode the caller's own config has. The
			// document has a null path and a null Document, and the repository document is none.
			var appDoc = AppDoc.create(DocumentDoc.create(DocumentOption.create(DocumentStore.create(ServerState.create(server, oddlState, false), ODDLValue.create(EMPTY_APPODDL, ODDLIndex.create(EntitiesIndex.EMPTY), EMPTY_ODDL)), UfnDocument.create((FSPath)null, false), (Document)null), createEmptyLogicDoc(server)), AppState.create(false, 0, registrationData, false), RepositoryDocOption.createNone(), getInitialConfig(true));
			return appDoc;
		}
		
		private static LogicDoc createEmptyLogicDoc(Server server) {
			// The empty schema comes from the server, so it differs by server kind. The viewport
			// starts hidden with a fixed 100000 by 100000 dimension.
			var logicDoc = LogicDoc.create(DocumentLogicState.createNone(), ViewportDoc.createHidden(ViewportDim.create(100000, 100000, 1)), UFNHelpers.getEmptySchema(server));
			return logicDoc;
		}
		
		private static ODDLState createODDLState(Server server, bool offline) {
			ODDLState state;
			// A None server gets a no-data-source state. For any other kind the offline flag picks
			// the offline sub-state: false gives Retrieving and true gives Normal.
			if (isNoneServer(server)){
				state = ODDLState.createNoDataSource();
			} else {
				var offlineState = !offline ? OfflineState.createRetrieving() : OfflineState.createNormal();
				state = ODDLState.createOffline(offlineState);
			}
			return state;
		}
		
		/// <summary>
		/// Returns false for the SQL, Oracle, XML and external Oracle, XML or result-set kinds, and
		/// true for None. Any other server kind throws, so adding a new kind requires a branch
		/// here.
		/// </summary>
		private static bool isNoneServer(Server server) {
			bool result;
			if (!server.isSql()){
				if (server.isOracle()){
				} else {
					if (server.isXml()){
					} else {
						if (server.isExternalOracle()){
						} else {
							if (server.isExternalXml()){
							} else {
								if (server.isExternalResultSets()){
								} else {
									if (server.isNone()){
										result = true;
										return result;
									}
									throw Err.errM(server);
								}
							}
						}
					}
				}
			}
			result = false;
			return result;
		}
		
	}
	
}
