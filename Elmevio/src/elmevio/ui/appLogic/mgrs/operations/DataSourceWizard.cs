/*
 * Runs a two-step modal wizard that lets the user choose the document's data source, either SQL
 * Server, Oracle, XML or offline, and returns the choice as an optional server result. The static
 * entry builds an instance whose constructor fills a choice model and three input records. Each
 * record takes the document's current server for its own kind, or else the first matching
 * config-history entry or the built-in defaults. FirstStep binds radio buttons to the choice.
 * SecondStep builds a form for the chosen kind whose fields read and rewrite the shared records,
 * with history and browse buttons that fill those fields. After OK, createServerResult reads the
 * chosen record and builds the server; cancel gives an empty option.
 */
namespace elmevio.ui.appLogic.mgrs.operations {
    using System;

    using elmevio.ui.framework.types;
    using elmevio.ui.framework;
    using elmevio.ui.compLib.types;
    using FSPath = elmevio.ui.compLib.types.FSPath;
    using elmevio.ui.compLib.@base;
    using elmevio.ui.lang;
    using elmevio.ui.appLogic.helpers;
    using elmevio.ui.appLogic.dialog;
    using elmevio.ui.appLogic.dialog.types;
    using elmevio.ui.appLogic.layouts;
    using elmevio.ui.appLogic.comps;
    using elmevio.ui.appLogic.mgrs.types;
    using elmevio.ui.appLogic.mgrs.helpers;

    using elmevio.odl.intf.types.server;
    using elmevio.config;

    using elmevio.logic.intf.appliers;

    using ocean.common;
    using ocean.models;

    using Action = elmevio.ui.compLib.@base.Action;
    using ConfigHelper = elmevio.ui.appLogic.mgrs.helpers.ConfigHelper;
    using Dim = elmevio.ui.framework.types.Dim;

    public class DataSourceWizard {
        /// <summary>
        /// Builds the wizard and runs it to completion. Construction reads documentM and configM at
        /// once, so both must already hold a DocumentOption and a FullConfig. The call throws
        /// before any dialog appears if the document holds an external server kind. On OK the
        /// result is a value, which may be the none server; on cancel it is an empty option.
        /// </summary>
        public static ServerResultOption show(
            ParentComp parentComp,
            Model documentM,
            bool isOracleDotnet,
            CompsFactory cFactory,
            Dictionary dictionary,
            Model changesEnabledM,
            Model configM,
            AppCmd.MMIntf appMM
        ) {

            DataSourceWizard wizard =
                new DataSourceWizard(
                    parentComp,
                    documentM,
                    isOracleDotnet,
                    cFactory,
                    dictionary,
                    changesEnabledM,
                    configM,
                    appMM
                );
            // doShow blocks until the dialog closes and reads the shared models only after that,
            // so nothing the steps did is lost when they are discarded.
            ServerResultOption result = wizard.doShow();

            return result;
        }

        /// <summary>
        /// Called only from doShow after OK, so it sees the models as they were when the dialog
        /// closed. Each field is read through InputHelper.getString from its StringInput. For the
        /// database kinds the four values are passed in server, db, user, password order.
        /// </summary>
        private ServerResult createServerResult() {
            // Only the inputs of the kind chosen in step one are read; edits made to the other
            // kinds are dropped.
            DataSourceKind dsKind = (DataSourceKind)choice.get();

            // Every branch below either assigns result or throws, so the method never returns an
            // unset value.
            ServerResult result;
            // Choosing offline yields a none result, which still goes back wrapped as a value in
            // doShow, unlike a cancel.
            if ( dsKind.isNone() ) {
                result = ServerResult.createNone();
            }
            else if( dsKind.isMs() ) {
                // The SQL record maps field for field onto SQLServer.create. The constructor reads
                // getAddress, getDatabase, getUser and getPassword back into the same four slots,
                // so a server opened and confirmed unchanged is rebuilt from the same four
                // strings.
                DBDataSourceInputs sqlInputs = (DBDataSourceInputs)sqlInputsSM.get();
                result =
                    ServerResult.createConnect(
                        Server.createSql(
                            SQLServer.create(
                                InputHelper.getString(sqlInputs.getServer()),
                                InputHelper.getString(sqlInputs.getDb()),
                                InputHelper.getString(sqlInputs.getUser()),
                                InputHelper.getString(sqlInputs.getPassword())
                            )
                        )
                    );
            }
            else if( dsKind.isOracle() ) {
                // Reads the Oracle record, which the constructor filled from the document's
                // descriptor of either flavour, from history of the active flavour, or from
                // defaults.
                DBDataSourceInputs oraInputs = (DBDataSourceInputs)oraInputsSM.get();
                String server = InputHelper.getString(oraInputs.getServer());
                String db = InputHelper.getString(oraInputs.getDb());

                // The two inputs mean different things per flavour: address and database for JDBC
                // thin, provider and data source for OLE DB. isOracleDotnet fixes which one is
                // built, whatever flavour the document held before.
                OracleServerDescriptor descriptor =
                    ( isOracleDotnet ?
                      OracleServerDescriptor.mkOleDb(
                          server,
                          db
                      )
                      :
                      OracleServerDescriptor.mkJdbcThin(
                          server,
                          db
                      )
                    );

                // User and password sit beside the descriptor, not inside it. This matches the
                // constructor, which reads them from the OracleServer and not from its descriptor.
                result =
                    ServerResult.createConnect(
                        Server.mkOracle(
                            descriptor,
                            InputHelper.getString(oraInputs.getUser()),
                            InputHelper.getString(oraInputs.getPassword())
                        )
                    );
            }
            else if( dsKind.isXml() ) {
                // The XML field becomes the first argument and the XSD field the second. The
                // constructor fills them from getUri and getXsd, so the pair round-trips.
                XMLDataSourceInputs xmlInputs = (XMLDataSourceInputs)xmlInputsSM.get();
                result =
                    ServerResult.createConnect(
                        Server.createXml(
                            XMLServer.create(
                                InputHelper.getString(xmlInputs.getXml()),
                                InputHelper.getString(xmlInputs.getXsd())
                            )
                        )
                    );
            }
            else {
                // A kind outside the four known ones throws with the offending value instead of
                // returning a default server.
                throw Err.errM(dsKind);
            }

            return result;
        }

        /// <summary>
        /// Assumes documentM holds a DocumentOption with a store. It is called once, from the
        /// constructor, to choose the initial kind and inputs.
        /// </summary>
        private Server getActualServer() {
            DocumentOption docOpt = (DocumentOption)documentM.get();
            Server actualServer = docOpt.getStore().getServerState().getServer();

            return actualServer;
        }

        private ServerResultOption doShow() {
            // The dialog starts at a FirstStep bound to this instance. Steps navigate by creating
            // each other, and all of them read and write this instance's models, which is why the
            // result is taken from those models afterwards.
            DialogResult dr =
                Wizard.show(
                    pc,
                    cFactory,
                    dictionary.getDataSourceTitle(),
                    DIALOG_DIM,
                    new FirstStep(this),
                    dictionary
                );

            // Only OK and CANCEL are expected from the wizard dialog.
            ServerResultOption result;
            // OK gives a value, even when that value is the none server; cancel gives no value, so
            // callers can tell offline apart from an abandoned dialog.
            if ( dr.isOK() ) {
                result = ServerResultOption.createValue(createServerResult());
            }
            else if( dr.isCANCEL() ) {
                result = ServerResultOption.createNone();
            }
            else {
                // Any other dialog outcome is treated as a programming error.
                throw Err.errM(dr);
            }

            return result;
        }

        /// <summary>
        /// The order of assignments matters. documentM, isOracleDotnet and configM must be set
        /// before getActualServer and the getDefault helpers run. getActualServer reads documentM,
        /// getDefaultOraInputs reads isOracleDotnet, and every history lookup reads configM. choice
        /// is created before the branches below call set on it.
        /// </summary>
        private DataSourceWizard(
            ParentComp pc,
            Model documentM,
            bool isOracleDotnet,
            CompsFactory cFactory,
            Dictionary dictionary,
            Model changesEnabledM,
            Model configM,
            AppCmd.MMIntf appMM
        ) {
            this.pc = pc;
            this.cFactory = cFactory;
            this.dictionary = dictionary;
            // Starts as none; the constructor below overwrites it from the document's current
            // server.
            this.choice = new SimpleModel(DataSourceKind.createNone());

            // These assignments come before getActualServer below, which reads documentM, and
            // before the getDefault helpers, which read isOracleDotnet and configM.
            this.documentM = documentM;
            this.isOracleDotnet = isOracleDotnet;
            this.changesEnabledM = changesEnabledM;
            this.configM = configM;
            this.appMM = appMM;

            // All three input models are always created, with the current server's values for its
            // own kind and history or defaults for the others, so switching kinds in step one
            // never finds an empty model.
            Server actualServer = getActualServer();
            // Offline leaves every kind without a current value, so all three records come from
            // history or defaults. For example, with an empty history the SQL record gets
            // DEF_SQL_ADDRESS, DEF_SQL_DATABASE, DEF_SQL_USER and DEF_SQL_PASS.
            if( actualServer.isNone() ) {
                choice.set(DataSourceKind.createNone());
                sqlInputsSM = new SimpleModel(getDefaultSqlInputs());
                oraInputsSM = new SimpleModel(getDefaultOraInputs());
                xmlInputsSM = new SimpleModel(getDefaultXmlInputs());
            }
            else if( actualServer.isSql() ) {
                // The current SQL values are copied as they are, password included, and wrapped as
                // valid StringInputs without running any validator. Only the other two kinds fall
                // back to history or defaults.
                SQLServer descriptor = actualServer.asSql();
                choice.set(DataSourceKind.createMs());
                sqlInputsSM =
                    new SimpleModel(
                        DBDataSourceInputs.create(
                            StringInput.createValid(descriptor.getAddress()),
                            StringInput.createValid(descriptor.getDatabase()),
                            StringInput.createValid(descriptor.getUser()),
                            StringInput.createValid(descriptor.getPassword())
                        )
                    );

                oraInputsSM = new SimpleModel(getDefaultOraInputs());
                xmlInputsSM = new SimpleModel(getDefaultXmlInputs());
            }
            else if( actualServer.isOracle() ) {
                // The Oracle branch flattens both descriptor flavours into the same server and db
                // slots that step two edits.
                OracleServer oraDescriptor = actualServer.asOracle();
                choice.set(DataSourceKind.createOracle());

                // This descriptor's flavour comes from the document and may differ from
                // isOracleDotnet. Suppose a thin descriptor with address A and database D is
                // opened with isOracleDotnet true. The fields show A and D, and on OK
                // createServerResult passes them to mkOleDb as provider and data source.
                OracleServerDescriptor descriptor = oraDescriptor.getDescriptor();

                String server;
                String db;
                if ( descriptor.isJdbcThin() ) {
                    OracleJdbcThinDescriptor thinDescriptor = descriptor.asJdbcThin();
                    server = thinDescriptor.getAddress();
                    db = thinDescriptor.getDatabase();
                }
                else if ( descriptor.isOleDb() ) {
                    OracleOleDbDescriptor oleDescriptor = descriptor.asOleDb();
                    // For OLE DB descriptors the provider is shown in the server field and the
                    // data source in the database field, matching how createServerResult passes
                    // them to mkOleDb.
                    server = oleDescriptor.getProvider();
                    db = oleDescriptor.getDatasource();
                }
                else {
                    // A descriptor that is neither JDBC thin nor OLE DB throws, so the constructor
                    // never finishes with a partly filled Oracle record.
                    throw Err.errM(descriptor);
                }

                sqlInputsSM = new SimpleModel(getDefaultSqlInputs());
                // User and password come from the OracleServer, so they are kept whatever the
                // descriptor flavour.
                oraInputsSM =
                    new SimpleModel(
                        DBDataSourceInputs.create(
                            StringInput.createValid(server),
                            StringInput.createValid(db),
                            StringInput.createValid(oraDescriptor.getUser()),
                            StringInput.createValid(oraDescriptor.getPassword())
                        )
                    );

                xmlInputsSM = new SimpleModel(getDefaultXmlInputs());
            }
            else if( actualServer.isXml() ) {
                // getUri fills the XML field and getXsd the schema field, the same slots
                // createServerResult reads back.
                XMLServer xmlDescriptor = actualServer.asXml();
                choice.set(DataSourceKind.createXml());

                sqlInputsSM = new SimpleModel(getDefaultSqlInputs());
                oraInputsSM = new SimpleModel(getDefaultOraInputs());
                xmlInputsSM =
                    new SimpleModel(
                        XMLDataSourceInputs.create(
                            StringInput.createValid(xmlDescriptor.getUri()),
                            StringInput.createValid(xmlDescriptor.getXsd())
                        )
                    );
            }
            else if( actualServer.isExternalOracle() || actualServer.isExternalXml() || actualServer.isExternalResultSets() ) {
                // External server kinds come from elsewhere and are rejected; the wizard can only
                // rebuild SQL Server, Oracle, XML or none.
                throw Err.err("ServerParamsDialog is not supposed to handle Server/externalOracle, externalXml or externalResultSets");
            }
            else {
                // Any server kind not handled above throws with the value, so the wizard is never
                // built with its models unset.
                throw Err.errM(actualServer);
            }
        }

        /* Returns null if there is no MSSQL pattern in history */
        private DatabaseServer tryGetSqlDataSourceFromHistory() {
            // Called only from getDefaultSqlInputs, during construction, with configM assumed to
            // hold a FullConfig. For example, a history of [xml, none, sql A, sql B] returns A. A
            // history with no SQL entry returns null, which makes the caller use the DEF_SQL
            // constants.
            FullConfig config = (FullConfig)configM.get();
            ServerHistory serverHistory = config.getConfig().getServerHistory();

            DatabaseServer result = null;
            // Scans the history in stored order and takes the first SQL Server entry; none, XML
            // and Oracle entries are skipped, and any other kind throws.
            for( int i = 0; i < serverHistory.size(); i++) {
                DatabaseServerOption option = serverHistory.get(i).getServer();

                if( option.isNone() ) {
                    continue;
                }
                else if( option.isServer() ) {
                    result = option.asServer();
                    break;
                }
                else if( option.isXml() ) {
                    continue;
                }
                else if( option.isOracle() ) {
                    continue;
                }
                else {
                    throw Err.errM(option);
                }
            }

            return result;
        }

        /* Returns null if there is no Oracle pattern in history */
        private OracleDatabaseServer tryGetOracleDataSourceFromHistory() {
            // Returns the first Oracle entry whose flavour matches isOracleDotnet. With
            // isOracleDotnet false and a history of [OLE DB entry E, thin entry T], E is skipped
            // and T returned; with isOracleDotnet true the same history returns E. An unrecognised
            // descriptor or option kind throws as soon as it is met, even if a matching entry
            // would come later.
            FullConfig config = (FullConfig)configM.get();
            ServerHistory serverHistory = config.getConfig().getServerHistory();

            OracleDatabaseServer result = null;
            for( int i = 0; i < serverHistory.size(); i++) {
                DatabaseServerOption option = serverHistory.get(i).getServer();

                if( option.isNone() ) {
                    continue;
                }
                else if( option.isServer() ) {
                    continue;
                }
                else if( option.isXml() ) {
                    continue;
                }
                else if( option.isOracle() ) {
                    OracleDatabaseServer oraOption = option.asOracle();
                    OracleDatabaseServerDescriptor descriptor = oraOption.getDescriptor();

                    if ( descriptor.isJdbcThin() ) {
                        // A thin entry counts only when the OLE DB path is off, and an OLE DB
                        // entry only when it is on, so the first entry of the wrong flavour is
                        // skipped and the search continues.
                        if ( ! isOracleDotnet ) {
                            result = oraOption;
                            break;
                        }
                    } else if ( descriptor.isDotnetOleDb() ) {
                        if ( isOracleDotnet ) {
                            result = oraOption;
                            break;
                        }
                    } else {
                        throw Err.errM(descriptor);
                    }
                }
                else {
                    throw Err.errM(option);
                }
            }

            return result;
        }

        /* Returns null if there is no XML pattern in history */
        private XMLFile tryGetXmlDataSourceFromHistory() {
            // Called during construction and again each time a browse button is pressed in
            // doShowFileDialog. Each call reads configM as it stands then and returns the first
            // XML entry, or null when there is none.
            FullConfig config = (FullConfig)configM.get();
            ServerHistory serverHistory = config.getConfig().getServerHistory();

            // Takes the first XML entry; all other known kinds are skipped.
            XMLFile result = null;
            for( int i = 0; i < serverHistory.size(); i++) {
                DatabaseServerOption option = serverHistory.get(i).getServer();

                if( option.isNone() ) {
                    continue;
                }
                else if( option.isServer() ) {
                    continue;
                }
                else if( option.isXml() ) {
                    result = option.asXml();
                    break;
                }
                else if( option.isOracle() ) {
                    continue;
                }
                else {
                    throw Err.errM(option);
                }
            }

            return result;
        }

        /// <summary>
        /// With a SQL history entry, its address, database and user are used and the password is
        /// left blank. Without one, all four values come from the DEF_SQL constants. Either way
        /// every input is marked valid.
        /// </summary>
        private DBDataSourceInputs getDefaultSqlInputs() {
            DatabaseServer probe = tryGetSqlDataSourceFromHistory();

            DBDataSourceInputs result;
            if( probe != null ) {
                result =
                    DBDataSourceInputs.create(
                        StringInput.createValid(probe.getAddress()),
                        StringInput.createValid(probe.getDatabase()),
                        StringInput.createValid(probe.getUser()),
                        StringInput.createValid("")
                    );
            }
            else {
                result =
                    DBDataSourceInputs.create(
                        StringInput.createValid(DEF_SQL_ADDRESS),
                        StringInput.createValid(DEF_SQL_DATABASE),
                        StringInput.createValid(DEF_SQL_USER),
                        StringInput.createValid(DEF_SQL_PASS)
                    );
            }

            return result;
        }

        /// <summary>
        /// Worked example with isOracleDotnet false, where the first thin history entry has address
        /// A, database D and user U: the result is A, D, U and a blank password. With no Oracle
        /// history of the active flavour, the result is DEF_ORA_ADDRESS, DEF_ORA_DATABASE,
        /// DEF_ORA_USER and DEF_ORA_PASS.
        /// </summary>
        private DBDataSourceInputs getDefaultOraInputs() {
            // The defaults follow the active Oracle flavour: provider and data source for OLE DB,
            // address and database for JDBC thin.
            String server = isOracleDotnet ? DEF_ORA_PROVIDER : DEF_ORA_ADDRESS;
            String db = isOracleDotnet ? DEF_ORA_DATASOURCE : DEF_ORA_DATABASE;
            String user = DEF_ORA_USER;
            String pass = DEF_ORA_PASS;

            // The history lookup already filters by isOracleDotnet, so a non-null entry here is of
            // the active flavour.
            OracleDatabaseServer oraOption = tryGetOracleDataSourceFromHistory();
            if ( oraOption != null ) {
                // The user comes from the first Oracle history entry even though that entry was
                // chosen for the active flavour.
                user = oraOption.getUser();

                OracleDatabaseServerDescriptor descriptor = oraOption.getDescriptor();

                if ( descriptor.isJdbcThin() ) {
                    if ( !isOracleDotnet ) {
                        OracleJdbcThinDatabaseServerDescriptor thinDescriptor = descriptor.asJdbcThin();

                        server = thinDescriptor.getAddress();
                        db = thinDescriptor.getDatabase();
                        // The password is blanked only when the history entry matches the active
                        // Oracle flavour. Otherwise user is still taken from history while server,
                        // db and the default password stay as they were.
                        pass = "";
                    }
                } else if ( descriptor.isDotnetOleDb() ) {
                    if ( isOracleDotnet ) {
                        OracleDotnetOleDbDatabaseServerDescriptor oleDescriptor = descriptor.asDotnetOleDb();
                        server = oleDescriptor.getProvider();
                        db = oleDescriptor.getDatasource();
                        pass = "";
                    }
                } else {
                    throw Err.errM(descriptor);
                }
            }

            DBDataSourceInputs result =
                DBDataSourceInputs.create(
                    StringInput.createValid(server),
                    StringInput.createValid(db),
                    StringInput.createValid(user),
                    StringInput.createValid(pass)
                );

            return result;
        }

        /// <summary>
        /// With an XML history entry, its URI and XSD path fill the two fields. Otherwise DEF_URI
        /// and DEF_XSD are used.
        /// </summary>
        private XMLDataSourceInputs getDefaultXmlInputs() {
            XMLFile probe = tryGetXmlDataSourceFromHistory();

            XMLDataSourceInputs result;
            if( probe != null ) {
                result =
                    XMLDataSourceInputs.create(
                        StringInput.createValid(probe.getUri()),
                        StringInput.createValid(probe.getXsd())
                    );
            }
            else {
                result =
                    XMLDataSourceInputs.create(
                        StringInput.createValid(DEF_URI),
                        StringInput.createValid(DEF_XSD)
                    );
            }

            return result;
        }

        /// <summary>
        /// Derives the SQL Server history list from configM through a FilterModel instead of
        /// copying it once. createSqlContent calls this each time a SQL step is built.
        /// </summary>
        private static Model createMSSqlHistM(Model configM) {
            Filter configToHistory =
                new Filter_ConfigToMSSqlHistory();

            Model result = new FilterModel(configM, configToHistory);

            return result;
        }

        /// <summary>
        /// Same pattern for JDBC thin Oracle entries. createOraContent builds it on every Oracle
        /// step, even when isOracleDotnet makes the OLE DB list the one in use.
        /// </summary>
        private static Model createOraThinHistM(Model configM) {
            Filter configToHistory =
                new Filter_ConfigToOraThinHistory();

            Model result = new FilterModel(configM, configToHistory);

            return result;
        }

        /// <summary>
        /// Same pattern for OLE DB Oracle entries, through filterOraOleDbHist.
        /// </summary>
        private static Model createOraOleDbM(Model configM) {
            Filter configToHistory =
                new Filter_ConfigToOraOleDbHistory();

            Model result = new FilterModel(configM, configToHistory);

            return result;
        }

        /// <summary>
        /// Same pattern for XML entries. It feeds both the history button's enable state and the
        /// pattern passed to the history browser.
        /// </summary>
        private static Model createXMLHistM(Model configM) {
            Filter configToHistory =
                new Filter_ConfigToXMLHistory();

            Model result = new FilterModel(configM, configToHistory);

            return result;
        }

        private static Model createHistoryEnabledM(Model histListM, Model enabled) {
            // The order is fixed by the filter: os[0] is the enabled flag and os[1] the history
            // list.
            Model[] ms = { enabled, histListM };

            MultiFilter mf = new Filter_HistListToHistButtonEnabled();

            // The resulting Boolean model makes the history button follow both the changes-enabled
            // flag and whether the filtered history for that kind is empty.
            Model result = new MultiFilterModel(ms, mf);

            return result;
        }

        /// <summary>
        /// Reads the list once, when a step's content is built. The pattern handed to
        /// Action_ShowHistoryDialog therefore stays fixed for that step, even if the history
        /// changes while it is shown.
        /// </summary>
        private static DatabaseServerOption getDefValue(Model histListM) {
            DatabaseServerOptionList histList = (DatabaseServerOptionList)histListM.get();

            DatabaseServerOption result;
            // An empty history gives the none pattern as the starting point for the history
            // browser; otherwise its first entry.
            if ( histList.size() == 0 ) {
                result = DEFAULT_PATTERN;
            }
            else {
                result = histList.get(0);
            }

            return result;
        }

        /// <summary>
        /// Turns a FullConfig into the SQL history list through ConfigHelper.filterMSSQLHist. Both
        /// getDefValue and Filter_HistListToHistButtonEnabled cast the result to
        /// DatabaseServerOptionList, so the helper's result must be of that type.
        /// </summary>
        public class Filter_ConfigToMSSqlHistory: Filter {
            public virtual object filter(object o) {
                FullConfig config = (FullConfig)o;
                ServerHistory serverHistory = config.getConfig().getServerHistory();

                object result = ConfigHelper.filterMSSQLHist(serverHistory);
                return result;
            }
        }

        /// <summary>
        /// Thin Oracle counterpart of the SQL filter. Its result is cast the same way downstream.
        /// </summary>
        public class Filter_ConfigToOraThinHistory: Filter {
            public virtual object filter(object o) {
                FullConfig config = (FullConfig)o;
                ServerHistory serverHistory = config.getConfig().getServerHistory();

                object result = ConfigHelper.filterOraThinHist(serverHistory);
                return result;
            }
        }

        /// <summary>
        /// OLE DB Oracle counterpart, used only through createOraOleDbM.
        /// </summary>
        public class Filter_ConfigToOraOleDbHistory: Filter {
            public virtual object filter(object o) {
                FullConfig config = (FullConfig)o;
                ServerHistory serverHistory = config.getConfig().getServerHistory();

                object result = ConfigHelper.filterOraOleDbHist(serverHistory);
                return result;
            }
        }

        /// <summary>
        /// XML counterpart, used through createXMLHistM by the XML step.
        /// </summary>
        public class Filter_ConfigToXMLHistory: Filter {
            public virtual object filter(object o) {
                FullConfig config = (FullConfig)o;
                ServerHistory serverHistory = config.getConfig().getServerHistory();

                object result = ConfigHelper.filterXMLHist(serverHistory);
                return result;
            }
        }

        /// <summary>
        /// os[0] passes through Err.errN before use. os[1] is cast and checked only when the flag
        /// is true, so a false flag returns FALSE without reading the list at all.
        /// </summary>
        public class Filter_HistListToHistButtonEnabled: MultiFilter {
            public virtual object filter(object[] os) {
                java.lang.Boolean enabled = (java.lang.Boolean)os[0];
                Err.errN(enabled);

                object result;
                // The history button is disabled when changes are disabled or when no history
                // entries of this kind exist.
                if ( !enabled.booleanValue() ) {
                    result = java.lang.Boolean.FALSE;
                }
                else {
                    DatabaseServerOptionList histList = (DatabaseServerOptionList)os[1];
                    Err.errN(histList);

                    if ( histList.size() == 0 ) {
                        result = java.lang.Boolean.FALSE;
                    }
                    else {
                        result = java.lang.Boolean.TRUE;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// First page: a single radio group bound to the wizard's choice model. It cannot go back,
        /// and its Next and OK states come from the choice. Offline finishes here through OK; every
        /// other kind moves on through Next to a new SecondStep.
        /// </summary>
        private class FirstStep: WizardStep {
            private readonly DialogEngine engine;
            /// <summary>
            /// Releases the DialogEngine this step created in its constructor. Each FirstStep
            /// instance owns a separate engine.
            /// </summary>
            public virtual void dispose() {
                this.engine.dispose();
            }
            private DataSourceWizard wizard;
            public FirstStep(DataSourceWizard arg_wizard): base() {
                wizard = arg_wizard;

                // wizard is assigned before this call because createContentPanel reads its
                // dictionary, factory and choice. The engine is built last because DialogEngine
                // takes the finished content.
                CompHandle contentPanel = this.createContentPanel();
                DialogContent content =
                    new DialogContent(
                        wizard.dictionary.getDataSourceHeader(),
                        contentPanel
                    );
                engine = new DialogEngine(wizard.cFactory, content);
            }

            public virtual WizardStep getNext() {
                // Step two is built afresh from the current choice each time, so going back and
                // picking another kind rebuilds its panel; the entered values stay in the wizard's
                // shared models.
                WizardStep result = new SecondStep(wizard, (DataSourceKind)wizard.choice.get());
                return result;
            }

            /// <summary>
            /// Step one is the start of the wizard, and getPrevEnabled is constantly false to
            /// match, so reaching this throws.
            /// </summary>
            public virtual WizardStep getPrev() {
                throw Err.err();
            }

            /// <summary>
            /// Example: with SQL Server chosen and valid fields, Next is on; with offline chosen,
            /// Next is off whatever the validity.
            /// </summary>
            public virtual Model getNextEnabled() {
                // The filter reads os[0] as the choice and os[1] as the validity of step one's
                // fields.
                Model[] ms = { wizard.choice.getModel(), engine.getValidGetter() };

                Model result =
                    new MultiFilterModel(ms,
                       new MultiFilter_ChoiceAndValidToNextEnabled(this));

                return result;
            }

            /// <summary>
            /// A constant model, since there is nothing before step one.
            /// </summary>
            public virtual Model getPrevEnabled() {
                Model result = new ConstModel(java.lang.Boolean.FALSE);
                return result;
            }

            public virtual Model getOkEnabled() {
                // The filter reads os[0] as the choice and os[1] as the changes-enabled flag.
                Model[] ms = { wizard.choice.getModel(), wizard.changesEnabledM };

                Model result = new MultiFilterModel(ms, new MultiFilter_ChoiceAndChangesEnabledToOkEnabled(this));

                return result;
            }

            /// <summary>
            /// Header and content both come from the engine built in the constructor, which wraps
            /// the data-source header text and the radio panel.
            /// </summary>
            public virtual CompHandle getHeader() {
                CompHandle result = this.engine.getHeaderPanel();
                return result;
            }

            public virtual CompHandle getContent() {
                CompHandle result = this.engine.getContentPanel();
                return result;
            }

            /// <summary>
            /// The radio group is the only component on this page, placed in a single panel.
            /// </summary>
            private CompHandle createContentPanel() {
                Panel panel =
                    FrameworkCreator.createPanel(
                        new UniLayout(UniLayout.RIGHT, UniLayout.NONE)
                    );

                Model enabled = wizard.changesEnabledM;

                // Every radio button, offline included, is disabled when changes are disabled, so
                // the stored choice cannot be changed.
                NewRadioButtonGroup.RadioButton[] buttons = { new NewRadioButtonGroup.RadioButton(DataSourceKind.createMs(), wizard.dictionary.getImportWizardSourceMssql(), enabled, null),
                                                 new NewRadioButtonGroup.RadioButton(DataSourceKind.createOracle(), wizard.dictionary.getImportWizardSourceOracle(), enabled, null),
                                                 new NewRadioButtonGroup.RadioButton(DataSourceKind.createXml(), wizard.dictionary.getImportWizardSourceXml(), enabled, null),
                                                 new NewRadioButtonGroup.RadioButton(DataSourceKind.createNone(), wizard.dictionary.getImportWizardWorkOffline(), enabled, null)
                                               };
                // The group reads the choice through getModel and writes it through getSetter. A
                // click therefore updates the same model that getNext, both enable filters and
                // createServerResult read.
                CompHandle buttonGroup =
                    NewRadioButtonGroup.create(
                        wizard.cFactory,
                        wizard.dictionary.getDataSourceLabel(),
                        wizard.choice.getModel(),
                        wizard.choice.getSetter(),
                        buttons
                    );

                CompsHelper.addToPanel(panel, buttonGroup);
                CompHandle result = panel.getHandle();

                return result;
            }
            /// <summary>
            /// No extra step follows OK, so null is returned.
            /// </summary>
            public virtual WizardStep tryGetAfterOk() {
                WizardStep result = null;
                return result;
            }

            /// <summary>
            /// Both inputs must be non-null. The three real kinds simply pass the validity through,
            /// and an unknown kind throws instead of defaulting.
            /// </summary>
            public class MultiFilter_ChoiceAndValidToNextEnabled: MultiFilter {
                private FirstStep step;

                public MultiFilter_ChoiceAndValidToNextEnabled(FirstStep step) {
                    this.step = step;
                }

                public virtual object filter(object[] os) {
                    DataSourceKind kind = (DataSourceKind)os[0];
                    Err.errN(kind);
                    java.lang.Boolean valid = (java.lang.Boolean)os[1];
                    Err.errN(valid);

                    object result;
                    // Offline has nothing to configure, so Next stays disabled and the wizard can
                    // only finish from step one via OK.
                    if ( kind.isNone() ) {
                        result = java.lang.Boolean.FALSE;
                    }
                    else if( kind.isMs() ) {
                        result = valid;
                    }
                    else if( kind.isOracle() ) {
                        result = valid;
                    }
                    else if( kind.isXml() ) {
                        result = valid;
                    }
                    else {
                        throw Err.errM(kind);
                    }

                    return result;
                }
            }

            /// <summary>
            /// Example: offline with changes disabled gives false, so OK and Next are both off and
            /// the dialog can only be cancelled. Offline with changes enabled gives true.
            /// </summary>
            public class MultiFilter_ChoiceAndChangesEnabledToOkEnabled: MultiFilter {
                private FirstStep step;

                public MultiFilter_ChoiceAndChangesEnabledToOkEnabled(FirstStep step) {
                    this.step = step;
                }

                public virtual object filter(object[] os) {
                    DataSourceKind kind = (DataSourceKind)os[0];
                    Err.errN(kind);
                    java.lang.Boolean changesEnabled = (java.lang.Boolean)os[1];
                    Err.errN(changesEnabled);

                    object result;
                    // Only offline may finish on step one; every real source must go through step
                    // two, so OK is off here for those kinds.
                    if ( kind.isNone() ) {
                        result = changesEnabled;
                    }
                    else if( kind.isMs() ) {
                        result = java.lang.Boolean.FALSE;
                    }
                    else if( kind.isOracle() ) {
                        result = java.lang.Boolean.FALSE;
                    }
                    else if( kind.isXml() ) {
                        result = java.lang.Boolean.FALSE;
                    }
                    else {
                        throw Err.errM(kind);
                    }

                    return result;
                }
            }
        }

        /// <summary>
        /// Second page: builds one form for the kind chosen in step one. Its fields read through
        /// cached views of the wizard's input records and write back through setters that replace
        /// one field of the shared record. It adds a history button that fills the fields from the
        /// config history, plus browse buttons for XML.
        /// </summary>
        private class SecondStep: WizardStep {
            private readonly DialogEngine engine;
            private readonly DialogContent content;

            /// <summary>
            /// Cached views over the wizard's shared SimpleModels, created in the constructor. All
            /// three exist even though only the chosen kind's form reads one of them.
            /// </summary>
            private readonly Model sqlInputsM;
            private readonly Model oraInputsM;

            private readonly Model xmlInputsM;

            /// <summary>
            /// The wizard's changes-enabled flag. It enables every field, the browse buttons and
            /// OK, and is combined into the history button's state.
            /// </summary>
            private readonly Model enabled;

            /// <summary>
            /// Assigned first in the constructor. The setters and content builders reach the shared
            /// models through it.
            /// </summary>
            private DataSourceWizard wizard;

            /// <summary>
            /// Each getter projects one field out of the cached SQL view. Each setter rewrites the
            /// whole record in the wizard's SimpleModel that the view wraps.
            /// </summary>
            private DialogContent createSqlContent() {
                Model getSqlServer =
                    new FilterModel(sqlInputsM, new Filter_SqlInputsServer());

                Model getSqlDb =
                    new FilterModel(sqlInputsM, new Filter_SqlInputsDb());

                Model getSqlUser =
                    new FilterModel(sqlInputsM, new Filter_SqlInputsUser());

                Model getSqlPassword =
                    new FilterModel(sqlInputsM, new Filter_SqlInputsPassword());

                ArgProc setSqlServer = new ArgProc_SqlInputsServer(this);
                ArgProc setSqlDb = new ArgProc_SqlInputsDb(this);
                ArgProc setSqlUser = new ArgProc_SqlInputsUser(this);
                ArgProc setSqlPassword = new ArgProc_SqlInputsPassword(this);

                Panel panel =
                    FrameworkCreator.createPanel(
                    new UniLayout(UniLayout.RIGHT, UniLayout.CENTER, 2));

                DialogContent content =
                    new DialogContent(
                        wizard.dictionary.getImportWizardMssqlMsg(),
                        panel.getHandle()
                    );

                // The unfiller writes through the same four setters as the fields, so a history
                // pick updates the shared record one field at a time.
                ArgProc unfiller =
                    new Unfiller_MSSQL(
                        setSqlServer,
                        setSqlDb,
                        setSqlUser,
                        setSqlPassword
                    );

                // The history list and its first entry are fixed here, when the step is built.
                Model histListM = createMSSqlHistM(this.wizard.configM);
                DatabaseServerOption pattern = getDefValue(histListM);

                // Only the SQL form passes a description label. fillDBPanel then uses the
                // bottom-neighbour variant to place it under the server field.
                CompHandle servDescr =
                    wizard.cFactory.createTextLabel(wizard.dictionary.getServerMssqlDescr());

                Model histButtonEnabled = createHistoryEnabledM(histListM, this.enabled);
                CompHandle histButton = createHistoryButton(unfiller, pattern, true, histButtonEnabled);

                fillDBPanel(
                    getSqlServer, getSqlDb, getSqlUser, getSqlPassword,
                    setSqlServer, setSqlDb, setSqlUser, setSqlPassword,
                    panel, content,
                    servDescr, histButton);

                return content;
            }

            /// <summary>
            /// Same layout and setters as the SQL form, but on the Oracle record and with no server
            /// description. Which history list, pattern and unfiller are live depends on
            /// isOracleDotnet.
            /// </summary>
            private DialogContent createOraContent() {
                Model getOraServer =
                    new FilterModel(this.oraInputsM, new Filter_OraInputsServer());

                Model getOraDb =
                    new FilterModel(this.oraInputsM, new Filter_OraInputsDb());

                Model getOraUser =
                    new FilterModel(this.oraInputsM, new Filter_OraInputsUser());

                Model getOraPassword =
                    new FilterModel(this.oraInputsM, new Filter_OraInputsPassword());

                ArgProc setOraServer = new ArgProc_OraInputsServer(this);
                ArgProc setOraDb = new ArgProc_OraInputsDb(this);
                ArgProc setOraUser = new ArgProc_OraInputsUser(this);
                ArgProc setOraPassword = new ArgProc_OraInputsPassword(this);

                Panel panel =
                    FrameworkCreator.createPanel(new UniLayout(UniLayout.RIGHT, UniLayout.CENTER, 2));

                DialogContent content =
                    new DialogContent(
                        wizard.dictionary.getImportWizardOracleMsg(),
                        panel.getHandle()
                    );

                // Argument order here is db, server, password, user, matching the
                // Unfiller_JdbcThin constructor, unlike the SQL Server unfiller.
                ArgProc jdbcThinUnfiller =
                    new Unfiller_JdbcThin(
                        setOraDb,
                        setOraServer,
                        setOraPassword,
                        setOraUser
                    );

                // Both flavours' history lists and patterns are derived before the choice below
                // picks one.
                Model thinHistM = createOraThinHistM(this.wizard.configM);
                DatabaseServerOption thinPattern = getDefValue(thinHistM);

                ArgProc dotnetOleDbUnfiller =
                    new Unfiller_DotnetOleDb(
                        setOraDb,
                        setOraServer,
                        setOraPassword,
                        setOraUser
                    );

                Model oleDbHistM = createOraOleDbM(this.wizard.configM);
                DatabaseServerOption oleDbPattern = getDefValue(oleDbHistM);

                // Only the history, pattern and unfiller for the active Oracle flavour are wired
                // to the button; the other flavour's are built but not used.
                ArgProc unfiller = this.wizard.isOracleDotnet ? dotnetOleDbUnfiller : jdbcThinUnfiller;
                DatabaseServerOption pattern = this.wizard.isOracleDotnet ? oleDbPattern : thinPattern;

                Model histListM = this.wizard.isOracleDotnet ? oleDbHistM : thinHistM;
                Model histButtonEnabled = createHistoryEnabledM(histListM, this.enabled);
                CompHandle histButton = createHistoryButton(unfiller, pattern, true, histButtonEnabled);

                // A null description makes fillDBPanel use the plain server field. The
                // toolbar-style history button is still added.
                fillDBPanel(
                    getOraServer, getOraDb, getOraUser, getOraPassword,
                    setOraServer, setOraDb, setOraUser, setOraPassword,
                    panel, content,
                    null, histButton);

                return content;
            }

            /// <summary>
            /// Two fields, each with a browse button beside it. The history button is plain rather
            /// than toolbar style and sits below the fields with a top inset.
            /// </summary>
            private DialogContent createXmlContent() {
                Model getXml =
                    new FilterModel(this.xmlInputsM, new Filter_XmlInputsXml());
                ArgProc setXml = new ArgProc_XmlInputsXml(this);

                Model getXsd =
                    new FilterModel(this.xmlInputsM, new Filter_XmlInputsXsd());
                ArgProc setXsd = new ArgProc_XmlInputsXsd(this);

                Panel panel =
                    FrameworkCreator.createPanel(
                    new UniLayout(UniLayout.LEFT, UniLayout.BOTTOM, 2));

                DialogContent content =
                    new DialogContent(
                        wizard.dictionary.getImportWizardXmlMsg(),
                        panel.getHandle()
                    );

                ArgProc unfiller =
                    new Unfiller_XML(
                        setXml,
                        setXsd
                    );

                Model xmlHistM = createXMLHistM(this.wizard.configM);
                DatabaseServerOption pattern = getDefValue(xmlHistM);

                Model histButtonEnabled = createHistoryEnabledM(xmlHistM, this.enabled);
                // false selects CompsHelper.createButton in createHistoryButton instead of a
                // toolbar button.
                CompHandle histButton = createHistoryButton(unfiller, pattern, false, histButtonEnabled);

                fillXmlPanel(
                    getXml, getXsd, setXml, setXsd,
                    panel, content, histButton);

                return content;
            }

            /// <summary>
            /// enabled is set before the content builders run, because fillDBPanel, fillXmlPanel
            /// and createHistoryEnabledM read this.enabled. The cached views must also exist before
            /// a builder reads them.
            /// </summary>
            public SecondStep(DataSourceWizard arg_wizard, DataSourceKind dsk) : base() {
                wizard = arg_wizard;
                this.enabled = this.wizard.changesEnabledM;

                // Each step view wraps the wizard's shared input model in a cache that uses value
                // equality, so an update that leaves the inputs equal is not treated as a change.
                this.sqlInputsM =
                    new CachedModelBeta(
                        this.wizard.sqlInputsSM.getModel(),
                        new Comparator_SqlInputs_Beta()
                    );

                this.oraInputsM =
                    new CachedModelBeta(
                        this.wizard.oraInputsSM.getModel(),
                        new Comparator_OraInputs_Beta()
                    );

                this.xmlInputsM =
                    new CachedModelBeta(
                        this.wizard.xmlInputsSM.getModel(),
                        new Comparator_XmlInputs_Beta()
                    );

                // Step two is unreachable for offline because Next is disabled then; reaching it
                // with none is a logic error.
                if( dsk.isNone() ) {
                    throw Err.err();
                }
                else if( dsk.isMs() ) {
                    this.content = this.createSqlContent();
                }
                else if( dsk.isOracle() ) {
                    this.content = this.createOraContent();
                }
                else if( dsk.isXml() ) {
                    this.content = this.createXmlContent();
                }
                else {
                    throw Err.errM(dsk);
                }

                // The engine is built last, over content for exactly one kind. getOkEnabled reads
                // its validity getter.
                this.engine =
                    new DialogEngine(wizard.cFactory, this.content);
            }

            /// <summary>
            /// Step two is the last page, and getNextEnabled is constantly false, so reaching this
            /// throws.
            /// </summary>
            public virtual WizardStep getNext() {
                throw Err.err();
            }

            public virtual WizardStep getPrev() {
                // A new first step is created, bound to the same wizard, so the choice and inputs
                // survive going back.
                WizardStep result = new FirstStep(wizard);
                return result;
            }

            /// <summary>
            /// Nothing follows step two, so Next is always off.
            /// </summary>
            public virtual Model getNextEnabled() {
                Model result = new ConstModel(java.lang.Boolean.FALSE);

                return result;
            }

            public virtual Model getPrevEnabled() {
                Model result = new ConstModel(java.lang.Boolean.TRUE);
                return result;
            }

            /// <summary>
            /// Example: changes enabled and every field valid turns OK on; any invalid field, or
            /// changes disabled, turns it off.
            /// </summary>
            public virtual Model getOkEnabled() {
                Model[] ms = { this.wizard.changesEnabledM, this.engine.getValidGetter() };

                Model result =
                    new MultiFilterModel(ms,
                        new MultiFilter_ChangesEnabledAndValidToOkEnabled(this));

                return result;
            }

            public virtual CompHandle getHeader() {
                CompHandle result = this.engine.getHeaderPanel();
                return result;
            }

            public virtual CompHandle getContent() {
                CompHandle result = this.engine.getContentPanel();
                return result;
            }

            /// <summary>
            /// Builds four labelled inputs in the order server, database, user, password, groups
            /// them in one edit box and appends the history button right-aligned in its own panel.
            /// The server field uses the bottom-neighbour variant only when a description component
            /// is given; the Oracle form passes null.
            /// </summary>
            private void fillDBPanel(
                Model serverGetter,
                Model dbGetter,
                Model userGetter,
                Model passGetter,
                ArgProc serverSetter,
                ArgProc dbSetter,
                ArgProc userSetter,
                ArgProc passSetter,
                Panel panel,
                DialogContent content,
                CompHandle servDescrOrNull,
                CompHandle histButtonOrNull
            ) {
                // A fixed label width of 15 is shared by all four fields so they line up in the
                // edit box.
                int labelWidth = 15;

                // Server, database and user each get a validator built from the dictionary text
                // for that field.
                StringValidator serverValidator =
                    ValidatorHelper.getStringValidator(
                        wizard.dictionary.getServerObject(),
                        wizard.dictionary
                    );

                InputField serverField;
                if( servDescrOrNull == null ) {
                    serverField =
                        InputField.createStr(
                            serverGetter,
                            serverSetter,
                            wizard.dictionary.getServerField(),
                            serverValidator,
                            labelWidth,
                            this.enabled,
                            ToStringFilterHelper.getFromAny(),
                            content
                        );
                }
                else {
                    serverField =
                        InputField.createStrWithBottomNeighbour(
                            serverGetter,
                            serverSetter,
                            wizard.dictionary.getServerField(),
                            serverValidator,
                            labelWidth,
                            this.enabled,
                            ToStringFilterHelper.getFromAny(),
                            content,
                            servDescrOrNull
                        );
                }

                StringValidator dbValidator =
                    ValidatorHelper.getStringValidator(
                        wizard.dictionary.getDbObject(),
                        wizard.dictionary
                    );
                InputField dbField =
                    InputField.createStr(
                        dbGetter,
                        dbSetter,
                        wizard.dictionary.getDbField(),
                        dbValidator,
                        labelWidth,
                        this.enabled,
                        ToStringFilterHelper.getFromAny(),
                        content
                    );

                StringValidator userValidator =
                    ValidatorHelper.getStringValidator(
                        wizard.dictionary.getUserObject(),
                        wizard.dictionary
                    );
                InputField userField =
                    InputField.createStr(
                        userGetter,
                        userSetter,
                        wizard.dictionary.getUserField(),
                        userValidator,
                        labelWidth,
                        this.enabled,
                        ToStringFilterHelper.getFromAny(),
                        content
                    );

                // The password is checked only by the empty-string validator, while server,
                // database and user each use a validator named after their field.
                StringValidator passValidator =
                    ValidatorHelper.getEmptyStringValidator();
                InputField passField =
                    InputField.createPassword(
                        passGetter,
                        passSetter,
                        wizard.dictionary.getPassField(),
                        passValidator,
                        labelWidth,
                        this.enabled,
                        ToStringFilterHelper.getFromAny(),
                        content
                    );

                // Array.add returns a new array, so each result is reassigned. The add order is
                // the field order passed to EditBox.createGroup.
                InputField.Array fields = InputField.Array.EMPTY;

                fields = fields.add(serverField);
                fields = fields.add(dbField);
                fields = fields.add(userField);
                fields = fields.add(passField);

                CompHandle group =
                    EditBox.createGroup(wizard.cFactory, fields, Insets.create(0, 0, 0, 0));
                
                CompsHelper.addToPanel(panel, group);

                // Both DB forms pass a button, but a null is accepted and simply leaves the panel
                // without one.
                if( histButtonOrNull != null ) {
                    Panel histButtonPanel =
                        FrameworkCreator.createPanelWithInsets(
                            Insets.create(0, 0, 0, 0),
                            new UniLayout(
                                UniLayout.RIGHT,
                                UniLayout.NONE
                            )
                        );
                    CompsHelper.addToPanel(histButtonPanel, histButtonOrNull);
                    CompsHelper.addToPanel(panel, histButtonPanel.getHandle());
                }
            }

            /// <summary>
            /// Like fillDBPanel but with two fields. Each field carries a browse button wired to
            /// its own setter, and a top inset of 10 sits above the history button panel.
            /// </summary>
            private void fillXmlPanel(
                Model xmlGetter,
                Model xsdGetter,
                ArgProc xmlSetter,
                ArgProc xsdSetter,
                Panel panel,
                DialogContent content,
                CompHandle histButtonOrNull
            ) {
                int labelWidth = 15;

                StringValidator xmlValidator =
                    ValidatorHelper.getStringValidator(
                        wizard.dictionary.getXmlObject(),
                        wizard.dictionary
                    );
                // true marks this as the XML browse. The XSD field below passes false, which
                // selects the xsd filter and the XSD path from history.
                InputField xmlField =
                    InputField.createStrWithNeighbour(
                        xmlGetter,
                        xmlSetter,
                        wizard.dictionary.getXmlField(),
                        xmlValidator,
                        labelWidth,
                        this.enabled,
                        ToStringFilterHelper.getFromAny(),
                        content,
                        createBrowseButton(xmlSetter, true)
                    );

                StringValidator xsdValidator =
                    ValidatorHelper.getStringValidator(
                        wizard.dictionary.getXsdObject(),
                        wizard.dictionary
                    );
                InputField xsdField =
                    InputField.createStrWithNeighbour(
                        xsdGetter,
                        xsdSetter,
                        wizard.dictionary.getXsdField(),
                        xsdValidator,
                        labelWidth,
                        this.enabled,
                        ToStringFilterHelper.getFromAny(),
                        content,
                        createBrowseButton(xsdSetter, false)
                    );

                InputField.Array fields = InputField.Array.EMPTY;
                fields = fields.add(xmlField);
                fields = fields.add(xsdField);

                CompHandle group =
                    EditBox.createGroup(wizard.cFactory, fields, Insets.create(0, 0, 0, 0));
                CompsHelper.addToPanel(panel, group);

                if( histButtonOrNull != null ) {
                    Panel histButtonPanel =
                        FrameworkCreator.createPanelWithInsets(
                            Insets.create(10, 0, 0, 0),
                            new UniLayout(
                                UniLayout.RIGHT,
                                UniLayout.NONE
                            )
                        );
                    CompsHelper.addToPanel(histButtonPanel, histButtonOrNull);
                    CompsHelper.addToPanel(panel, histButtonPanel.getHandle());
                }
            }

            /// <summary>
            /// The browse button shares the changes-enabled flag, so browsing is off whenever
            /// editing is. It has no image or shortcut.
            /// </summary>
            private CompHandle createBrowseButton(ArgProc setter, bool xml) {
                Action act =
                    new Action(
                        new Action_ShowFileDialog(this, setter, xml),
                        ImageOption.createNone(),
                        Shortcut.createNone(),
                        this.wizard.dictionary.getImportWizardButtonView(),
                        enabled,
                        (Model)null
                    );

                CompHandle browseButton = CompsHelper.createButton(wizard.cFactory, act);

                return browseButton;
            }

            /// <summary>
            /// Chooses an extension filter by the xml flag, picks a start path and shows an
            /// open-file dialog. On OK it writes the path through the field's setter and remembers
            /// it. Example: pressing the XML browse while the history holds an XML entry with URI
            /// a.xml starts at a.xml, even if the user last picked b.xml in this wizard.
            /// </summary>
            private void doShowFileDialog(ArgProc setter, bool xml) {
                ExtensionFilter filter;
                if ( xml ) {
                    filter =
                        FileHelper.createSingleExtFilter(
                            (String)wizard.dictionary.getXmlDataFileFilterDescr().get(),
                            "xml"
                        );
                }
                else {
                    filter =
                        FileHelper.createSingleExtFilter(
                            (String)wizard.dictionary.getXsdSchemaFileFilterDescr().get(),
                            "xsd"
                        );
                }

                // The file dialog starts at the first XML history entry when one exists, else at
                // the last path picked in this wizard, which starts out as an empty string.
                XMLFile xmlPattern = wizard.tryGetXmlDataSourceFromHistory();
                // The remembered path is the fallback. The history check below overwrites it when
                // an XML entry exists.
                FSPath initial = FSPath.create((String)wizard.xmlSearchPathSM.getModel().get());

                if ( xmlPattern != null ) {
                    // The same history entry gives the XML path or the XSD path, according to
                    // which browse button was pressed.
                    initial = FSPath.create( xml ? xmlPattern.getUri() : xmlPattern.getXsd() );
                }

                FileDialogResult fileDialogResult =
                    wizard.cFactory.showOpenFileDialog(new ParentComp(), initial, filter, wizard.dictionary);

                if ( fileDialogResult.isOK() ) {
                    FSPath result = fileDialogResult.asOK();
                    // The path goes through the same setter the field uses, so the shared record
                    // and the field both change.
                    setter.run(StringInput.createValid(result.getPath()));

                    // Remembers the chosen path for the next browse, though a history entry still
                    // takes precedence.
                    wizard.xmlSearchPathSM.set(result.getPath());
                }
                else if ( fileDialogResult.isCANCEL() ) {
                    // do nothing
                }
                else {
                    // Any file-dialog outcome other than OK or CANCEL throws.
                    throw Err.errM(fileDialogResult);
                }
            }

            /// <summary>
            /// toolbarStyle picks a toolbar button for the DB forms or a plain button for XML.
            /// Enablement comes from histEnabledM, so the button is off when changes are disabled
            /// or that kind has no history.
            /// </summary>
            private CompHandle createHistoryButton(ArgProc setter, DatabaseServerOption pattern, bool toolbarStyle, Model histEnabledM) {
                Action act =
                    new Action(
                        new Action_ShowHistoryDialog(this, setter, pattern),
                        ImageOption.createImage(Image.create(HISTORY_ICON)),
                        Shortcut.createNone(),
                        this.wizard.dictionary.getDataSourceHistButton(),
                        histEnabledM,
                        (Model)null
                    );

                CompHandle result =
                    toolbarStyle ?
                    wizard.cFactory.createToolbarButton(act, CompsHelper.EMPTY_PROC) :
                    CompsHelper.createButton(wizard.cFactory, act);

                return result;
            }

            /// <summary>
            /// Shows the history browser with the full config model and this step's fixed pattern.
            /// The chosen entry is passed whole to the unfiller given as setter.
            /// </summary>
            private void doShowHistoryDialog(ArgProc setter, DatabaseServerOption pattern) {
                Model title = wizard.dictionary.getDataSourceHistBrowserTitle();
                Model header = wizard.dictionary.getDataSourceHistBrowserHeader();

                DatabaseHistoryResult result =
                    DataSourceHistoryBrowser.show(
                        wizard.pc,
                        wizard.cFactory,
                        title,
                        header,
                        wizard.configM,
                        wizard.dictionary,
                        pattern
                    );

                if ( result.isOk() ) {
                    DatabaseServerOption dso = result.asOk();
                    // The whole chosen entry goes to the unfiller, which ignores entries of
                    // another kind.
                    setter.run(dso);
                }
                else if( result.isCancel() ) {
                    // do nothing
                }
                else {
                    throw Err.errM(result);
                }
            }
            /// <summary>
            /// Releases the engine built at the end of the constructor.
            /// </summary>
            public virtual void dispose() {
                this.engine.dispose();
            }
            /// <summary>
            /// No extra step follows OK, so null is returned.
            /// </summary>
            public virtual WizardStep tryGetAfterOk() {
                WizardStep result = null;
                return result;
            }

            /// <summary>
            /// Equality for the cached SQL view, delegated to the record's own eq.
            /// </summary>
            public class Comparator_SqlInputs_Beta: EqualsComparator {
                public virtual bool compare(object o1, object o2) {
                    bool result = ((DBDataSourceInputs)o1).eq((DBDataSourceInputs)o2);
                    return result;
                }
            }

            /// <summary>
            /// Same comparison as the SQL one, since both database kinds share DBDataSourceInputs.
            /// </summary>
            public class Comparator_OraInputs_Beta: EqualsComparator {
                public virtual bool compare(object o1, object o2) {
                    bool result = ((DBDataSourceInputs)o1).eq((DBDataSourceInputs)o2);
                    return result;
                }
            }

            public class Comparator_XmlInputs_Beta: EqualsComparator {
                public virtual bool compare(object o1, object o2) {
                    bool result = ((XMLDataSourceInputs)o1).eq((XMLDataSourceInputs)o2);
                    return result;
                }
            }

            /// <summary>
            /// Projects the server input out of the SQL record. The three filters below do the same
            /// for db, user and password.
            /// </summary>
            public class Filter_SqlInputsServer: Filter {
                public virtual object filter(object o) {
                    object result = ((DBDataSourceInputs)o).getServer();
                    return result;
                }
            }

            public class Filter_SqlInputsDb: Filter {
                public virtual object filter(object o) {
                    object result = ((DBDataSourceInputs)o).getDb();
                    return result;
                }
            }

            public class Filter_SqlInputsUser: Filter {
                public virtual object filter(object o) {
                    object result = ((DBDataSourceInputs)o).getUser();
                    return result;
                }
            }

            public class Filter_SqlInputsPassword: Filter {
                public virtual object filter(object o) {
                    object result = ((DBDataSourceInputs)o).getPassword();
                    return result;
                }
            }

            /// <summary>
            /// Each setter reaches the wizard's SimpleModel through step, not the cached view, so
            /// the change lands in the model that createServerResult reads.
            /// </summary>
            public class ArgProc_SqlInputsServer: ArgProc {
                private readonly SecondStep step;

                public ArgProc_SqlInputsServer(SecondStep step) {
                    this.step = step;
                }

                public virtual void run(object o) {
                    // Inputs are immutable values: each setter reads the shared model, replaces
                    // one field and writes the whole record back.
                    DBDataSourceInputs inputs = (DBDataSourceInputs)step.wizard.sqlInputsSM.get();
                    inputs = inputs.setServer((StringInput)o);
                    step.wizard.sqlInputsSM.set(inputs);
                }
            }

            /// <summary>
            /// Same read, replace, write cycle for the database field of the SQL record.
            /// </summary>
            public class ArgProc_SqlInputsDb: ArgProc {
                private readonly SecondStep step;

                public ArgProc_SqlInputsDb(SecondStep step) {
                    this.step = step;
                }

                public virtual void run(object o) {
                    DBDataSourceInputs inputs = (DBDataSourceInputs)step.wizard.sqlInputsSM.get();
                    inputs = inputs.setDb((StringInput)o);
                    step.wizard.sqlInputsSM.set(inputs);
                }
            }

            public class ArgProc_SqlInputsUser: ArgProc {
                private readonly SecondStep step;

                public ArgProc_SqlInputsUser(SecondStep step) {
                    this.step = step;
                }

                public virtual void run(object o) {
                    DBDataSourceInputs inputs = (DBDataSourceInputs)step.wizard.sqlInputsSM.get();
                    inputs = inputs.setUser((StringInput)o);
                    step.wizard.sqlInputsSM.set(inputs);
                }
            }

            public class ArgProc_SqlInputsPassword: ArgProc {
                private readonly SecondStep step;

                public ArgProc_SqlInputsPassword(SecondStep step) {
                    this.step = step;
                }

                public virtual void run(object o) {
                    DBDataSourceInputs inputs = (DBDataSourceInputs)step.wizard.sqlInputsSM.get();
                    inputs = inputs.setPassword((StringInput)o);
                    step.wizard.sqlInputsSM.set(inputs);
                }
            }

            /// <summary>
            /// Fills the SQL fields from a history entry through the four setters passed in, in
            /// server, database, user, password order.
            /// </summary>
            public class Unfiller_MSSQL: ArgProc {
                private readonly ArgProc serverSetter;
                private readonly ArgProc dbSetter;
                private readonly ArgProc userSetter;
                private readonly ArgProc passSetter;

                public Unfiller_MSSQL(ArgProc serverSetter, ArgProc dbSetter, ArgProc userSetter, ArgProc passSetter) {
                    this.serverSetter = serverSetter;
                    this.dbSetter = dbSetter;
                    this.userSetter = userSetter;
                    this.passSetter = passSetter;
                }

                /// <summary>
                /// Does nothing for an entry of another kind or for the none pattern, leaving the
                /// fields as they are.
                /// </summary>
                public virtual void run(object arg) {
                    DatabaseServerOption option = (DatabaseServerOption)arg;
                    DatabaseServer server = ConfigHelper.tryAsMSSqlValue(option);

                    if( server != null ) {
                        serverSetter.run(StringInput.createValid(server.getAddress()));
                        dbSetter.run(StringInput.createValid(server.getDatabase()));
                        userSetter.run(StringInput.createValid(server.getUser()));
                        // The saved entry's password is never restored; the field is always
                        // cleared so the user must retype it.
                        passSetter.run(StringInput.createValid(""));
                    }
                }
            }

            /// <summary>
            /// Oracle projections, identical in shape to the SQL ones but applied to the Oracle
            /// view.
            /// </summary>
            public class Filter_OraInputsServer: Filter {
                public virtual object filter(object o) {
                    object result = ((DBDataSourceInputs)o).getServer();
                    return result;
                }
            }

            public class Filter_OraInputsDb: Filter {
                public virtual object filter(object o) {
                    object result = ((DBDataSourceInputs)o).getDb();
                    return result;
                }
            }

            public class Filter_OraInputsUser: Filter {
                public virtual object filter(object o) {
                    object result = ((DBDataSourceInputs)o).getUser();
                    return result;
                }
            }

            public class Filter_OraInputsPassword: Filter {
                public virtual object filter(object o) {
                    object result = ((DBDataSourceInputs)o).getPassword();
                    return result;
                }
            }

            /// <summary>
            /// In OLE DB mode this field holds the provider, which createServerResult passes to
            /// mkOleDb as its first argument.
            /// </summary>
            public class ArgProc_OraInputsServer: ArgProc {
                private readonly SecondStep step;

                public ArgProc_OraInputsServer(SecondStep step) {
                    this.step = step;
                }

                public virtual void run(object o) {
                    DBDataSourceInputs inputs = (DBDataSourceInputs)step.wizard.oraInputsSM.get();
                    inputs = inputs.setServer((StringInput)o);
                    step.wizard.oraInputsSM.set(inputs);
                }
            }

            /// <summary>
            /// Holds the database for thin and the data source for OLE DB.
            /// </summary>
            public class ArgProc_OraInputsDb: ArgProc {
                private readonly SecondStep step;

                public ArgProc_OraInputsDb(SecondStep step) {
                    this.step = step;
                }

                public virtual void run(object o) {
                    DBDataSourceInputs inputs = (DBDataSourceInputs)step.wizard.oraInputsSM.get();
                    inputs = inputs.setDb((StringInput)o);
                    step.wizard.oraInputsSM.set(inputs);
                }
            }

            /// <summary>
            /// The user is stored outside the descriptor for both flavours, so this setter has the
            /// same meaning in either mode.
            /// </summary>
            public class ArgProc_OraInputsUser: ArgProc {
                private readonly SecondStep step;

                public ArgProc_OraInputsUser(SecondStep step) {
                    this.step = step;
                }

                public virtual void run(object o) {
                    DBDataSourceInputs inputs = (DBDataSourceInputs)step.wizard.oraInputsSM.get();
                    inputs = inputs.setUser((StringInput)o);
                    step.wizard.oraInputsSM.set(inputs);
                }
            }

            public class ArgProc_OraInputsPassword: ArgProc {
                private readonly SecondStep step;

                public ArgProc_OraInputsPassword(SecondStep step) {
                    this.step = step;
                }

                public virtual void run(object o) {
                    DBDataSourceInputs inputs = (DBDataSourceInputs)step.wizard.oraInputsSM.get();
                    inputs = inputs.setPassword((StringInput)o);
                    step.wizard.oraInputsSM.set(inputs);
                }
            }

            /// <summary>
            /// Fills the Oracle fields from a thin history entry. The descriptor is passed through
            /// Err.errN after tryAsThinValue before its address and database are read.
            /// </summary>
            public class Unfiller_JdbcThin: ArgProc {
                private readonly ArgProc dbSetter;
                private readonly ArgProc serverSetter;
                private readonly ArgProc passSetter;
                private readonly ArgProc userSetter;

                public Unfiller_JdbcThin(ArgProc dbSetter, ArgProc serverSetter, ArgProc passSetter, ArgProc userSetter) {
                    this.dbSetter = dbSetter;
                    this.serverSetter = serverSetter;
                    this.passSetter = passSetter;
                    this.userSetter = userSetter;
                }

                public virtual void run(object arg) {
                    DatabaseServerOption option = (DatabaseServerOption)arg;
                    OracleDatabaseServer server = ConfigHelper.tryAsOraThinValue(option);

                    if( server != null ) {
                        OracleJdbcThinDatabaseServerDescriptor descriptor =
                            ConfigHelper.tryAsThinValue(server.getDescriptor());
                        Err.errN(descriptor);

                        serverSetter.run(StringInput.createValid(descriptor.getAddress()));
                        dbSetter.run(StringInput.createValid(descriptor.getDatabase()));
                        userSetter.run(StringInput.createValid(server.getUser()));
                        // As with SQL Server, the history fills address, database and user but
                        // always blanks the password.
                        passSetter.run(StringInput.createValid(""));
                    }
                }
            }

            /// <summary>
            /// OLE DB counterpart of Unfiller_JdbcThin. It maps provider to the server field and
            /// data source to the db field, the order getDefaultOraInputs and the constructor also
            /// use.
            /// </summary>
            public class Unfiller_DotnetOleDb: ArgProc {
                private readonly ArgProc dbSetter;
                private readonly ArgProc serverSetter;
                private readonly ArgProc passSetter;
                private readonly ArgProc userSetter;

                public Unfiller_DotnetOleDb(ArgProc dbSetter, ArgProc serverSetter, ArgProc passSetter, ArgProc userSetter) {
                    this.dbSetter = dbSetter;
                    this.serverSetter = serverSetter;
                    this.passSetter = passSetter;
                    this.userSetter = userSetter;
                }

                public virtual void run(object arg) {
                    DatabaseServerOption option = (DatabaseServerOption)arg;
                    // Picks the Oracle option with the thin-flavoured accessor, then reads the
                    // descriptor as OLE DB; Err.errN rejects a history entry whose descriptor is
                    // not OLE DB.
                    OracleDatabaseServer server = ConfigHelper.tryAsOraThinValue(option);

                    if( server != null ) {
                        OracleDotnetOleDbDatabaseServerDescriptor descriptor =
                            ConfigHelper.tryAsOleDBValue(server.getDescriptor());
                        Err.errN(descriptor);

                        serverSetter.run(StringInput.createValid(descriptor.getProvider()));
                        dbSetter.run(StringInput.createValid(descriptor.getDatasource()));
                        userSetter.run(StringInput.createValid(server.getUser()));
                        // Password is cleared here too; only provider, data source and user come
                        // from the history entry.
                        passSetter.run(StringInput.createValid(""));
                    }
                }
            }

            /// <summary>
            /// Projects the XML path input out of the XML record.
            /// </summary>
            public class Filter_XmlInputsXml: Filter {
                public virtual object filter(object o) {
                    object result = ((XMLDataSourceInputs)o).getXml();
                    return result;
                }
            }

            /// <summary>
            /// The same setter is used by the typed field, its browse button and the XML unfiller.
            /// </summary>
            public class ArgProc_XmlInputsXml: ArgProc {
                private readonly SecondStep step;

                public ArgProc_XmlInputsXml(SecondStep step) {
                    this.step = step;
                }

                public virtual void run(object o) {
                    XMLDataSourceInputs inputs = (XMLDataSourceInputs)step.wizard.xmlInputsSM.get();
                    inputs = inputs.setXml((StringInput)o);
                    step.wizard.xmlInputsSM.set(inputs);
                }
            }

            /// <summary>
            /// Projects the XSD path input. Its setter below serves the XSD field, its browse
            /// button and the unfiller.
            /// </summary>
            public class Filter_XmlInputsXsd: Filter {
                public virtual object filter(object o) {
                    object result = ((XMLDataSourceInputs)o).getXsd();
                    return result;
                }
            }

            public class ArgProc_XmlInputsXsd: ArgProc {
                private readonly SecondStep step;

                public ArgProc_XmlInputsXsd(SecondStep step) {
                    this.step = step;
                }

                public virtual void run(object o) {
                    XMLDataSourceInputs inputs = (XMLDataSourceInputs)step.wizard.xmlInputsSM.get();
                    inputs = inputs.setXsd((StringInput)o);
                    step.wizard.xmlInputsSM.set(inputs);
                }
            }

            /// <summary>
            /// Writes both XML fields from one history entry through the setters given at
            /// construction.
            /// </summary>
            public class Unfiller_XML: ArgProc {
                private readonly ArgProc xmlSetter;
                private readonly ArgProc xsdSetter;

                public Unfiller_XML(ArgProc xmlSetter, ArgProc xsdSetter) {
                    this.xmlSetter = xmlSetter;
                    this.xsdSetter = xsdSetter;
                }

                public virtual void run(object arg) {
                    DatabaseServerOption option = (DatabaseServerOption)arg;
                    XMLFile xmlFile = ConfigHelper.tryAsXMLValue(option);

                    // The URI fills the XML field and the XSD path the schema field; nothing is
                    // written if the entry is not XML.
                    if( xmlFile != null ) {
                        xmlSetter.run(StringInput.createValid(xmlFile.getUri()));
                        xsdSetter.run(StringInput.createValid(xmlFile.getXsd()));
                    }
                }
            }

            /// <summary>
            /// Both inputs are checked before use; os[0] is the changes-enabled flag and os[1] the
            /// engine's validity.
            /// </summary>
            public class MultiFilter_ChangesEnabledAndValidToOkEnabled: MultiFilter {
                private SecondStep step;

                public MultiFilter_ChangesEnabledAndValidToOkEnabled(SecondStep step) {
                    this.step = step;
                }

                public virtual object filter(object[] os) {
                    java.lang.Boolean changesEnabled = (java.lang.Boolean)os[0];
                    Err.errN(changesEnabled);
                    java.lang.Boolean valid = (java.lang.Boolean)os[1];
                    Err.errN(valid);

                    object result;
                    // When changes are disabled OK stays off whatever the field validity;
                    // otherwise it follows the validity of all fields.
                    if ( !changesEnabled.booleanValue() ) {
                        result = java.lang.Boolean.FALSE;
                    }
                    else {
                        result = valid;
                    }

                    return result;
                }
            }

            /// <summary>
            /// Keeps the setter and xml flag chosen when the button was built, so each browse
            /// button writes only its own field.
            /// </summary>
            public class Action_ShowFileDialog: Proc {
                private readonly SecondStep step;
                private readonly ArgProc setter;
                private readonly bool xml;

                public Action_ShowFileDialog(SecondStep step, ArgProc setter, bool xml) {
                    this.step = step;
                    this.setter = setter;
                    this.xml = xml;
                }

                public virtual void run() {
                    step.doShowFileDialog(setter, xml);
                }
            }

            /// <summary>
            /// Holds the pattern fixed when the step was built and the unfiller for that form.
            /// </summary>
            public class Action_ShowHistoryDialog: Proc {
                private readonly SecondStep step;
                private readonly ArgProc setter;
                private readonly DatabaseServerOption pattern;

                public Action_ShowHistoryDialog(SecondStep step, ArgProc setter, DatabaseServerOption pattern) {
                    this.step = step;
                    this.setter = setter;
                    this.pattern = pattern;
                }

                public virtual void run() {
                    step.doShowHistoryDialog(setter, pattern);
                }
            }
        }

        /// <summary>
        /// Wizard size in dialog units: 640 wide and 220 high.
        /// </summary>
        private static readonly Dim DIALOG_DIM =
            Dim.create(640, 220);

        /// <summary>
        /// Image id passed to Image.create for the history button.
        /// </summary>
        private const int HISTORY_ICON = 82;

        /// <summary>
        /// The none option that getDefValue returns when a kind has no history entries.
        /// </summary>
        private static readonly DatabaseServerOption DEFAULT_PATTERN = DatabaseServerOption.createNone();

        /// <summary>
        /// Shared by both steps and the history browser for building components.
        /// </summary>
        private readonly CompsFactory cFactory;
        private readonly Dictionary dictionary;
        private readonly ParentComp pc;

        /// <summary>
        /// Read once, in the constructor, through getActualServer.
        /// </summary>
        private readonly Model documentM;
        /// <summary>
        /// Fixed for the wizard's life. It picks the Oracle flavour for defaults, history lookup,
        /// the history button and the built descriptor.
        /// </summary>
        private readonly bool isOracleDotnet;
        /// <summary>
        /// Holds the selected DataSourceKind. The constructor and the radio group write it; both
        /// steps and createServerResult read it.
        /// </summary>
        private readonly SimpleModel choice;

        /// <summary>
        /// Per-kind input records shared by every step instance. They outlive the steps, so values
        /// typed before going back are still there.
        /// </summary>
        private readonly SimpleModel sqlInputsSM;
        private readonly SimpleModel oraInputsSM;

        /// <summary>
        /// XML counterpart of the two database records, read by createServerResult when XML is
        /// chosen.
        /// </summary>
        private readonly SimpleModel xmlInputsSM;

        /// <summary>
        /// Expected to hold a FullConfig. It is read by every history lookup and filter and passed
        /// to the history browser.
        /// </summary>
        private readonly Model configM;

        private readonly AppCmd.MMIntf appMM;

        /// <summary>
        /// Boolean model that enables the radio buttons, fields, browse buttons and OK.
        /// </summary>
        private readonly Model changesEnabledM;

        /// <summary>
        /// Starts empty and is updated only by a successful browse.
        /// </summary>
        private readonly SimpleModel xmlSearchPathSM = new SimpleModel("");

        /// <summary>
        /// Defaults used when the history has no matching entry.
        /// </summary>
        private const String DEF_SQL_ADDRESS = "localhost\\EXAMPLE_SQL";
        private const String DEF_SQL_DATABASE = "EXAMPLE_DEMO";
        private const String DEF_SQL_USER = "sa";
        private const String DEF_SQL_PASS = "";

        /// <summary>
        /// File defaults for the XML and XSD fields.
        /// </summary>
        private const String DEF_URI = "ds.xml";
        private const String DEF_XSD = "ds.xsd";

        /// <summary>
        /// JDBC thin defaults, used when isOracleDotnet is false.
        /// </summary>
        private const String DEF_ORA_ADDRESS = "localhost:1521";
        private const String DEF_ORA_DATABASE = "msdb.rd";

        /// <summary>
        /// OLE DB defaults, used when isOracleDotnet is true.
        /// </summary>
        private const String DEF_ORA_PROVIDER = "MSDAORA";
        private const String DEF_ORA_DATASOURCE = "msdb";

        /// <summary>
        /// Oracle defaults for user and password; history can replace the user and blank the
        /// password.
        /// </summary>
        private const String DEF_ORA_USER = "scott";
        private const String DEF_ORA_PASS = "tiger";
    }
}
