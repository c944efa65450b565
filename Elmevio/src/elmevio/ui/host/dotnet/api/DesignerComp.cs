/*
 * Builds and hosts a report designer window inside a .NET host. The constructor assembles the UI
 * factories, the data source and the callbacks, creates the frame, plugs the application component
 * into it and opens the initial documents. Saving and reloading of the report definition do not
 * touch the disk here: the nested file handler routes them back through this class to the caller's
 * DesignerHandler, converting between UTF-8 XML bytes and the in-memory report object. Closing the
 * frame and running the application's exit action both end in handler.close(). Errors are reported
 * through an ErrorFunc built for the chosen language, and the file handler can have that function
 * replaced later.
 */
using System;
using java.io;
using elmevio.ui.appLogic.intf;
using elmevio.reportschema.fileFormat;
using elmevio.ui.appLogic.appargs.types;
using elmevio.ui.host.dotnet.intf;
using elmevio.ui.compLib.dotnet.intf;
using elmevio.ui.elmevioCompLib.dotnet.intf;
using elmevio.ui.host.resources;
using elmevio.ui.framework;
using elmevio.ui.compLib.@base;
using elmevio.ui.appLogic.fmtr;
using elmevio.ui.host.dotnet.fmtr;
using elmevio.ui.lang;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.elmevioCompLib.dotnet.image;
using elmevio.logic.intf;
using elmevio.fileformat.mapper;
using schema.valmetix;
using elmevio.reportschema.@base;
using elmevio.ui.appLogic.intf.types;
using ocean.common;

using elmevio.logic.intf.appliers;
using elmevio.ui.appLogic.main;
using elmevio.ui.host.dotnet.clipboard;
using elmevio.ui.host.dotnet.help;
using elmevio.ui.host.dotnet.mail;
using elmevio.ui.host.dotnet.sqldriver;
using elmevio.ui.host.dotnet.xml;

using elmevio.ui.host.converter.xls;
using elmevio.ui.appLogic.intf.converter.xls;
using elmevio.odl.intf;
using elmevio.ui.appLogic.systempaths;
using ocean.models;
using elmevio.ui.host.dotnet.parser.html;
using elmevio.ui.host.dotnet.parser.css;
using System.Collections.Generic;
namespace elmevio.ui.host.dotnet.api
{


    public class DesignerComp
    {
        /// <summary>
        /// Frame created in the constructor; dispose() releases it.
        /// </summary>
        private readonly FrameHandle frameH;
        private readonly AppComp appComp;
        /// <summary>
        /// Caller-supplied callbacks for reload, save and close, reached by the nested classes
        /// through their outer reference.
        /// </summary>
        private readonly DesignerHandler handler;

      
        /// <summary>
        /// grsOrNull and ufnOrNull may be null. A null langNameOrNull falls back to "pl" only for
        /// the error function, while setLang below receives the value exactly as passed.
        /// </summary>
        public DesignerComp(byte[] grsOrNull, byte[] ufnOrNull, DesignerHandler handler, DBConnection conn, Parameters pars, string privilegeGroupOrNull, string langNameOrNull)
        {
            this.handler = handler;
            
            // The error function is created first because both mkDocArgs and the file handler need
            // it.
            ErrorFunc errorFunc = this.getErrorFunc(langNameOrNull == null ? "pl" : langNameOrNull);

            // The query parameters collected in pars go into the document arguments; the third
            // argument is passed as null.
            ArgsOpenDoc docArgs = elmevio.ui.host.dotnet.intf.DesignerComp.mkDocArgs(grsOrNull, ufnOrNull, null, pars.getRSQueryArgs(), privilegeGroupOrNull, errorFunc);


            ImageSet imageSet = FrameworkCreator.createImageSet(Images.getImages(), Images.getImages32x32(), Images.getCursors(), Images.getIcons(), Images.getAppImages());
            FontsMetrics fMetrics = FmtrFactory.createSystemFontsMetrics();
            HelpFunc helpFunc = new HelpFuncImpl();
            CompsFactory cFactory = WinFormsCompsFactory.createCompsFactory(imageSet, 1, fMetrics.getFontMS(65536));
            ChartFactory chartFactory = WinChartFactory.create();
            ElmevioCompsFactory gFactory = WinFormsElmevioCompsFactory.createCompsFactory();
            ImageFactory imFactory = WinImageFactory.create(NetImageIO.create());
            elmevio.ui.host.dotnet.clipboard.Clipboard clipboard = new elmevio.ui.host.dotnet.clipboard.Clipboard();
            // A fixed session identifier is passed to AppComp, so every instance uses the same
            // value.
            String sessionID = "cur11_200601181026_dotnet";
            // The data source is created through Helpers, so it arrives wrapped; it is given to
            // both the exit procedure and AppComp.
            ODDLDataSource items = Helpers.createDataSource(conn);

            MailSender ms = new MailSenderImpl();
            XlsSheetRendererIntf xlsSheetRendererIntf = new XlsSheetRenderer();
            SystemPathsRetrieverIntf systemPathsRetrieverIntf = SystemPathsFactory.create();
            // The file handler captures this instance, so save and reload requests from the
            // designer reach doSaveGrs and tryDoReloadGrs.
            FileOpHandlerForApplet fileOpHandlerForApplet = new MyFileOpHandler(this, errorFunc);
            SimpleModel model = new SimpleModel("");
            Proc exitProc = new MyExitProc(this, items);
            FrameMM frameMM = new MyFrameMM(this);
            // The frame must exist before AppComp, which is created inside the frame's parent
            // component.
            frameH = cFactory.createFrame(frameMM, model.getModel());
            appComp = AppComp.createInApplet(frameH.getParentComp(), cFactory, chartFactory, imFactory, gFactory, fMetrics, clipboard, model.getSetter(), exitProc, items, sessionID, imageSet, fileOpHandlerForApplet, helpFunc, true, null, ms, xlsSheetRendererIntf, systemPathsRetrieverIntf);
            appComp.setLang(langNameOrNull);
            frameH.setMenuM(appComp.getMenuM());
            frameH.setContent(appComp.getComp());

            // Documents are opened only after the frame has its menu and content, as the last step
            // of construction.
            appComp.openDocuments(docArgs);
        }

        


        /// <summary>
        /// Asks the handler for fresh bytes. A null answer means there is nothing to reload and is
        /// passed on as null; otherwise the bytes go to tryLoadGrs, which also yields null when
        /// parsing fails.
        /// </summary>
        private elmevio.reportschema.fileFormat.ElmevioGrs tryDoReloadGrs(ErrorFunc errorFunc)
        {
            byte[] grsData = this.handler.tryReloadGrs();

            if (grsData == null)
            {
                return null;

            }

            return tryLoadGrs(grsData, errorFunc);
        }



        /// <summary>
        /// Serialises the report to XML through the file-format mapper, encodes it as UTF-8 and
        /// hands the bytes to the handler.
        /// </summary>
        private void doSaveGrs(elmevio.reportschema.fileFormat.ElmevioGrs grs, ErrorFunc errorFunc)
        {
            String s = ValmeTix.writeXML(MapperToFF.map(grs), elmevio.fileformat.ElmevioGrs.SCHEMA, "ElmevioGrs", LengthConverter.CONVERTER_COL);
            byte[] data;
            try
            {
                data = System.Text.Encoding.UTF8.GetBytes(s);
            }
            catch (UnsupportedEncodingException e)
            {
                throw errorFunc.getError(ElmevioError.createUnsupportedEncoding(), e);
            }

            try
            {
                // Any exception from the handler's save is rethrown as a write error, with the
                // original message and stack trace folded into a Java exception.
                this.handler.saveGrs(data);
            }
            catch (System.Exception e)
            {
                throw errorFunc.getError(ElmevioError.createGrsWriteError(), new java.lang.Exception(e.Message
                + "\n" + e.StackTrace));
            }
        }

        /// <summary>
        /// Decodes the bytes as UTF-8, reads them as XML into a file-format constructor and maps
        /// the result to the in-memory report. Any exception becomes a read error whose stack trace
        /// is printed, and null is returned instead of throwing, so callers must check for null.
        /// </summary>
        private static elmevio.reportschema.fileFormat.ElmevioGrs tryLoadGrs(byte[] grs, ErrorFunc errorFunc)
        {
            try
            {
                String s = System.Text.Encoding.UTF8.GetString(grs);

                elmevio.fileformat.ElmevioGrs.Constr c = elmevio.fileformat.ElmevioGrs.constructor();
                ValmeTix.readXMLString(s, elmevio.fileformat.ElmevioGrs.SCHEMA, "ElmevioGrs", c.asUntyped(), LengthConverter.CONVERTER_COL);
                return MapperFromFF.map(c.dispose()); // O.K.
            }
            catch (System.Exception ue)
            {
                UserError e = errorFunc.getError(ElmevioError.createGrsReadError(), new java.lang.Exception(ue.Message + "\n" + ue.StackTrace));
                e.printStackTrace();
                return null;



            }
        }
        /// <summary>
        /// Releases the frame if one was created.
        /// </summary>
        public void dispose()
        {
            if (this.frameH != null)
            {
                this.frameH.dispose();
            }


        }

        /// <summary>
        /// Builds a Lang from the name, wraps it in a SimpleModel and gives that model to a
        /// Dictionary, which backs the messages produced by ErrorFuncImpl.
        /// </summary>
        private ErrorFunc getErrorFunc(string langName)
        {
            Lang lang = new Lang(langName);
            SimpleModel m = new SimpleModel(lang);

            return new ErrorFuncImpl(new Dictionary(m.getModel()));
        }


        /// <summary>
        /// Exit action given to AppComp; running it asks the caller's handler to close.
        /// </summary>
        private class MyExitProc : Proc
        {
            private DesignerComp outer;
            private ODDLDataSource dataSource;
            public MyExitProc(DesignerComp outer, ODDLDataSource dataSource)
            {
                this.outer = outer;
                this.dataSource = dataSource;
            }

            public void run()
            {
                this.outer.handler.close();
            }
        }

        /// <summary>
        /// Bridges the designer's file operations to the outer class. Save-as is reported as
        /// unsupported, saveGrsAs does nothing, and askForSave returns false.
        /// </summary>
        private class MyFileOpHandler : FileOpHandlerForApplet
        {
            private ErrorFunc errorFunc;
            private DesignerComp outer;

            public MyFileOpHandler(DesignerComp outer, ErrorFunc errorFunc)
            {
                this.outer = outer;
                this.errorFunc = errorFunc;
            }

            public void saveGrs(elmevio.reportschema.fileFormat.ElmevioGrs grs)
            {
                this.outer.doSaveGrs(grs, this.errorFunc);
            }

            public ElmevioGrs tryReloadGrs()
            {
                return this.outer.tryDoReloadGrs(this.errorFunc);
            }

            public bool isSaveAsSupported()
            {
                return false;
            }

            public void saveGrsAs(ElmevioGrs grs)
            {
            }

            /// <summary>
            /// Replaces the error function used by later save and reload calls.
            /// </summary>
            public void setErrorFunc(ErrorFunc errorFunc)
            {
                this.errorFunc = errorFunc;
            }

            public bool askForSave()
            {
                return false;
            }
        }

        /// <summary>
        /// Frame callback. When the window is closing, the caller's handler is told to close, just
        /// as the exit action does.
        /// </summary>
        private class MyFrameMM : FrameMM
        {
            private DesignerComp outer;

            public MyFrameMM(DesignerComp outer)
            {
                this.outer = outer;
            }

            public void closing()
            {
                this.outer.handler.close();
            }


        }






    }

}
