using elmevio.logic.intf;
using elmevio.logic.intf.appliers;
using elmevio.odl.intf;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.server;
using elmevio.renderschema;
using elmevio.reportschema.fileFormat;
using elmevio.ui.appLogic.api;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.host.converter.xls;
using elmevio.ui.host.dotnet.fileop;
using elmevio.ui.host.dotnet.intf.helpers;
using elmevio.ui.host.dotnet.intf.types;
using elmevio.ui.host.resources;
using java.io;
using ocean.common;
using ocean.delegates;
using ocean.models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace elmevio.ui.host.dotnet.intf {
    using elmevio.registration.types;
    using elmevio.ui.appLogic.fmtr;
    using elmevio.ui.appLogic.intf;
    using elmevio.ui.appLogic.intf.converter.xls;
    using elmevio.ui.compLib.dotnet.intf;
    using elmevio.ui.elmevioCompLib.dotnet.image;
    using elmevio.ui.elmevioCompLib.dotnet.intf;
    using elmevio.ui.elmevioCompLib.types;
    using elmevio.ui.host.converter.xls;
    using elmevio.ui.host.dotnet.clipboard;
    using elmevio.ui.host.dotnet.fmtr;
    using elmevio.ui.host.dotnet.help;
    using elmevio.ui.host.dotnet.mail;
    using elmevio.ui.host.dotnet.registration;
    using elmevio.ui.host.dotnet.sqldriver;
    using elmevio.ui.host.dotnet.xml;
    using elmevio.ui.lang;
    using java.lang;
    using ocean.common;
    using Cursor = System.Windows.Forms.Cursor;
    using Form = System.Windows.Forms.Form;
    
    /**
     * Provides methods for embedding ElmeVio UI into another application in designer (UI) mode.
     * All static methods are safe to call from GUI thread only.
     */
    public class UIIntf {

        #region Designer
        
        /**
         * Creates designer component for embedding in another application.
         * @param entityWithAttrsOrNull existing GRS file content or null if some new file must be created
         * @param ufnDataOrNull null if UFN data must be auto-detected at GRS file open
         * @param privilegeGroupOrNull null if default privileges must be applied
         * @param langNameOrNull ISO 639-1 language code or null if EN
         */
        public static DesignerComp runDesigner(
                EntityWithAttrs entityWithAttrsOrNull,
                byte[] grsOrNull,
                byte[] ufnDataOrNull,
                DesignerHandler handler,
                Server server,
                RSQueryArgs queryArgs,
                String privilegeGroupOrNull,
                String langNameOrNull,
                bool userMode,
                String[] ttfPathsOrNull,
                bool checkRegistration)
        {
            // Every argument is forwarded unchanged to DesignerComp.createDesignerComp; this
            // overload is the only one that exposes ttfPathsOrNull and checkRegistration.
            return DesignerComp.createDesignerComp(
                entityWithAttrsOrNull, grsOrNull, ufnDataOrNull, handler,
                server, queryArgs, privilegeGroupOrNull, langNameOrNull, userMode, ttfPathsOrNull,
                checkRegistration);
        }

        /**
         * Creates designer component for embedding in another application.
         * @param entityWithAttrsOrNull existing GRS file content or null if some new file must be created
         * @param ufnDataOrNull null if UFN data must be auto-detected at GRS file open
         * @param privilegeGroupOrNull null if default privileges must be applied
         * @param langNameOrNull ISO 639-1 language code or null if EN
         */
        public static DesignerComp runDesigner(
                EntityWithAttrs entityWithAttrsOrNull,
                byte[] grsOrNull,
                byte[] ufnDataOrNull,
                DesignerHandler handler,
                Server server,
                RSQueryArgs queryArgs,
                String privilegeGroupOrNull,
                String langNameOrNull,
                bool userMode)
        {
            // Short form: no extra TTF font paths (null) and registration checking always switched
            // on.
            return UIIntf.runDesigner(entityWithAttrsOrNull, grsOrNull,
                ufnDataOrNull, handler, server, queryArgs, privilegeGroupOrNull, 
                langNameOrNull, userMode, null, true);
        }

        /**
         * Creates designer window in the context of given server and query.
         * @param grsDataOrNull null if empty report must be opened
         * @param ufnDataOrNull null if UFN support must be not used
         * @param privilegesGroupOrNull null if no privileges must be specified
         * @param langNameOrNull ISO 639-1 language code or null if EN is required
         * @deprecated use runDesigner instead
         */
        public static DesignerComp runDesignerInFrame(
                byte[] grsDataOrNull,
                byte[] ufnDataOrNull,
                DesignerHandler handler,
                Server server,
                RSQueryArgs queryArgs,
                String privilegesGroupOrNull,
                String langNameOrNull)
        {
            // Takes raw GRS bytes but no EntityWithAttrs, user-mode flag or TTF paths, and goes
            // through a different createDesignerComp overload.
            return DesignerComp.createDesignerComp(grsDataOrNull, ufnDataOrNull, handler,
                server, queryArgs, privilegesGroupOrNull, langNameOrNull);
        }

        /**
         * @deprecated use runDesigner instead
         */
        public static DesignerComp runDesignerInApplet(
                EntityWithAttrs entityWithAttrs,
                byte[] ufnDataOrNull,
                DesignerHandler handler,
                Server server,
                RSQueryArgs queryArgs,
                String privilegesGroupOrNull,
                String langNameOrNull)
        {
            // Takes an EntityWithAttrs but no raw GRS bytes, user-mode flag or TTF paths.
            return DesignerComp.createDesignerComp(entityWithAttrs, ufnDataOrNull, handler,
                server, queryArgs, privilegesGroupOrNull, langNameOrNull);
        }

        #endregion Designer
        #region PrintOut preparation

        /**
         * Creates printout document from GRS file with help of given datasource server.
         * Note that this method doesn't require any GUI stuff and may be called from any thread.
         * @param ufnDataOrNull exported from GRS file UFN image or null of no UFN support required
         * @param privilegesGroupOrNull null means default usage privileges, not null is set of
         * groups separated with comma.
         * @param langNameOrNull ISO 639-1 language code or null of EN is required
         * @throws ElmeVioException
         */
        public static PrintDoc preparePrintout(
                File grsFile,
                Server server,
                RSQueryArgs queryArgs,
                byte[] ufnDataOrNull,
                String privilegesGroupOrNull,
                String langNameOrNull)
        {
            FontMS fontMs = Helpers.createFontMS();
            // This overload owns the data source: it is created from server here and closed at the
            // end of this method, so the caller never sees it.
            ODDLDataSource ds = Helpers.createDataSource(server);
            // Privilege groups reach preparation only through the UFN object; this overload has no
            // other use for privilegesGroupOrNull.
            ElmevioUfn ufnOrNull = DesignerComp.tryCreateUfn(ufnDataOrNull, privilegesGroupOrNull,
                new ErrorFuncImpl());
            FileOperationsHandler fop = new FileOperationsHandlerImpl(new ErrorFuncImpl());            
            // A null language gives the English dictionary, see createDictionary.
            Dictionary dict = createDictionary(langNameOrNull);
            PrintDoc docRetr = PrintoutPreparer.prepare(fop, FSPath.create(
                    grsFile.getAbsolutePath()), ds, fontMs, queryArgs, ufnOrNull, dict);
            ds.close();
            return docRetr;
        }

        /**
         * Creates printable document from given ElmeVio file with help of given parent DS.
         * @param ufnDataOrNull exported from GRS file UFN image or null of no UFN support required
         * @throws ElmeVioException
         */
        public static PrintDoc preparePrintout(
                File grsFile,
                ODDLDataSource dataSource,
                RSQueryArgs queryArgs,
                Form parentOrNull,
                String langNameOrNull,
                byte[] ufnDataOrNull,
                String privilegesGroupOrNull)
        {
            // Here the data source belongs to the caller and is not closed by this method.
            FontMS fontMs = Helpers.createFontMS();
            ElmevioUfn ufnOrNull = DesignerComp.tryCreateUfn(ufnDataOrNull, privilegesGroupOrNull,
                new ErrorFuncImpl());
            ImageSet imageSet = createImageSet();
            CompsFactory compsFactory = createCompsFactory(imageSet);
            FileOperationsHandler fop = new FileOperationsHandlerImpl(new ErrorFuncImpl());
            Dictionary dict = createDictionary(langNameOrNull);
            PrintDoc docRetr;
            // Without a parent form the same GUI-free prepare as in the server overload is used;
            // with one, the parent-aware overload also receives the components factory.
            if (parentOrNull == null) {
                docRetr = PrintoutPreparer.prepare(fop,
                        FSPath.create(grsFile.getAbsolutePath()), dataSource, fontMs,
                        queryArgs, ufnOrNull, dict);
            } else {
                ParentComp parent = new ParentComp(parentOrNull);
                docRetr = PrintoutPreparer.prepare(fop,
                        FSPath.create(grsFile.getAbsolutePath()), dataSource, fontMs,
                        queryArgs, parent, compsFactory, dict, ufnOrNull);
            }
            return docRetr;
        }
        #endregion PrintOut preparation
        #region Printing
        
        /**
         * Displays preview window for given pointer to PrintDoc.
         */
        public static void preview(PrintDoc pdoc, String title, Form parent, String langNameOrNull)
        {
            // Preview path of printOrPreview: no printer settings are built.
            printOrPreview(pdoc, title, parent, false, langNameOrNull);
        }

        /**
         * Displays preview window for given pointer to PrintDoc.
         */
        public static CompHandle previewEx(elmevio.ui.host.dotnet.intf.types.PrinterSettings settings,
                PrintDoc pdoc, String langNameOrNull)
        {
            // Unlike preview, this takes printer settings from the caller and returns the preview
            // component's handle instead of returning nothing.
            FontMS fontMs = Helpers.createFontMS();            
            ImageSet imageSet = createImageSet();
            CompsFactory compsFactory = createCompsFactory(imageSet);
            ElmevioCompsFactory elmevioCompsFactory = WinFormsElmevioCompsFactory.createCompsFactory();
            Dictionary dict = createDictionary(langNameOrNull);
            PrinterSettings settings1 = repackSettings(settings);
            return PrintAndPreview.createPreview(settings1, pdoc, fontMs, compsFactory,
                    elmevioCompsFactory, dict, imageSet);
        }

        /**
         * Prints given PrintDoc.
         */
        public static void print(PrintDoc pdoc, String title, Form parent, String langNameOrNull)
        {
            // Prints with settings that carry only title as the job name; every other option is
            // left unset, see mkEmptyPrinterSettings.
            printOrPreview(pdoc, title, parent, true, langNameOrNull);
        }

        /**
         * Displays printer selection and print dialogs in order to print the given PrintDoc.
         * @param closing to action on closing (also executed if printing is canceled in settings dialog)
         */
        public static void printEx(elmevio.ui.host.dotnet.intf.types.PrinterSettings settings,
                PrintDoc pdoc, Proc closing)
        {
            FontMS fontMs = Helpers.createFontMS();            
            ImageSet imageSet = createImageSet();
            CompsFactory compsFactory = createCompsFactory(imageSet);
            ElmevioCompsFactory elmevioCompsFactory = WinFormsElmevioCompsFactory.createCompsFactory();
            // No language parameter here, so the dictionary is always English.
            Dictionary dict = createDictionary(null);
    
            PrinterSettings settings1 = repackSettings(settings);            
            // ParentComp is built without a host Form here, unlike print and preview.
            PrintAndPreview.print(settings1, pdoc, fontMs, compsFactory, elmevioCompsFactory,
                    new ParentComp(), dict, closing, imageSet);
        }

        /// <summary>
        /// Shared body of print and preview. Font metrics, images and factories are built anew on
        /// every call; nothing is cached between calls.
        /// </summary>
        private static void printOrPreview(PrintDoc pdoc, String title, Form parent, bool print,
                String langNameOrNull)
        {
            FontMS fontMs = Helpers.createFontMS();            
            ImageSet imageSet = createImageSet();
            CompsFactory compsFactory = createCompsFactory(imageSet);
            ElmevioCompsFactory elmevioCompsFactory = WinFormsElmevioCompsFactory.createCompsFactory();
            ParentComp parentComp = new ParentComp(parent);
            Dictionary dict = createDictionary(langNameOrNull);

            if (print) {
                elmevio.ui.host.dotnet.intf.types.PrinterSettings settings =
                    mkEmptyPrinterSettings(title);
                // closing is null, so print offers no completion callback, unlike printEx.
                PrintAndPreview.print(repackSettings(settings), pdoc, fontMs, compsFactory,
                    elmevioCompsFactory, parentComp, dict, null, imageSet);
            } else {
                PrintAndPreview.preview(pdoc, fontMs, compsFactory, elmevioCompsFactory,
                    parentComp, title, dict, imageSet);
            }
        }

        #endregion Printing
        #region Export to PDF

        /**
         * Exports printable document to PDF file.
         */
        public static void generatePDF(PrintDoc pdoc, File outFile)
        {
            elmevio.pdfgenerator.elements.Document document =
                    new elmevio.pdfgenerator.elements.Document(pdoc);
            elmevio.pdfgenerator.errors.PDFReturnCode returnCode =
                document.generate(outFile.getAbsolutePath());
            // An OK code returns normally and an error code becomes an exception; a code that is
            // neither returns without throwing.
            if (returnCode.isOk()) {
                return;
            } else if (returnCode.isError()) {
                throw Err.err(returnCode.asError().ToString());
            }
        }

        /**
         * Exports printer-finalized PDF file.
         * @param settings printer settings which also contains selected printer name!
         */
        public static void generatePDFEx(File outFile,
                elmevio.ui.host.dotnet.intf.types.PrinterSettings settings, PrintDoc pdoc,
                Proc closing)
        {
            ChartFactory chartFactory = WinChartFactory.create();
            PrinterSettings settings1 = repackSettings(settings);
            // Generation runs asynchronously, so this method can return before outFile is
            // complete; closing is handed to the generator.
            PdfGenerator.generateAsync(outFile.getAbsolutePath(), settings1, pdoc, chartFactory,
                    closing);
        }

        #endregion Export to PDF
        #region Helpers

        /// <summary>
        /// Maps a language name to a Dictionary. Null selects "en"; any other string goes to Lang
        /// unchanged, e.g. "de" gives Lang("de").
        /// </summary>
        private static Dictionary createDictionary(String langNameOrNull)
        {
            Lang lang;
            if (langNameOrNull == null) {
                lang = new Lang("en");
            } else {
                lang = new Lang(langNameOrNull);
            }
            SimpleModel langModel = new SimpleModel(lang);
            Dictionary retr = new Dictionary(langModel.getModel());
            return retr;
        }

        /// <summary>
        /// Collects images, 32x32 images, cursors, icons and application images into one ImageSet,
        /// built the same way as in Application.run.
        /// </summary>
        private static ImageSet createImageSet()
        {
            Image[] images = Images.getImages();
            Image[] images32x32 = Images.getImages32x32();
            Cursor[] cursors = Images.getCursors();
            Image[] appImages = Images.getAppImages();
            ImageSet retr = FrameworkCreator.createImageSet(images, images32x32, cursors,
                Images.getIcons(), appImages);
            return retr;
        }

        /// <summary>
        /// Built with the same calls as in Application.run, so embedded previews and printing use
        /// the same font metrics as the desktop designer.
        /// </summary>
        private static CompsFactory createCompsFactory(ImageSet imageSet)
        {
            FontsMetrics fontsMetrics = FmtrFactory.createSystemFontsMetrics();
            CompsFactory retr = WinFormsCompsFactory.createCompsFactory(imageSet, 1,
                fontsMetrics.getFontMS(65536));
            return retr;
        }

        #endregion Helpers
        #region Utilities

        /**
         * Returns UIIntf library version.
         */
        public static String getVersion()
        {
            // Application passes the same string to its logs and to AppMain; keep them in step
            // when changing it.
            return "cur11_200601181026_dotnet";
        }

        /**
         * Checks the registration of ElmeVio runtime.
         */
        public static bool isElmeVioRegistered()
        {
            RegistrationHandlerImpl reg = new RegistrationHandlerImpl();
            RegistrationDataOrError dataOrErrorRetr = reg.getRegistrationData();
            // Only an explicit registered state returns true. No-need-to-register, unregistered
            // and a lookup error all return false; any other state throws.
            if (dataOrErrorRetr.isData()) {
                RegistrationData data = dataOrErrorRetr.asData();
                if (data.isNoNeedToRegister()) {
                    return false;
                } else if (data.isRegistered()) {
                    return true;
                } else if (data.isUnregistered()) {
                    return false;
                }
                throw Err.errM(data);
            } else if (dataOrErrorRetr.isError()) {
                return false;
            } else {
                throw Err.errM(dataOrErrorRetr);
            }
        }

        private static PrinterSettings repackSettings(
                elmevio.ui.host.dotnet.intf.types.PrinterSettings s)
        {
            // Converts the public settings type into the internal one. s must not be null; each
            // tryGet value may be null and is passed through as is: job, device, from page, to
            // page, duplex, copies, sort copies.
            return PrinterSettings.create(s.getJob(),
                    s.tryGetDeviceName(),
                    s.tryGetPrintFromPage(),
                    s.tryGetPrintToPage(),
                    s.tryGetDuplex(),
                    s.tryGetCopies(),
                    s.tryGetSortCopies());
        }

        private static elmevio.ui.host.dotnet.intf.types.PrinterSettings
                mkEmptyPrinterSettings(String jobName)
        {
            // Typed nulls for the boxed options; together with the null device name they leave
            // every option unset and keep only the job name.
            java.lang.Long emptyLong = (java.lang.Long)null;
            java.lang.Boolean emptyBoolean = (java.lang.Boolean)null;
            elmevio.ui.host.dotnet.intf.types.PrinterSettings settings =
                    elmevio.ui.host.dotnet.intf.types.PrinterSettings.create(jobName, null,
                            emptyLong, emptyLong, emptyBoolean, emptyLong, emptyBoolean);
            return settings;
        }

        #endregion Utilities
        #region XLS

        /**
         * Creates XLS document from GRS report.
         * @throws ElmeVioException
         */
        public static void generateXLS(File grsFile, Server server, RSQueryArgs queryArgs,
                File outFile, Form parentOrNull, String langNameOrNull)
        {
            // This overload creates its own data source and closes it after rendering but before
            // the result is checked, so an error result still releases it.
            ODDLDataSource ds = Helpers.createDataSource(server);
            FontMS fontmetr = Helpers.createFontMS();
            String grsFileName = grsFile.getAbsolutePath();
            Err.errN(grsFileName);
            FileOperationsHandler fop = new FileOperationsHandlerImpl(new ErrorFuncImpl());
            Dictionary dict = createDictionary(langNameOrNull);
            elmevio.convertschema.ConvertCell convCell;
            // A parent form switches to the parent-aware preparation, which also needs an image
            // set and components factory; without one nothing GUI-related is created.
            if (parentOrNull == null) {
                convCell = PrintoutPreparer.prepareConvertCell(fop,
                        FSPath.create(grsFileName), ds, fontmetr, queryArgs, dict);
            } else {
                ParentComp parent = new ParentComp(parentOrNull);
                ImageSet imageSet = createImageSet();
                CompsFactory compsFactory = createCompsFactory(imageSet);
                convCell = PrintoutPreparer.prepareConvertCell(fop, 
                        FSPath.create(grsFileName), ds, fontmetr, queryArgs,
                        parent, compsFactory, dict);
            }       
            XlsSheetRendererIntf renderer = new XlsSheetRenderer();
            String outFileName = outFile.getAbsolutePath();
            Err.errN(outFileName);
            elmevio.convertschema.XlsResult result = renderer.renderSheet(convCell, outFileName);
            ds.close();
            // An OK result returns normally; an error result is turned into an exception.
            if (result.isOK()) {
            } else if (result.isError()) {
                throw Err.err(result.asError());
            }
        }

        /**
         * Creates XLS document from GRS report.
         * @throws ElmeVioException
         */
        public static void generateXLS(File grsFile, Server server, RSQueryArgs queryArgs,
                File outFile, String langNameOrNull)
        {
            // Same steps as the overload above when no parent form is given.
            ODDLDataSource ds = Helpers.createDataSource(server);
            FontMS fontmetr = Helpers.createFontMS();
            String grsFileName = grsFile.getAbsolutePath();
            Err.errN(grsFileName);
            FileOperationsHandler fop = new FileOperationsHandlerImpl(new ErrorFuncImpl());
            Dictionary dict = createDictionary(langNameOrNull);
            elmevio.convertschema.ConvertCell convCell = PrintoutPreparer.prepareConvertCell(fop, 
                    FSPath.create(grsFileName), ds, fontmetr, queryArgs, dict);
            XlsSheetRendererIntf renderer = new XlsSheetRenderer();
            String outFileName = outFile.getAbsolutePath();
            Err.errN(outFileName);
            elmevio.convertschema.XlsResult result = renderer.renderSheet(convCell, outFileName);
            ds.close();
            if (result.isOK()) {
            } else if (result.isError()) {
                throw Err.err(result.asError());
            }
        }

        #endregion XLS
    }
}
