/*
 * Starts the application from its command-line arguments. It validates them, starts logging,
 * builds a frame over a title model, picks a data source, and assembles the main AppComp around
 * these. It then applies config and language, gives the frame its menu and content, moves focus,
 * and finally opens any files named in the arguments. Closing the frame goes to the component's
 * closing procedure, or straight to exit if no component exists. ExitingProc tears down the frame,
 * help, listeners check and data source before calling exit.
 */
using System;
using elmevio.ui.compLib.@base;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.intf.converter.xls;
using elmevio.ui.appLogic.appargs.types;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.lang;
using ocean.models;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.appLogic.fmtr;
using ocean.common;
using elmevio.ui.framework;
using elmevio.odl_xml.xml;
using elmevio.odl_sql.sql.connection;
using elmevio.odl.intf;
using elmevio.odl.intf.types.server;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace elmevio.ui.appLogic.main
{
    /// <summary>
    /// Holds the frame, title model, main component and exit procedure for the application's
    /// lifetime; the inner procedure classes reach back into these fields when they run.
    /// </summary>
    public class AppMain
    {
        /// <summary>
        /// Steps run in a fixed sequence. The frame is created before AppComp because the component
        /// is parented on the frame's parent component. Documents are opened only after config,
        /// language, menu, content and focus are in place.
        /// </summary>
        public AppMain(
            String[] args,
            CompsFactory cFactory,
            ChartFactory chartFactory,
            ImageFactory iFactory,
            ElmevioCompsFactory gFactory,
            ImageSet imageSet,
            FontsMetrics fms,
            elmevio.logic.intf.Clipboard clip,
            Proc exit,
            String version,
            SQLDriver sqlDriver,
            XMLReader xmlReader,
            OracleSQLDriverIntf oraDriver,
            MailSender mailSender,
            XlsSheetRendererIntf xlsRenderer,
            FileOperationsHandler fileOperationsHandler,
            HelpFunc help,
            SystemPathsRetrieverIntf sysPathsRetr,
            RegistrationHandler registrationHandler)
        {
            // Stored as a field so that closing and ExitingProc can call it later; checkArgs is
            // passed the parameter directly.
            this.exit = exit;
            helpFunc = help;

            checkArgs(args, exit);

            var argsValues = ArgsHelper.getArgValue(args);

            // Only the SQL logging flag comes from the arguments; every other flag is passed as a
            // constant.
            elmevio.log.fact.ElmevioLogFact.initLog(elmevio.log.types.LogConfig.create(
                        argsValues.getLogSql(), false, false, true, false, false, false));

            ArgsDirs ttfsArg = ArgsHelper.getTtfsFromArgs(args);

            // Starts empty; TitleChangeProc, handed to AppComp below, is what sets it later, and
            // the frame is built on its model.
            titleSM = new SimpleModel("");

            // MyFrameMM receives this AppMain twice; its closing callback calls back into closing
            // here.
            frameH = cFactory.createFrame(new MyFrameMM(this, this), titleSM.getModel());

            bool repositoryStatus = ArgsHelper.getRepositoryStatus(args);

            var dataSource = getDataSource(args, sqlDriver, xmlReader, oraDriver);

            // AppComp gets the title-change and exiting procedures, so it can change the title and
            // end the application through this object. tryConvert passes null when no font
            // directories were given.
            appComp = new AppComp(
                frameH.getParentComp(),
                cFactory,
                chartFactory,
                iFactory,
                gFactory,
                fms,
                clip,
                doAppTitleChangeProc(),
                createExitingProc(dataSource),
                dataSource,
                version,
                imageSet,
                help,
                oraDriver.getIsOracleDotnet(),
                mailSender,
                xlsRenderer,
                fileOperationsHandler,
                repositoryStatus,
                argsValues.getUserMode(),
                tryConvert(ttfsArg),
                sysPathsRetr,
                registrationHandler
            );

            // The arguments are parsed again inside, rather than reusing argsValues.
            applyConfigAndLang(args, appComp, sysPathsRetr);
            frameH.setMenuM(appComp.getMenuM());
            frameH.setContent(appComp.getComp());

            appComp.getFocusTransfer().run();

            // The last step, so files open into a component that already has its config, language
            // and frame content.
            invokeOtherArgs(args, appComp);
        }

        /// <summary>
        /// An explicit name is returned only if it matches a known language; if it does not, null
        /// is returned without consulting the locale. With no name, the locale's three-letter code
        /// is tried, then its first two letters. For example, a locale code "deu" that is not
        /// listed is retried as "de".
        /// </summary>
        private static String tryGetLang(String langOrNull)
        {
            var langs = Lang.getLangs();

            if(langOrNull != null) {
                if(AppMain.containLang(langOrNull, langs)) {
                    return langOrNull;
                }
            } else {
                var lang = tryGetCurrentLang();

                if(lang != null) {
                    if(AppMain.containLang(lang, langs)) {
                        return lang;
                    }

                    if(StringImpl.length(lang) > 2) {
                        lang = StringImpl.substring(lang, 0, 2);

                        if(AppMain.containLang(lang, langs)) {
                            return lang;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns null when the default locale has no three-letter language code, which
        /// getISO3Language signals with MissingResourceException.
        /// </summary>
        private static String tryGetCurrentLang()
        {
            java.util.Locale locale = java.util.Locale.getDefault();

            Err.errN(locale);

            try {
                return locale.getISO3Language();
            } catch(java.util.MissingResourceException) {
                return null;
            }
        }

        /// <summary>
        /// Linear exact match against each language's name; an empty array yields false.
        /// </summary>
        private static bool containLang(String lang, Lang[] langs)
        {
            for(int j = 0; j < langs.Length; j++) {
                var l = langs[j];

                Err.errN(l);

                if(StringImpl.equals(l.getName(), lang)) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Without a database argument the default data source is used. With one, an SQL data
        /// source is created and its server is swapped for one naming that database. getSQLServer
        /// throws if that server is not SQL.
        /// </summary>
        private static ODDLDataSource getDataSource(String[] args, SQLDriver sqlDriver, XMLReader xmlReader, OracleSQLDriverIntf oraDriver)
        {
            var dbNameOrNull = ArgsHelper.tryGetDbNameFromArgs(args);

            ODDLDataSource dataSource;

            if(dbNameOrNull == null) {
                dataSource = UniversalDataSource.createDefaultDataSource(sqlDriver, xmlReader, oraDriver, null);
            } else {
                dataSource = UniversalDataSource.createSqlDataSource(sqlDriver, xmlReader, oraDriver, null);
                var server = getSQLServer(dataSource.getServer());
                // The server returned by setDatabase is what gets wrapped again and set back on
                // the data source.
                server = server = server.setDatabase(dbNameOrNull);
                dataSource.setServer(Server.createSql(server));
            }

            return dataSource;
        }

        /// <summary>
        /// Null entries are ignored. Options that take a value make the loop skip it. For example,
        /// with "-d" followed by "sales", index 0 is seen as a database option, i moves past index
        /// 1, and "sales" is never classified.
        /// </summary>
        private static void checkArgs(String[] args, Proc exit)
        {
            for(int i = 0; i < args.Length; i++) {
                var arg = args[i];

                if(arg != null) {
                    if(checkArgAndSkipNext(arg, exit)) {
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Database, language and font-directory options return true so their value is skipped.
        /// File types and plain flags return false. An unknown type prints usage and runs exit. Any
        /// type outside these groups throws.
        /// </summary>
        private static bool checkArgAndSkipNext(String arg, Proc exit)
        {
            bool skipNext = false;

            var curArgType = ArgsHelper.getArgsType(arg);

            if(curArgType.isDb()) {
                skipNext = true;
            } else if(curArgType.isLang()) {
                skipNext = true;
            } else if(curArgType.isTtfs()) {
                skipNext = true;
            } else if(curArgType.isUnknown()) {
                getHelperAndExit(exit);
            } else if(curArgType.isGrs() || curArgType.isUfn() || curArgType.isRepository() || curArgType.isUserMode() || curArgType.isLogSql() || curArgType.isConfig() || curArgType.isQuietMode() || curArgType.isConfReadOnly()) {
                // nothing
            } else {
                throw Err.err();
            }

            return skipNext;
        }

        private static void getHelperAndExit(Proc exit)
        {
            // Reports the usage text before running the exit procedure.
            Err.info("Unknown FileType.");
            Err.info("ReportEditor [fileName.grs] [fileName.ufn] [fileName.rep] [fileName.conf] [-logSql] [-r] [-u] [-d] [dbName] [-l] [lang] [-ttfs] [dirs] [-q] [-confReadOnly]");
            exit.run();
        }

        /// <summary>
        /// In user mode no config is loaded at all; otherwise the config info is built from the
        /// arguments together with the default path. The language is set only when at least one
        /// argument exists. With no language argument, the locale is tried, and setLang may still
        /// receive null.
        /// </summary>
        private static void applyConfigAndLang(String[] args, AppComp appComp, SystemPathsRetrieverIntf sysPathsRetr)
        {
            var argsValues = ArgsHelper.getArgValue(args);
            if(!argsValues.getUserMode()) {
                var configInfo = ArgsHelper.getConfigInfoFromArgs(args, getDefConfigPath(sysPathsRetr));
                appComp.initConfig(configInfo);
            }

            if(args.Length > 0) {
                var lang = tryGetLang(ArgsHelper.tryGetLangNameFromArgs(args));
                appComp.setLang(lang);
            }
        }

        /// <summary>
        /// Each file-name argument replaces the slot for its type, so a later file of the same type
        /// overrides an earlier one. The resolved path is used when FileHelper finds one, else the
        /// raw argument. openDocuments runs even with no arguments, receiving the empty request.
        /// </summary>
        private static void invokeOtherArgs(String[] args, AppComp appComp)
        {
            var openDoc = ArgsOpenDoc.create(ArgsOpenUfn.createNone(), ArgsOpenGrs.createEmpty(), null);

            if(args.Length > 0) {
                for(int i = 0; i < args.Length; i++) {
                    var arg = args[i];

                    Err.errN(arg);

                    if(ArgsHelper.isFileName(arg)) {
                        var cmdArgsType = ArgsHelper.getArgsType(arg);
                        var filePathOrNull = FileHelper.tryGetFilePath(arg);
                        String newFilePath = filePathOrNull != null ? filePathOrNull : arg;

                        openDoc = openDocument(openDoc, cmdArgsType, newFilePath);
                    }
                }
            }

            appComp.openDocuments(openDoc);
        }

        /// <summary>
        /// Returns the updated request from the setter. Option and flag types leave it unchanged,
        /// and any type not listed throws.
        /// </summary>
        private static ArgsOpenDoc openDocument(ArgsOpenDoc openDoc, ArgsType type, String newFilePath)
        {
            if(type.isGrs()) {
                return openDoc.setGrs(ArgsOpenGrs.createFile(newFilePath));
            } else if(type.isUfn()) {
                return openDoc.setUfn(ArgsOpenUfn.createFile(newFilePath));
            } else if(type.isRepository()) {
                return openDoc.setRepositoryFile(newFilePath);
            } else if(type.isDb() || type.isUnknown() || type.isLang() || type.isUserMode() || type.isLogSql() || type.isTtfs() || type.isConfig() || type.isQuietMode() || type.isConfReadOnly()) {
                return openDoc;
            } else {
                throw Err.err();
            }
        }




        public virtual FrameHandle getFrameH()
        {
            return frameH;
        }

        /// <summary>
        /// Created inside the constructor, but ExitingProc only reads frameH and helpFunc when run,
        /// by which time they are assigned.
        /// </summary>
        private Proc createExitingProc(ODDLDataSource dataSource)
        {
            Proc p = new ExitingProc(this, dataSource);

            return p;
        }

        /// <summary>
        /// appComp is never assigned null, so the null branch covers a frame close arriving before
        /// the constructor has set it; exit then runs without the component's closing procedure.
        /// </summary>
        private void closing()
        {
            if(appComp != null) {
                appComp.closingProc().run();
            } else {
                exit.run();
            }
        }

        private ArgProc doAppTitleChangeProc()
        {
            ArgProc p = new TitleChangeProc(this);

            return p;
        }

        /// <summary>
        /// Assigned after the frame is created, so frame callbacks fired earlier see it unset.
        /// </summary>
        private readonly AppComp appComp;

        private readonly FrameHandle frameH;

        private readonly Proc exit;

        private readonly SimpleModel titleSM;

        private readonly HelpFunc helpFunc;

        /// <summary>
        /// Frame callback object; closing forwards to AppMain.closing.
        /// </summary>
        [JavaInterfaces("1;elmevio/ui/compLib/base/FrameMM;")]
        [JavaFlags(34)]
        [InnerAttribute()]
        private class MyFrameMM : FrameMM
        {
            public MyFrameMM(AppMain a, AppMain parent)
            {
                this.outer = a;
                ObjectImpl.getClass(a);
                this.parent = parent;
            }

            public virtual void closing()
            {
                parent.closing();
            }

            private readonly AppMain parent;

            private AppMain outer;
        }
        /// <summary>
        /// Ends the application in a fixed order. The frame and help are disposed first, and a
        /// one-second pause follows only if listeners are still registered. Leftovers are only
        /// reported and do not stop the shutdown. The data source is then closed, the close is
        /// logged, and exit runs last.
        /// </summary>
        [JavaInterfaces("1;ocean/common/Proc;")]
        [JavaFlags(32)]
        [InnerAttribute()]
        public class ExitingProc : Proc
        {
            public ExitingProc(AppMain a, ODDLDataSource dataSource)
            {
                this.owner = a;
                ObjectImpl.getClass(a);
                this.dataSource = dataSource;
            }

            public virtual void run()
            {
                owner.frameH.dispose();
                owner.helpFunc.dispose();
                if(ListenerList.getListenerCount() > 0) {
                    try {
                        // An interrupted sleep is ignored and the listener recheck happens anyway.
                        java.lang.Thread.sleep(1000);
                    } catch(java.lang.InterruptedException) {
                    }

                    if(ListenerList.getListenerCount() > 0) {
                        Err.info("Some listeners surely wasn't disposed.");
                    }
                }

                dataSource.close();
                elmevio.log.fact.ElmevioLogFact.getInstance().log(elmevio.log.types.InfoMsgType.createAppInfo(), "Application closed");
                owner.exit.run();
            }

            [JavaFlags(16)]
            public readonly ODDLDataSource dataSource;

            private AppMain owner;
        }

        /// <summary>
        /// Receives new title text from AppComp and stores it in the title model the frame was
        /// built on.
        /// </summary>
        [JavaInterfaces("1;ocean/common/ArgProc;")]
        [JavaFlags(32)]
        [InnerAttribute()]
        public class TitleChangeProc : ArgProc
        {
            public TitleChangeProc(AppMain a)
            {
                this.owner = a;
                ObjectImpl.getClass(a);
            }

            public virtual void run(Object param)
            {
                // The parameter must be a String or null; any other type makes the cast throw.
                owner.titleSM.set((String)param);
            }

            private AppMain owner;
        }

        /// <summary>
        /// Only an SQL server is accepted. XML, Oracle, external and none kinds throw with a
        /// message, and any unrecognized kind throws through errM.
        /// </summary>
        private static SQLServer getSQLServer(Server server)
        {
            if(server.isSql()) {
                return server.asSql();
            } else if(server.isXml()) {
                throw Err.err("XMLServer not implemented here yet");
            } else if(server.isOracle() || server.isExternalOracle()) {
                throw Err.err("OracleServer not implemented here (?)");
            } else if(server.isExternalXml()) {
                throw Err.err("External Xml not implemented here (?)");
            } else if(server.isExternalResultSets()) {
                throw Err.err("ExternalResultSets not implemented here (?)");
            } else if(server.isNone()) {
                throw Err.err("SqlServer required");
            } else {
                throw Err.errM(server);
            }
        }

        /// <summary>
        /// An empty list yields null instead of an empty array; otherwise entries are copied in
        /// order, so two directories give a two-element array.
        /// </summary>
        private static String[] tryConvert(ArgsDirs arr)
        {
            if(arr.size() == 0) {
                return null;
            } else {
                var ret = new String[arr.size()];

                for(int i = 0; i < arr.size(); i++) {
                    ret[i] = arr.get(i);
                }

                return ret;
            }
        }

        /// <summary>
        /// Puts the fixed config file name in the user data directory, joined with the
        /// file.separator system property; updatePath keeps the name relative when the directory is
        /// null or empty.
        /// </summary>
        private static String getDefConfigPath(SystemPathsRetrieverIntf sysPathsRetr)
        {
            String pathStr = "ElmeVio.conf";
            String userDataDir = sysPathsRetr.getUserDataDir();
            String sep = java.lang.System.getProperty("file.separator");

            pathStr = updatePath(userDataDir, pathStr, sep);

            var configPath = pathStr;

            return configPath;
        }

        /// <summary>
        /// A null or empty directory leaves the path relative. Otherwise the directory and path are
        /// joined with the platform separator, falling back to a backslash. For example "C:\Data"
        /// with "ElmeVio.conf" gives "C:\Data\ElmeVio.conf".
        /// </summary>
        private static String updatePath(String dirOrNull, String path, String sepOrNull)
        {
            if(dirOrNull == null) {
                return path;
            } else {
                if(StringImpl.length(dirOrNull) == 0) {
                    return path;
                } else {
                    return dirOrNull + (sepOrNull != null ? sepOrNull : "\\") + path;
                }
            }
        }
    }
}
