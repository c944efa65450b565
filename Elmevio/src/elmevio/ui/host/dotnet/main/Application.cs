/*
 * Starts the .NET desktop host. Main builds an Application, whose constructor opens the logs under
 * the user data directory and routes unhandled UI-thread exceptions to excHandler. run then
 * creates the image set, font metrics, component factories and host services (SQL, XML, mail, XLS,
 * registration, file operations, help). It hands them all to AppMain, which builds the main frame,
 * and then enters the message loop. AppMain receives doExit as its exit callback, and that
 * callback is what ends the loop and the process.
 */
using elmevio.ui.appLogic.main;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.host.dotnet.clipboard;
using elmevio.ui.host.dotnet.fmtr;
using elmevio.ui.host.dotnet.help;
using elmevio.ui.host.dotnet.mail;
using elmevio.ui.host.dotnet.sqldriver;
using elmevio.ui.host.dotnet.xml;
using elmevio.ui.host.resources;
using elmevio.ui.host.converter.xls;
using ocean.common;
using ocean.delegates;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace elmevio.ui.host.dotnet.main {
    using elmevio.odl_sql.sql.connection;
    using elmevio.odl_xml.xml;
    using elmevio.ui.appLogic.fmtr;
    using elmevio.ui.compLib.dotnet.intf;
    using elmevio.ui.elmevioCompLib.dotnet.intf;
    using elmevio.ui.elmevioCompLib.dotnet.image;
    using elmevio.ui.appLogic.intf;
    using elmevio.ui.appLogic.intf.converter.xls;
    using elmevio.ui.host.dotnet.debug;
    using elmevio.ui.host.dotnet.fileop;
    using elmevio.ui.host.dotnet.registration;
    using Exception = System.Exception;
    using elmevio.ui.host.converter.xls;

    public class Application {
        #region Fields

        /// <summary>
        /// Created in the constructor and disposed in doExit.
        /// </summary>
        private readonly Disposable logs;
        /// <summary>
        /// Shared: the constructor takes the log directory from it, and run passes it on to
        /// AppMain.
        /// </summary>
        private readonly SystemPathsRetrieverIntf sysPathsRetr;

        #endregion Fields
        #region Constructors

        private Application() {
            this.sysPathsRetr = elmevio.ui.appLogic.systempaths.SystemPathsFactory.create();
            // The same version string is passed to AppMain in run.
            logs = ScmLogs.CreateLogs("", "cur11_200601181026_dotnet", false,
                sysPathsRetr.getUserDataDir());
            // Subscribed before run, so exceptions thrown on the UI thread during startup and
            // afterwards reach excHandler.
            System.Windows.Forms.Application.ThreadException +=
                new System.Threading.ThreadExceptionEventHandler(excHandler);
        }

        #endregion Constructors
        #region Methods

        private void run(String[] args) {
            System.Drawing.Image[] images = Images.getImages();
            System.Drawing.Image[] appImages = Images.getAppImages();
            System.Windows.Forms.Cursor[] cursors = Images.getCursors();
            ImageSet imageSet = FrameworkCreator.createImageSet(images, Images.getImages32x32(),
                cursors, Images.getIcons(), appImages);
            FontsMetrics fontsMetrics = FmtrFactory.createSystemFontsMetrics();
            HelpFuncImpl helpFunc = new HelpFuncImpl();
            elmevio.ui.compLib.@base.CompsFactory compsFactory =
                    WinFormsCompsFactory.createCompsFactory(imageSet, 1, 
                            fontsMetrics.getFontMS(65536));            
            ChartFactory chartFactory = WinChartFactory.create();
            ElmevioCompsFactory elmevioCompsFactory = WinFormsElmevioCompsFactory.createCompsFactory();
            ImageFactory imageFactory = WinImageFactory.create(NetImageIO.create());

            ocean.common.Proc doExit = new ProcDelegate(this.doExit);
            elmevio.ui.host.dotnet.clipboard.Clipboard clipboard =
                new elmevio.ui.host.dotnet.clipboard.Clipboard();
            SQLDriver sqlDriver = DotnetSQLDriver.create();
            MailSender mailSender = new MailSenderImpl();
            XMLReader xmlReader = new DotnetXMLReader();
            OracleSQLDriverIntf oracleDriverIntfOrNull = JdbcOracleDriver.tryCreate();
            XlsSheetRendererIntf xlsRenderer = new XlsSheetRenderer();
            RegistrationHandler regHandler = new RegistrationHandlerImpl();
            FileOperationsHandler fop = new FileOperationsHandlerImpl(new ErrorFuncImpl());
            AppMain appMain = new AppMain(args, compsFactory, chartFactory, imageFactory,
                elmevioCompsFactory, imageSet, fontsMetrics, clipboard, doExit,
                "cur11_200601181026_dotnet",
                sqlDriver, xmlReader, oracleDriverIntfOrNull, mailSender, xlsRenderer, fop,
                helpFunc, sysPathsRetr, regHandler);            
            FrameHandle frame = appMain.getFrameH();
            // The help function is created before the frame exists, so its parent window can only
            // be set once AppMain has built the frame.
            helpFunc.setParent(frame.getParentComp().getParent());

            // Run with no form keeps the loop going whichever windows close; it returns only after
            // Application.Exit in doExit.
            System.Windows.Forms.Application.Run();
        }

        private void doExit() {
            logs.dispose();
            System.Windows.Forms.Application.Exit();
            // Ends the process with exit code 0 straight after asking the message loop to stop.
            System.Environment.Exit(0);
        }

        private void excHandler(object sender, System.Threading.ThreadExceptionEventArgs t) {
            System.Console.WriteLine("Application.ThreadException handler: " +
                t.Exception.Message);
            Err.info(t.Exception);
        }

        #endregion Methods
        #region Static Methods

        /// <summary>
        /// WinForms needs a single-threaded apartment for the clipboard and OLE-based features.
        /// </summary>
        [STAThread]
        public static void Main(String[] args) {
            Application app = new Application();
            app.run(args);
        }
        #endregion Static Methods
    }
}
