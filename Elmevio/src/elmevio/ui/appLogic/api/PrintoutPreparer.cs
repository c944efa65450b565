using System;
using com.ms.vjsharp.cor;
using elmevio.convertschema;
using elmevio.logic.factory;
using elmevio.logic.intf;
using elmevio.logic.intf.appliers;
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
using elmevio.renderschema;
using elmevio.ui.appLogic.api.impl;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.intf.types;
using elmevio.ui.appLogic.models;
using elmevio.ui.appLogic.models.proxyintf;
using elmevio.ui.appLogic.mgrs.operations;
using elmevio.ui.appLogic.mgrs.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.lang;
using elmevio.ufn.intf.types;
using ocean.common;
using FileOperationsHandler = elmevio.ui.appLogic.intf.FileOperationsHandler;
using FSPath = elmevio.logic.intf.appliers.FSPath;

namespace elmevio.ui.appLogic.api
{
    /// <summary>
    /// Class used for preparing a report for printout.
    /// </summary>
    public class PrintoutPreparer
    {
        public PrintoutPreparer() { }

        /// <summary>
        /// Drives the printing state machine to completion: creates it, calls printStep until
        /// isPrintFinished reports true, then extracts the result. If printStep never reaches a
        /// finished state this loop does not end, so every step must make progress.
        /// </summary>
        [JavaFlags(0x1a)]
        private static PrintDoc computePrintDoc(LogicFunc logicFunc, ReportSchema rs, TreeData dataOrNull, Dictionary dict)
        {
            // The dictionary is converted to the simple form the logic layer expects; dataOrNull
            // may be null and is passed through unchanged.
            var printDocOnProgress = logicFunc.createPrinting(rs, dataOrNull, SimpleDataDictHelper.getSimpleDataDict(dict));
            while (!logicFunc.isPrintFinished(printDocOnProgress))
            {
                printDocOnProgress = logicFunc.printStep(printDocOnProgress);
            }
            return logicFunc.extractPrintDoc(printDocOnProgress);
        }

        /// <summary>
        /// The main method that transforms the GRS file format to PrintDoc.
        /// </summary>
        /// <param name="fileOpHandeler"> used as logic in GRS(without UFN) file parsing </param>
        /// <param name="fsPath"> GRS path </param>
        /// <param name="dataSource"> used as logic in report execution </param>
        /// <param name="fms">  </param>
        /// <param name="queryArgs"> parameters for query arguments. These parameters have the last priority, they act as complement and replace: if an query arg is in the passed parameters, it will be used, otherwise, if it can be found in the serialized (grs file) query args, then it will be used. Example: if the queryArgs parameter contains the same query arg with key='k1' and value='v1' while the serialized (grs file) query args contains the same query arg with key='k1' and another value='v2', then the query will use key='k1' and value='v1' </param>
        /// <param name="ufnOrNull"> ufn is Filter Fn that can be applied for report data. GenrupkaFrame in GSDK is not ready at the moment </param>
        /// <param name="dict"> used to calculate dates </param>
        public static PrintDoc prepare(FileOperationsHandler fileOpHandeler, FSPath fsPath,
                                       ODDLDataSource dataSource, FontMS fms,
                                       RSQueryArgs queryArgs, ElmevioUfn ufnOrNull, Dictionary dict)
        {
            // The FSPath from the appliers namespace is rebuilt as the compLib FSPath type by its
            // path string, because tryReadGrs takes the compLib type.
            var grs = fileOpHandeler.tryReadGrs(compLib.types.FSPath.create(fsPath.getPath()));
            // tryReadGrs returns null for an unreadable file; this overload reports it with a
            // message, while the other overloads only use Err.errN.
            if (grs == null) throw Err.err("incorrect grs file format");
            // Arguments are validated against the report's own parameters before any data is
            // fetched. The stored ODDL schema may be null here, since tryGetOddlSchema is passed
            // as is without falling back to the data source.
            var rsArgs = doValidateAndCorrectArgs(queryArgs, grs.getRpt().getEntityParams(),
                                                  grs.getRpt().getValueParams(), grs.tryGetOddlSchema());
            var appLogic = createReportAndLogicFunc(grs, fsPath, dataSource, fms, ufnOrNull, dict);
            // Data is fetched with the validated arguments merged over the ones stored in the GRS
            // file, so on a key clash the passed value wins.
            var rdlg = createReportDataAndLogicFunc(appLogic, rsArgs);
            return computePrintDoc(rdlg.logicFunc, rdlg.report, rdlg.dataOrNull, dict);
        }

        /// <summary>
        /// The main method that transforms the GRS file format to PrintDoc.
        /// </summary>
        /// <param name="fileOpHandeler"> used as logic in GRS(without UFN) file parsing </param>
        /// <param name="fsPath"> GRS path </param>
        /// <param name="dataSource"> used as logic in report execution </param>
        /// <param name="fms">  </param>
        /// <param name="queryArgs"> parameters for query arguments. These parameters have the last priority, they act as complement and replace: if an query arg is in the passed parameters, it will be used, otherwise, if it can be found in the serialized (grs file) query args, then it will be used. Example: if the queryArgs parameter contains the same query arg with key='k1' and value='v1' while the serialized (grs file) query args contains the same query arg with key='k1' and another value='v2', then the query will use key='k1' and value='v1' </param>
        /// <param name="parentComp"> its purpose is to provide its child components some context information </param>
        /// <param name="factory"> creates UI components shown in parameters prompting window </param>
        /// <param name="dictionary"> for localized names and phrases </param>
        /// <param name="ufnOrNull"> ufn is Filter Fn that can be applied for report data. GenrupkaFrame in GSDK is not ready at the moment </param>
        public static PrintDoc prepare(FileOperationsHandler fileOpHandeler, FSPath fsPath,
                                       ODDLDataSource dataSource, FontMS fms,
                                       RSQueryArgs queryArgs, ParentComp parentComp,
                                       CompsFactory factory, Dictionary dictionary, ElmevioUfn ufnOrNull)
        {
            var grs = fileOpHandeler.tryReadGrs(compLib.types.FSPath.create(fsPath.getPath()));
            Err.errN(grs);
            var appLogic = createReportAndLogicFunc(grs, fsPath, dataSource, fms, ufnOrNull, dictionary);
            // The user function names and privileges come from the app proxy after the GRS is
            // opened, so prompting has to run after createReportAndLogicFunc.
            var ufn = appLogic.getAppProxy().getLogic().getUfs().getNames();
            var privilegesOrNull = appLogic.getAppProxy().getLogic().getUfs().tryGetPrivileges();
            var tmpOddlSchema = grs.tryGetOddlSchema();
            // When the GRS carries no schema the data source must supply one; a null from either
            // source is an error.
            if (tmpOddlSchema == null)
            {
                tmpOddlSchema = dataSource.tryRetrieveODDL();
                Err.errN(tmpOddlSchema);
            }
            var oddl = tmpOddlSchema;
            var initRSArgs = grs.getArgs();

            // The prompting window starts from the stored GRS arguments and the passed ones, and
            // its result replaces queryArgs for validation.
            queryArgs = parametersPrompting(grs.getRpt(), dataSource, oddl,
                                            initRSArgs, queryArgs, dictionary, factory,
                                            parentComp, ufn, privilegesOrNull);
            // Validation still receives the GRS schema, which may be null, not the oddl resolved
            // above for prompting.
            var rsArgs = doValidateAndCorrectArgs(queryArgs, grs.getRpt().getEntityParams(),
                                                  grs.getRpt().getValueParams(), grs.tryGetOddlSchema());
            var rdlg = createReportDataAndLogicFunc(appLogic, rsArgs);
            return computePrintDoc(rdlg.logicFunc, rdlg.report, rdlg.dataOrNull, dictionary);
        }


        /// <summary>
        /// The main method that transforms the GRS file format to PrintDoc.
        /// </summary>
        /// <param name="grs"> report representation. For example, it can contain new report (if any report editor is used) or report read from local file or any other place </param>
        /// <param name="fsPath"> GRS path is used as id for the report. </param>
        /// <param name="dataSource"> used as logics in report execution </param>
        /// <param name="fms">  </param>
        /// <param name="queryArgs"> query parameters which will be applied for the report definition </param>
        /// <param name="ufnOrNull"> ufn is Filter Fn that can be applied for report data. GenrupkaFrame in GSDK is not supported by now </param>
        /// <param name="dict"> used to calculate dates </param>
        public static PrintDoc prepare(ElmevioGrs grs, FSPath fsPath,
                                       ODDLDataSource dataSource, FontMS fms,
                                       RSQueryArgs queryArgs, ElmevioUfn ufnOrNull, Dictionary dict)
        {
            // This overload neither validates nor prompts: queryArgs go straight to merging and
            // fetching.
            var appLogic = createReportAndLogicFunc(grs, fsPath, dataSource, fms, ufnOrNull, dict);
            var rdlg = createReportDataAndLogicFunc(appLogic, queryArgs);
            return computePrintDoc(rdlg.logicFunc, rdlg.report, rdlg.dataOrNull, dict);
        }


        /// <summary>
        /// The main method that transforms the GRS file format to PrintDoc.
        /// </summary>
        /// <param name="grs"> report representation. For example, it can contain new report (if any report editor is used) or report read from local file or any other place </param>
        /// <param name="fsPath"> GRS path is used as id for the report. </param>
        /// <param name="dataSource"> used as logics in report execution </param>
        /// <param name="fms">  </param>
        /// <param name="queryArgs"> parameters for query arguments. These parameters have the last priority, they act as complement and replace: if an query arg is in the passed parameters, it will be used, otherwise, if it can be found in the serialized (grs file) query args, then it will be used. Example: if the queryArgs parameter contains the same query arg with key='k1' and value='v1' while the serialized (grs file) query args contains the same query arg with key='k1' and another value='v2', then the query will use key='k1' and value='v1' </param>
        /// <param name="parentComp"> its purpose is to provide its child components some context information </param>
        /// <param name="factory"> creates UI components shown in parameters prompting window </param>
        /// <param name="dictionary"> for localized names and phrases </param>
        /// <param name="ufnOrNull"> ufn is Filter Fn that can be applied for report data. GenrupkaFrame in GSDK is not supported by now </param>
        /// <param name="privilegesOrNull"> privileges defines read/write access rights defined for every entity and its property. null means that all data is accessible for reading and modifying </param>
        public static PrintDoc prepare(ElmevioGrs grs, FSPath fsPath,
                                       ODDLDataSource dataSource, FontMS fms,
                                       RSQueryArgs queryArgs, ParentComp parentComp,
                                       CompsFactory factory, Dictionary dictionary,
                                       ElmevioUfn ufnOrNull, SchemaPrivileges privilegesOrNull)
        {
            var appLogic = createReportAndLogicFunc(grs, fsPath, dataSource, fms, ufnOrNull, dictionary);
            // The privilegesOrNull argument of this overload is forwarded: the helper
            // prompting overload passes the privileges on.
            queryArgs = parametersPrompting(grs, appLogic, dataSource, queryArgs, dictionary,
                                            factory, parentComp, privilegesOrNull);
            var rsArgs = doValidateAndCorrectArgs(queryArgs, grs.getRpt().getEntityParams(),
                                                  grs.getRpt().getValueParams(), grs.tryGetOddlSchema());
            var rdlg = createReportDataAndLogicFunc(appLogic, rsArgs);
            return computePrintDoc(rdlg.logicFunc, rdlg.report, rdlg.dataOrNull, dictionary);
        }

        /// <summary>
        /// The main method that transforms the report represented in ReportAndLogicFunc object to PrintDoc.
        /// </summary>
        /// <param name="reportAndLogicFunc">  </param>
        /// <param name="queryArgs"> query parameters applied for report definition </param>
        /// <param name="dict"> used to calculate dates </param>
        public static PrintDoc prepare(ReportAndLogicFunc reportAndLogicFunc, RSQueryArgs queryArgs, Dictionary dict)
        {
            // No validation here; the caller's ReportAndLogicFunc supplies the stored arguments
            // that queryArgs are merged over.
            var rdlg = createReportDataAndLogicFunc(reportAndLogicFunc, queryArgs);
            return computePrintDoc(rdlg.logicFunc, rdlg.report, rdlg.dataOrNull, dict);
        }

        private static HTMLPage prepareHtml(FileOperationsHandler fileOpHandeler, FSPath fsPath,
                                            ODDLDataSource dataSource, FontMS fms,
                                            RSQueryArgs queryArgs, string imagesDir, bool xhtml, Dictionary dict)
        {
            // No user function is opened for HTML output, since null is passed for ufnOrNull.
            var appLogic = createReportAndLogicFunc(fileOpHandeler, fsPath, dataSource, fms, null, dict);
            var rsArgs = doValidateAndCorrectArgs(queryArgs, appLogic.getReport().getEntityParams(),
                                                  appLogic.getReport().getValueParams(), appLogic.getODDL());
            var rdlg = createReportDataAndLogicFunc(appLogic, rsArgs);
            return
                rdlg.logicFunc.convertToHtml(rdlg.report, rdlg.dataOrNull, imagesDir, xhtml,
                                             SimpleDataDictHelper.getSimpleDataDict(dict));
        }

        public static ReportAndLogicFunc createReportAndLogicFunc(FileOperationsHandler fileOpHandler,
                                                                   FSPath fsPath,
                                                                   ODDLDataSource dataSource,
                                                                   FontMS fms,
                                                                   ElmevioUfn ufnOrNull,
                                                                   Dictionary dict)
        {
            var grs = fileOpHandler.tryReadGrs(compLib.types.FSPath.create(fsPath.getPath()));
            Err.errN(grs);
            return createReportAndLogicFunc(grs, fsPath, dataSource, fms, ufnOrNull, dict);
        }

        /// <summary>
        /// Builds the app proxy, opens the GRS for printing and wraps the report, schema, logic
        /// function and stored arguments. The SQL server is created with all four settings empty,
        /// so data is expected to come only through dataSource.
        /// </summary>
        public static ReportAndLogicFunc createReportAndLogicFunc(ElmevioGrs grs,
                                                                  FSPath fsPath,
                                                                  ODDLDataSource dataSource,
                                                                  FontMS fms,
                                                                  ElmevioUfn ufnOrNull,
                                                                  Dictionary dict)
        {
            var server = Server.createSql(SQLServer.create("", "", "", ""));
            var appProxy = createAppProxy(server, fms, dataSource);
            var appCmd = appProxy.getMM();
            // The GRS must be opened before getERSchema is read below, because the logic function
            // is built from that schema.
            appCmd.openGrsForPrinting(grs, fsPath, SimpleDataDictHelper.getSimpleDataDict(dict));

            var tmpOddlSchema = grs.tryGetOddlSchema();
            if (tmpOddlSchema == null)
            {
                tmpOddlSchema = dataSource.tryRetrieveODDL();
                Err.errN(tmpOddlSchema);
            }
            var oddl = tmpOddlSchema;

            // A user function needs the resolved oddl, so it can only be opened after the schema
            // fallback.
            if (ufnOrNull != null)
            {
                appCmd.openUfnWithoutFSPath(ufnOrNull.getUfn(), oddl);
            }
            var erschema = appProxy.getERSchema();
            var logicFunc = createLogicFunc(erschema, fms);
            return new ReportAndLogicFunc(logicFunc, grs.getRpt(), oddl, appProxy, dataSource, grs.getArgs());
        }

        public static ConvertCell prepareConvertCell(FileOperationsHandler fileOpHandler, FSPath fsPath,
                                                     ODDLDataSource dataSource, FontMS fms,
                                                     RSQueryArgs queryArgs, Dictionary dict)
        {
            var grs = fileOpHandler.tryReadGrs(compLib.types.FSPath.create(fsPath.getPath()));
            Err.errN(grs);
            var appLogic = createReportAndLogicFunc(grs, fsPath, dataSource, fms, null, dict);
            return doPrepareConvertCell(appLogic, dataSource, fms, queryArgs, dict);
        }

        public static ConvertCell prepareConvertCell(FileOperationsHandler fileOpHandler, FSPath fsPath,
                                                     ODDLDataSource dataSource, FontMS fms,
                                                     RSQueryArgs queryArgs, ParentComp parentComp,
                                                     CompsFactory cFactory, Dictionary dict)
        {
            var grs = fileOpHandler.tryReadGrs(compLib.types.FSPath.create(fsPath.getPath()));
            Err.errN(grs);
            var appLogic = createReportAndLogicFunc(grs, fsPath, dataSource, fms, null, dict);
            queryArgs = parametersPrompting(grs, appLogic, dataSource, queryArgs, dict, cFactory,
                                            parentComp, null);
            return doPrepareConvertCell(appLogic, dataSource, fms, queryArgs, dict);
        }

        private static ConvertCell doPrepareConvertCell(ReportAndLogicFunc reportAndLogicFunc,
                                                        ODDLDataSource dataSource, FontMS fms,
                                                        RSQueryArgs queryArgs, Dictionary dict)
        {
            var rsArgs = doValidateAndCorrectArgs(queryArgs, reportAndLogicFunc.getReport().getEntityParams(),
                                                  reportAndLogicFunc.getReport().getValueParams(),
                                                  reportAndLogicFunc.getODDL());
            var rdlg = createReportDataAndLogicFunc(reportAndLogicFunc, rsArgs);
            var data = rdlg.dataOrNull;
            // Empty limits are applied to the data; when no data was fetched, null is passed on
            // instead of wrapping it.
            return rdlg.logicFunc.convertReportToConvertCell(rdlg.report,
                                                             data ==
                                                             null
                                                                 ? null
                                                                 : LimitedTreeData.create(data, TreeDataLimits.EMPTY), SimpleDataDictHelper.getSimpleDataDict(dict));
        }

        /// <summary>
        /// Result of one fetch: the logic function and report taken unchanged from
        /// ReportAndLogicFunc, plus data that may be null.
        /// </summary>
        private class ReportDataAndLogicFunc
        {
            [JavaFlags(0x12)]
            public readonly LogicFunc logicFunc;
            [JavaFlags(0x12)]
            public readonly ReportSchema report;
            [JavaFlags(0x12)]
            public readonly TreeData dataOrNull;

            public ReportDataAndLogicFunc(LogicFunc logicFunc, ReportSchema report, TreeData dataOrNull)
            {
                this.logicFunc = logicFunc;
                this.report = report;
                this.dataOrNull = dataOrNull;
            }
        }

        /// <summary>
        /// Reloads the data source first so each output uses current data. A failed reload goes to
        /// throwOrShow with true; if that only shows the error, fetching still goes on.
        /// </summary>
        private static ReportDataAndLogicFunc createReportDataAndLogicFunc(ReportAndLogicFunc reportAndLogicFunc, RSQueryArgs queryArgs)
        {
            bool reloadResult = reportAndLogicFunc.getDataSource().reloadData();
            if (!reloadResult)
            {
                new ErrorFuncImpl().throwOrShow(ElmevioError.createDatasourceReadError(), new java.lang.Exception(), true);
            }

            var data = tryFetchData(reportAndLogicFunc.getODDL(),
                                    reportAndLogicFunc.getDataSource(),
                                    reportAndLogicFunc.getAppProxy(),
                                    merge(reportAndLogicFunc.getQueryArgs(), queryArgs));
            return new ReportDataAndLogicFunc(reportAndLogicFunc.getLogicFunc(), reportAndLogicFunc.getReport(), data);
        }


        /// <summary>
        /// Puts arguments of additional query arguments to queryArgs
        /// </summary>
        private static RSQueryArgs merge(RSQueryArgs queryArgs, RSQueryArgs additionalQueryArgs)
        {
            // Later entries replace earlier ones by argument name, keeping their position; new
            // names are appended. Example: base [k1=v2, k2=x] merged with [k1=v1, k3=y] gives
            // [k1=v1, k2=x, k3=y]. RSQueryArgs is reassigned on each put and add, because those
            // calls return a new collection.
            var len = additionalQueryArgs.size();
            for (int i = 0; i < len; i++)
            {
                RSQueryArg arg = additionalQueryArgs.get(i);
                int idx = getIdx(queryArgs, arg);
                if (idx != -1)
                {
                    queryArgs = queryArgs.put(idx, arg);
                }
                else
                {
                    queryArgs = queryArgs.add(arg);
                }
            }
            return queryArgs;
        }

        /// <summary>
        /// Returns index of queryParams element with queryParam key
        /// </summary>
        private static int getIdx(RSQueryArgs queryArgs, RSQueryArg arg)
        {
            // Linear search by name; returns the first match or -1. A null name from getArgName
            // for an element of queryArgs would throw on Equals.
            var len = queryArgs.size();
            String name = RSQueryArgHelper.getArgName(arg);
            for (int j = 0; j < len; j++)
            {
                RSQueryArg aArg = queryArgs.get(j);
                String aName = RSQueryArgHelper.getArgName(aArg);
                if (aName.Equals(name)) return j;
            }
            return -1;
        }

        /// <summary>
        /// Only a logic option that wraps a report schema can fetch data; the none state and any
        /// other state raise an error. The schema is built with entities without a primary key
        /// derived from the ODDL mapping.
        /// </summary>
        private static TreeData tryFetchData(ODDLSchema oddl, ODDLDataSource dataSource, APIAppProxy appProxy,
                                             RSQueryArgs queryArgs)
        {
            var logic = appProxy.getLogic();
            var privilegesOrNull = logic.getUfs().tryGetPrivileges();

            var opt = logic.getLogicOption();
            if (opt.isNone()) throw Err.err();
            if (opt.isLogic())
            {
                var reportSchema = opt.asLogic().getRs();
                return
                    DataHelper.tryFetchData(
                                            AppODDLSchema.create(oddl, PrimaryKeyHelper.createEntsWithoutPK(oddl.getMapping())),
                                            dataSource, reportSchema, queryArgs, privilegesOrNull);
            }
            throw Err.err();
        }

        /// <summary>
        /// The logic function gets the ER schema with no user relations and no entities without
        /// primary key, plus a fresh geometry cache for the given fonts.
        /// </summary>
        private static LogicFunc createLogicFunc(ERSchema erschema, FontMS fms)
        {
            var resultLogicFunc =
                LogicFactory.createFunc(fms,
                                        UserdefERSchema.create(erschema, UserDefRels.EMPTY, EntsWithoutPK.EMPTY),
                                        LogicFactory.createSybeliaDocCache(fms));

            return resultLogicFunc;
        }

        private static APIAppProxy createAppProxy(Server server, FontMS fms, ODDLDataSource dataSource)
        {
            ErrorHandler errorHandler = new MyErrorHandler();
            var appProxy = new APIAppProxy(server, fms, errorHandler, dataSource);
            return appProxy;
        }

        /// <summary>
        /// Errors from the proxy go to Err.err and bug reports are ignored. Err.err is called
        /// without throw, so notify only raises if Err.err itself throws.
        /// </summary>
        private class MyErrorHandler : ErrorHandler
        {
            public virtual void notify(String error)
            {
                Err.err(error);
            }

            public virtual void notifyBugReport(java.lang.Exception exc)
            {
            }
        }

        /// <summary>
        /// Generates HTML representation of grs, writting it into outFile<p>
        /// </summary>
        /// <param name="fileOpHandler"> allows to read GRS file and register UFN file if needed </param>
        /// <param name="grsPath"> GRS path </param>
        /// <param name="dataSource"> ODDLDataSource for data fetch </param>
        /// <param name="fms"></param>
        /// <param name="queryArgs"> query argument values for query parameters </param>
        /// <param name="chartFactory"> creates ChartComp that are used for rendering chart images </param>
        /// <param name="outFile"> any HTML file path. It has nothing to do with grs file </param>
        /// <param name="xhtml"> set true to prepare html page with xhtml code </param>
        /// <param name="dict"> provides translation information. Dictionary can be only 'English' at the moment </param>
        public static void generateHtml(FileOperationsHandler fileOpHandler,
                                        FSPath grsPath, ODDLDataSource dataSource, FontMS fms,
                                        RSQueryArgs queryArgs, ChartFactory chartFactory,
                                        FSPath outFile, bool xhtml, Dictionary dict)
        {
            // The image directory is derived from the output file and is used both when building
            // the page and when saving it, so both see the same path.
            var imagesDir = HtmlUtil.getHtmlImageDir(outFile);
            var htmlPage = prepareHtml(fileOpHandler, grsPath, dataSource, fms, queryArgs, imagesDir, xhtml, dict);
            var result = HtmlUtil.generateHtml(htmlPage, chartFactory, outFile, imagesDir, fms);
            if (result.isOK()) return;
            // Save and directory failures are reported by their text; any other non-OK result goes
            // to Err.errM.
            if (result.isFileSaveError() || result.isDirCreateError() || result.isImageSaveError() ||
                result.isChartSaveError())
            {
                var errorMsg = result.ToString();
                Err.errN(errorMsg);
                throw Err.err(errorMsg);
            }
            throw Err.errM(result);
        }

        /// <summary>
        /// Parses HtmlData to create ElmevioGrs if possible.
        /// </summary>
        /// <param name="htmlData"> data that will be parsed </param>
        /// <param name="fms"> </param>
        public static ElmevioGrs tryGenerateGrsFromHtml(HtmlData htmlData, FontMS fms)
        {
            // HTML import needs no entities, so the logic function is built on an empty ER schema.
            // A null from tryImportHtml gives null here, not an error.
            var erschema = ERSchema.create(EntityDefs.EMPTY,
                                           RelationshipDefs.EMPTY,
                                           FunctionDefs.EMPTY);
            var logic = createLogicFunc(erschema, fms);
            var rs = logic.tryImportHtml(htmlData);
            if (rs != null)
            {
                return ElmevioGrs.create(rs, TreeData.EMPTY, null, null, null,
                                        RSQueryArgs.EMPTY, null,
                                        DatabaseServerOption.createNone(),
                                        null);
            }
            return null;
        }

        private static RSQueryArgs doValidateAndCorrectArgs(RSQueryArgs args,
                                                            RSEntityParams entityParams,
                                                            RSQueryValueParams valueParams,
                                                            ODDLSchema oddlOrNull)
        {
            // A correct result replaces the arguments with the validator's corrected ones. On
            // incorrect arguments the error goes to throwOrShow, and if that returns, the
            // unvalidated args are used.
            var odlVal = ODLFactory.createValidator();
            var result = odlVal.validateAPIArgs(args, extractRSQueryParams(entityParams), valueParams, oddlOrNull);
            if (result.isCorrect()) return result.asCorrect();
            if (result.isIncorrect())
            {
                new ErrorFuncImpl().throwOrShow(ElmevioError.createIncorrectReportParameters(), new java.lang.Exception(), true);
                return args;
            }
            throw Err.errM(result);
        }

        private static RSQueryParams extractRSQueryParams(RSEntityParams @params)
        {
            // Each entity parameter is turned into a query parameter by its key and the reference
            // of its value; a null entry is an error.
            RSEntityParams.Entry[] entries = @params.getAll();
            RSQueryParams rsQueryParams = RSQueryParams.EMPTY;
            for (int i = 0; i < entries.Length; i++)
            {
                var entry = entries[i];
                Err.errN(entry);
                rsQueryParams = rsQueryParams.put(entry.key, entry.value.getRef());
            }
            return rsQueryParams;
        }


        /// <summary>
        /// Resolves the user function names and the schema, falling back to the data source, then
        /// prompts with the given privileges.
        /// </summary>
        private static RSQueryArgs parametersPrompting(ElmevioGrs grs,
                                                       ReportAndLogicFunc reportAndLogicFunc,
                                                       ODDLDataSource dataSource,
                                                       RSQueryArgs passedQueryArgs,
                                                       Dictionary dictionary,
                                                       CompsFactory cFactory,
                                                       ParentComp parentComp,
                                                       SchemaPrivileges privilegesOrNull)
        {
            var ufn = reportAndLogicFunc.getAppProxy().getLogic().getUfs().getNames();
            var tmpOddlSchema = grs.tryGetOddlSchema();
            if (tmpOddlSchema == null)
            {
                tmpOddlSchema = dataSource.tryRetrieveODDL();
                Err.errN(tmpOddlSchema);
            }
            var oddl = tmpOddlSchema;
            var initRSArgs = grs.getArgs();

            return parametersPrompting(grs.getRpt(), dataSource, oddl,
                                       initRSArgs, passedQueryArgs, dictionary, cFactory,
                                       parentComp, ufn, privilegesOrNull);
        }

        private static RSQueryArgs parametersPrompting(ReportSchema rs, ODDLDataSource ds, ODDLSchema oddl,
                                                       RSQueryArgs initQueryArgs, RSQueryArgs passedQueryArgs,
                                                       Dictionary dictionary, CompsFactory cFactory,
                                                       ParentComp parentComp, UFNames ufn,
                                                       SchemaPrivileges privilegesOrNull)
        {
            // Value and entity parameters are taken from the report schema, and prompting starts
            // from the stored and the passed arguments.
            return ParametersPrompting.promptParameters(rs.getValueParams(), rs.getEntityParams(),
                                                        ds, oddl, initQueryArgs, passedQueryArgs, dictionary, cFactory, parentComp, ufn, privilegesOrNull);
        }
    }
}
