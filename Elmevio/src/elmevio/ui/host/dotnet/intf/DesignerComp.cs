/*
 * Hosts the report designer in a frame whose file, exit and close actions are forwarded to a
 * caller-supplied DesignerHandler. The constructor first turns the incoming GRS, UFN or entity
 * arguments into open-document arguments. It then builds the UI factories, data source, clipboard
 * and callback objects, wires them into an AppComp placed in a new frame, and opens the documents
 * last. GRS and UFN bytes are read as UTF-8 XML, mapped into model objects and stripped of server,
 * data and privilege settings before opening. Saving runs the reverse path, from model to XML to
 * UTF-8 bytes, and ends in the handler.
 */
using System;
using System.Text;
using elmevio.reportschema.fileFormat;
using elmevio.ui.appLogic.intf.types;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.intf.converter.xls;
using elmevio.ui.appLogic.appargs.types;
using elmevio.ui.appLogic.registration;
using elmevio.ui.framework;
using elmevio.ui.appLogic.fmtr;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.dotnet.intf;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.elmevioCompLib.dotnet.intf;
using elmevio.ui.host.resources;
using elmevio.ui.host.dotnet.fmtr;
using elmevio.ui.host.dotnet.help;
using elmevio.logic.intf;
using elmevio.ui.host.dotnet.clipboard;
using elmevio.odl;
using elmevio.odl.intf;
using elmevio.odl.intf.types.server;
using elmevio.odl.intf.types.erschema;
using elmevio.ui.host.dotnet.intf.helpers;
using elmevio.ui.host.dotnet.mail;
using elmevio.ui.host.converter.xls;
using elmevio.ui.appLogic.systempaths;
using elmevio.ui.host.dotnet.registration;
using ocean.models;
using ocean.common;
using elmevio.ui.appLogic.main;
using elmevio.reportschema.document;
using elmevio.odl.intf.types.datatypes;
using elmevio.logic.intf.appliers;
using elmevio.ui.elmevioCompLib.dotnet.image;
using elmevio.fileformat.mapper;
using schema.valmetix;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using ElmevioGrsFF = elmevio.fileformat.ElmevioGrs;
using ElmevioUfnFF = elmevio.fileformat.ElmevioUfn;

namespace elmevio.ui.host.dotnet.intf {
public class DesignerComp {
    /// <summary>
    /// Assigned only after the frame has its menu and content, so dispose() skips it if
    /// construction failed before that point.
    /// </summary>
    readonly FrameHandle frameHOrNull;
    readonly AppComp appComp;
    
    DesignerComp(
      EntityWithAttrs entityWithAttrsOrNull, byte[] grsOrNull, byte[] ufnDataOrNull,
      DesignerHandler handler,
      Server server, RSQueryArgs queryArgs, String privilegeGroupOrNull, String langNameOrNull, bool userMode, String[] ttfPathsOrNull, bool checkRegistration
    ) {
        ErrorFunc localErrorFunc = new ErrorFuncImpl();
        // Document arguments are built before any UI object, so a GRS or UFN read error thrown
        // from here stops construction before a frame exists.
        ArgsOpenDoc docArgs = mkDocArgs(grsOrNull, ufnDataOrNull, entityWithAttrsOrNull, queryArgs, privilegeGroupOrNull, localErrorFunc);
        
        ImageSet imageSet = FrameworkCreator.createImageSet(
          Images.getImages(), Images.getImages32x32(), Images.getCursors(), Images.getIcons(), Images.getAppImages()
        );
        FontsMetrics fmtr = FmtrFactory.createSystemFontsMetrics(); 
        HelpFunc helpFunc = new HelpFuncImpl();
        CompsFactory factory = WinFormsCompsFactory.createCompsFactory(imageSet, 1, fmtr.getFontMS(65536));
        ChartFactory chartFactory = WinChartFactory.create();
        ElmevioCompsFactory elmevioCompsFactory = WinFormsElmevioCompsFactory.createCompsFactory();
        ImageFactory imageFactory = WinImageFactory.create(NetImageIO.create());
        
        elmevio.ui.host.dotnet.clipboard.Clipboard entityClipboard = new elmevio.ui.host.dotnet.clipboard.Clipboard();
        // This ID is passed to AppComp together with the clipboard instance below.
        String entityClipboardID = "cur11_200601181026_dotnet";
        ODDLDataSource dataSource = Helpers.createDataSource(server);
        
        // Shares localErrorFunc with the document loading above; AppComp can later replace it
        // through setErrorFunc.
        FileOpHandlerForApplet fileOpHandler = new MyFileOpHandler(handler, localErrorFunc);
        MailSender mailSender = new MailSenderImpl();
        XlsSheetRendererIntf xlsSheetRenderer = new XlsSheetRenderer();
        SystemPathsRetrieverIntf sysPathRetrIntf = SystemPathsFactory.create();
        // When checkRegistration is false, a handler that performs no registration checks is used
        // instead.
        RegistrationHandler registrationHandler;
        if(checkRegistration)
          registrationHandler = new RegistrationHandlerImpl();
        else
          registrationHandler = new NoRegistrationHandlerImpl();
        // The frame receives this model and AppComp receives its setter, so the two are linked
        // through this single model.
        SimpleModel mdl = new SimpleModel("");
        Proc exitProc = new MyExitProc(handler, dataSource);
        FrameMM frameMM = new MyFrameMM(handler);
        FrameHandle frameH = factory.createFrame(frameMM, mdl.getModel());
        
        appComp = AppComp.createInApplet(
          frameH.getParentComp(), factory,
          chartFactory, imageFactory, elmevioCompsFactory, fmtr, (elmevio.logic.intf.Clipboard)entityClipboard, mdl.getSetter(),
          exitProc, dataSource, entityClipboardID,
          imageSet, fileOpHandler, helpFunc, true, entityWithAttrsOrNull,
          mailSender, xlsSheetRenderer,
          userMode, ttfPathsOrNull, sysPathRetrIntf, registrationHandler
        );
        // langNameOrNull may be null and is passed through unchanged.
        appComp.setLang(langNameOrNull);
        // Menu and content must be taken from appComp after it exists, and are set on the frame
        // before any document opens.
        frameH.setMenuM(appComp.getMenuM());
        frameH.setContent(appComp.getComp());
        frameHOrNull = frameH;
        
        // Opening documents comes last, once the frame is fully wired and frameHOrNull is set.
        appComp.openDocuments(docArgs);
    }
    
    public static DesignerComp createDesignerComp(
      EntityWithAttrs entityWithAttrsOrNull, byte[] grsOrNull, byte[] ufnDataOrNull,
      DesignerHandler handler,
      Server server, RSQueryArgs queryArgs, String privilegeGroupOrNull, String langNameOrNull, bool userMode, String[] ttfPathsOrNull, bool checkRegistration) {
        return new DesignerComp(entityWithAttrsOrNull, grsOrNull, ufnDataOrNull, handler, server, queryArgs, privilegeGroupOrNull, langNameOrNull, userMode, ttfPathsOrNull, checkRegistration);
    }
    /// <summary>
    /// Defaults to no TrueType font paths and registration checking enabled.
    /// </summary>
    public static DesignerComp createDesignerComp(
      EntityWithAttrs entityWithAttrsOrNull, byte[] grsOrNull, byte[] ufnDataOrNull,
      DesignerHandler handler, Server server, RSQueryArgs queryArgs, String privilegeGroupOrNull, String langNameOrNull, bool userMode) {
        return createDesignerComp(entityWithAttrsOrNull, grsOrNull, ufnDataOrNull, handler, server, queryArgs, privilegeGroupOrNull, langNameOrNull, userMode, null, true);
    }
    /// <summary>
    /// Opens from GRS bytes only, with no entity, userMode off, no font paths and registration
    /// checking on.
    /// </summary>
    public static DesignerComp createDesignerComp(
      byte[] grsOrNull, byte[] ufnOrNull,
      DesignerHandler handler,
      Server server,
      RSQueryArgs queryArgs, String privilegeGroupOrNull, String langNameOrNull) {
        return new DesignerComp(null, grsOrNull, ufnOrNull, handler, server, queryArgs, privilegeGroupOrNull, langNameOrNull, false, null, true);
    }
    
    /// <summary>
    /// Passes no GRS bytes; the entity would take precedence over them in mkGrsArgs anyway.
    /// </summary>
    public static DesignerComp createDesignerComp(
      EntityWithAttrs entityWithAttrs, byte[] ufnDataOrNull,
      DesignerHandler handler,
      Server server,
      RSQueryArgs queryArgs, String privilegeGroupOrNull, String langNameOrNull) {
        return new DesignerComp(entityWithAttrs, null, ufnDataOrNull, handler, server, queryArgs, privilegeGroupOrNull, langNameOrNull, false, null, true);
    }
    
    /// <summary>
    /// Combines the UFN and GRS arguments; the third argument to ArgsOpenDoc.create is always null
    /// here.
    /// </summary>
    public static ArgsOpenDoc mkDocArgs(byte[] grsOrNull, byte[] ufnOrNull, EntityWithAttrs ewaOrNull, RSQueryArgs args, String privilegesGroupOrNull, ErrorFunc localErrorFunc) {
        ArgsOpenGrs grsArgs = mkGrsArgs(grsOrNull, ewaOrNull, args, localErrorFunc);
        ArgsOpenUfn ufnArgs = mkUfnArgs(ufnOrNull, privilegesGroupOrNull, localErrorFunc);
        return ArgsOpenDoc.create(ufnArgs, grsArgs, null);
    }
    
    static ArgsOpenGrs mkGrsArgs(byte[] grsOrNull, EntityWithAttrs ewaOrNull, RSQueryArgs args, ErrorFunc localErrorFunc) {
        // An entity wins over GRS bytes: the bytes are ignored and queryArgs are passed on without
        // validation.
        if(ewaOrNull != null)
          return ArgsOpenGrs.createEwa(ArgsOpenEwa.create(args, ewaOrNull));
        // Null bytes yield an empty report. A load failure is thrown from tryLoadGrs rather than
        // returned as null.
        ElmevioGrs grs = grsOrNull == null ? null : tryLoadGrs(grsOrNull, localErrorFunc);
        if(grs == null)
          return ArgsOpenGrs.createEmpty();
        // Only the GRS path validates query arguments against the report's own parameters and
        // schema.
        args = validateAndCheckArgs(grs, args);
        
        // Clears server, UFN link, stored data and data limits, so the report opens with no
        // connection, empty data and the validated args.
        grs = grs.setServer(DatabaseServerOption.createNone()).
                  setArgs(args).
                  setUfnFile(null).
                  setData(TreeData.EMPTY).
                  setDataLimits(null);
        return ArgsOpenGrs.createSchema(grs);
    }

    static ArgsOpenUfn mkUfnArgs(byte[] ufnOrNull, String privilegesGroupOrNull, ErrorFunc localErrorFunc) {
        ElmevioUfn ufn = tryCreateUfn(ufnOrNull, privilegesGroupOrNull, localErrorFunc);
        if(ufn != null)
          return ArgsOpenUfn.createSchema(ufn);
        return ArgsOpenUfn.createNone();
    }
    
    /// <summary>
    /// Has three outcomes: correct yields the normalized args; incorrect shows an error through a
    /// fresh ErrorFuncImpl and, if that does not throw, keeps the original args; any other result
    /// is thrown.
    /// </summary>
    static RSQueryArgs validateAndCheckArgs(ElmevioGrs grs, RSQueryArgs args) {
        ODLValidatorIntf validatorIntf = ODLFactory.createValidator();
        RSQueryArgsValidationResult r = validatorIntf.validateAPIArgs(args, extractRSQueryParams(grs.getRpt().getEntityParams()), grs.getRpt().getValueParams(), grs.tryGetOddlSchema());
        if(r.isCorrect())
          return r.asCorrect();
        
        if(r.isIncorrect()) {
            ErrorFunc errorFunc = new ErrorFuncImpl();
            errorFunc.throwOrShow(ElmevioError.createIncorrectReportParameters(), new java.lang.Exception(), true);
            return args;
        }
        throw Err.errM(r);
    }
    
    /// <summary>
    /// Converts each entity parameter into a query parameter keyed the same way. An empty entity
    /// list yields RSQueryParams.EMPTY.
    /// </summary>
    static RSQueryParams extractRSQueryParams(RSEntityParams entityParams) {
        RSEntityParams.Entry[] entries = entityParams.getAll();
        RSQueryParams rsQueryParams = RSQueryParams.EMPTY;
        for(int n = 0; n < entries.Length; n = checked(n+1)) {
            RSEntityParams.Entry entry = entries[n];
            // Every entry must be non-null before its key and value reference are read.
            Err.errN(entry);
            rsQueryParams = rsQueryParams.put(entry.key, entry.value.getRef());
        }
        return rsQueryParams;
    }

    /// <summary>
    /// A null from the handler means there is nothing to reload and gives null; otherwise the bytes
    /// are parsed, and parse errors are thrown.
    /// </summary>
    static ElmevioGrs tryDoReloadGrs(DesignerHandler handler, ErrorFunc errorFunc) {
        byte[] grsData = handler.tryReloadGrs();
        if(grsData == null)
          return null;
        ElmevioGrs grs = tryLoadGrs(grsData, errorFunc);
        return grs;
    }
    
    static void doSaveGrs(ElmevioGrs grs, bool saveAs, DesignerHandler handler, ErrorFunc errorFunc) {
        // Uses the same schema, root element name and length converter as tryLoadGrs, so saved
        // bytes can be read back by it.
        String xml = ValmeTix.writeXML(MapperToFF.map(grs), ElmevioGrsFF.SCHEMA, "ElmevioGrs", LengthConverter.CONVERTER_COL);
        byte[] grsData;
        try {
          grsData = Encoding.UTF8.GetBytes(xml);
        } catch(java.io.UnsupportedEncodingException uee) {
          throw errorFunc.getError(ElmevioError.createUnsupportedEncoding(), uee);
        }
        // The only difference between save and save-as is which handler method receives the bytes.
        if(saveAs)
          handler.saveGrsAs(grsData);
        else
          handler.saveGrs(grsData);
    }
    
    /// <summary>
    /// Despite the try prefix, any decoding, XML or mapping failure is rethrown as a GRS read error
    /// obtained from errorFunc. The original message and stack trace are folded into its cause
    /// text.
    /// </summary>
    static ElmevioGrs tryLoadGrs(byte[] grs, ErrorFunc errorFunc) {
        try {
          String rptXml = Encoding.UTF8.GetString(grs);
          
          ElmevioGrsFF.Constr constr = ElmevioGrsFF.constructor();
          ValmeTix.readXMLString(rptXml, ElmevioGrsFF.SCHEMA, "ElmevioGrs", constr.asUntyped(), LengthConverter.CONVERTER_COL);
          // Finishes the constructor that the XML reader filled and returns the resulting
          // file-format object for mapping.
          var o = constr.dispose();
          return MapperFromFF.map(o);
        } catch(Exception e) {
          throw errorFunc.getError(ElmevioError.createGrsReadError(), new java.lang.Exception(e.Message+"\n"+e.StackTrace));
        }
    }

    public void dispose() {
        if(frameHOrNull != null)
          frameHOrNull.dispose();
    }
    
    /// <summary>
    /// Null bytes give null. A loaded UFN has its privileges and server setting removed before use,
    /// and only the presence of privileges is logged.
    /// </summary>
    public static ElmevioUfn tryCreateUfn(byte[] ufnOrNull, String privilegeGroupOrNull, ErrorFunc errorFunc) {
        ElmevioUfn ufn = ufnOrNull == null ? null : tryLoadUfn(ufnOrNull, errorFunc);
        if(ufn != null) {
          UFSchemaCompact ufnSchema = ufn.getUfn();
          SchemaPrivileges privileges = ufnSchema.tryGetPrivileges();
          if(privileges != null)
            Err.info("Access privileges are omitted (not supported in current program version).");
          // Privileges are cleared whether or not any were present, so the later setter calls
          // always operate on a privilege-free schema.
          ufnSchema = ufnSchema.setPrivileges(null);
          ufnSchema = ufnSchema.setServer(DatabaseServerOption.createNone());
          ufn = ufn.setUfn(ufnSchema);
        }
        return ufn;
    }
    
    /// <summary>
    /// Follows the same pattern as tryLoadGrs, but with the UFN schema and root element name, and
    /// reports a UFN read error.
    /// </summary>
    static ElmevioUfn tryLoadUfn(byte[] ufn, ErrorFunc errorFunc) {
        try {

            String ufnXml = Encoding.UTF8.GetString(ufn);
            
            ElmevioUfnFF.Constr constr = ElmevioUfnFF.constructor();
            ValmeTix.readXMLString(ufnXml, ElmevioUfnFF.SCHEMA, "ElmevioUfn", constr.asUntyped(), LengthConverter.CONVERTER_COL);
            var o = constr.dispose();
            return MapperFromFF.map(o);
            
        } catch(Exception e) {
          throw errorFunc.getError(ElmevioError.createUfnReadError(), new java.lang.Exception(e.Message+"\n"+e.StackTrace));
        }
    }

    /// <summary>
    /// Routes the designer's file operations to the DesignerHandler, serializing or parsing GRS
    /// data on the way.
    /// </summary>
    class MyFileOpHandler : FileOpHandlerForApplet {
        /// <summary>
        /// Not readonly because setErrorFunc replaces it after construction.
        /// </summary>
        ErrorFunc errorFunc;
        readonly DesignerHandler handler;
        public MyFileOpHandler(DesignerHandler handler, ErrorFunc errorFunc) {
          this.handler = handler;
          this.errorFunc = errorFunc;
        }
        public void saveGrs(ElmevioGrs grs) {
            doSaveGrs(grs, false, handler, errorFunc);
        }
        public void saveGrsAs(ElmevioGrs grs) {
            doSaveGrs(grs, true, handler, errorFunc);
        }
        /// <summary>
        /// Save-as is always offered, since the handler exposes a separate saveGrsAs.
        /// </summary>
        public bool isSaveAsSupported() {
            return true;
        }
        public ElmevioGrs tryReloadGrs() {
            return tryDoReloadGrs(handler, errorFunc);
        }
        public void setErrorFunc(ErrorFunc errorFunc) {
            this.errorFunc = errorFunc;
        }
        /// <summary>
        /// Always asks the user about saving.
        /// </summary>
        public bool askForSave() {
            return true;
        }
    }

    /// <summary>
    /// Exit action: the handler is closed first, then the data source created for the server.
    /// </summary>
    class MyExitProc : Proc {
        DesignerHandler handler;
        ODDLDataSource dataSource;
        public MyExitProc(DesignerHandler handler, ODDLDataSource dataSource) {
          this.handler = handler;
          this.dataSource = dataSource;
        }
        public void run() {
            handler.close();
            dataSource.close();
        }
    }
    
    /// <summary>
    /// Frame close notification: unlike MyExitProc, this only closes the handler and leaves the
    /// data source open.
    /// </summary>
    class MyFrameMM : FrameMM {
        DesignerHandler handler;
        public MyFrameMM(DesignerHandler handler) {
            this.handler = handler;
        }
        public void closing() {
            handler.close();
        }
    }
}
}
