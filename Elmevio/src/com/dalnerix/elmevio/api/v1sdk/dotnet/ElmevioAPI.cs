using System;
using System.Windows.Forms;
using ocean.common;

namespace com.dalnerix.elmevio.api.v1sdk.dotnet
{
    using elmevio = global::elmevio;

    /// <summary>
    /// Every method here dereferences conn and pars (and pdoc where given) without a null check, so
    /// passing null for them throws.
    /// </summary>
    public class ElmevioAPI
    {
        //WRAPPER runs grapsql's report designer
        public static DesignerComp runDesigner(byte[] grsDataOrNull, byte[] ufnDataOrNull, DesignerHandler handler, DBConnection conn, Parameters pars, String langNameOrNull, bool userMode) 
        {
            // The handler is cast to the designer handler type, so it must also implement that
            // type or the cast throws before the designer opens.
            return new DesignerComp(elmevio.ui.host.dotnet.intf.UIIntf.runDesigner(
                                    (elmevio.logic.intf.appliers.EntityWithAttrs)null, grsDataOrNull, ufnDataOrNull,
                                    (elmevio.ui.host.dotnet.intf.DesignerHandler)handler,
                                    conn.getServer(),
                                    pars.getRSQueryArgs(),
                                    (String)null,
                                    langNameOrNull, userMode, (String[])null,true));
        }

        //WRAPPER opens an array of document pages for the specific data in grs and database
        public static Printout preparePrintout(java.io.File grsFile, DBConnection conn, Parameters pars, String langNameOrNull) 
        {
            elmevio.renderschema.PrintDoc printDoc = elmevio.ui.host.dotnet.intf.UIIntf.preparePrintout(grsFile, conn.getServer(), pars.getRSQueryArgs(),
                                                    (Byte[]) null, (String) null, langNameOrNull);
            return new Printout(printDoc);
        }

        //WRAPPER opens an array of document pages for the specific data in grs and database (with parameter prompting dialogue if needed)
        public static Printout preparePrintoutWithPrompting(java.io.File grsFile, DBConnection conn, Parameters pars, String langNameOrNull, Form parent) 
        {
            // The prompting overload needs a data source built from the server, while the plain
            // overload passes the server itself.
            elmevio.odl.intf.ODDLDataSource ds = elmevio.ui.host.dotnet.intf.helpers.Helpers.createDataSource(conn.getServer());
            // The order of the trailing arguments differs from the non-prompting overload: here
            // parent and language come before the two nulls.
            elmevio.renderschema.PrintDoc printDoc = elmevio.ui.host.dotnet.intf.UIIntf.preparePrintout(grsFile, ds, pars.getRSQueryArgs(), parent, langNameOrNull, 
                                                    (Byte[]) null, (String) null);
            
            return new Printout(printDoc);
        }

        //WRAPPER displays the previw dialogue (the full UI version)
        public static elmevio.ui.framework.CompHandle preview(elmevio.ui.host.dotnet.intf.types.PrinterSettings settings, Printout pdoc, String langNameOrNull) 
        {
            return elmevio.ui.host.dotnet.intf.UIIntf.previewEx(settings, pdoc.getPrintDoc(), langNameOrNull);
        }
        
        //WRAPPER prints (the full UI version - printer prompting wizard will be displayed)
        public static void print(elmevio.ui.host.dotnet.intf.types.PrinterSettings settings, Printout pdoc, ocean.common.Proc closing) 
        {
            elmevio.ui.host.dotnet.intf.UIIntf.printEx(settings, pdoc.getPrintDoc(), closing);
        }
        
        //WRAPPER prints to the specific pdf file
        public static void generatePDFEx(java.io.File outFile, elmevio.ui.host.dotnet.intf.types.PrinterSettings settings, Printout pdoc, ocean.common.Proc closing) 
        {
            elmevio.ui.host.dotnet.intf.UIIntf.generatePDFEx(outFile, settings, pdoc.getPrintDoc(), closing);
        }

        //WRAPPER generates the XLS file for the specific data in grs and database
        public static void generateXLS(java.io.File grsFile, DBConnection conn, 
                                       Parameters pars, java.io.File outFile, String langNameOrNull) 
        {
            elmevio.ui.host.dotnet.intf.UIIntf.generateXLS(grsFile, conn.getServer(), pars.getRSQueryArgs(), outFile, langNameOrNull);
        }

        //WRAPPER generates the XLS file for the specific data in grs and database
        public static void generateXLS(java.io.File grsFile, DBConnection conn, 
                                       Parameters pars, java.io.File outFile) 
        {
            // Same as the overload above with a null language name.
            elmevio.ui.host.dotnet.intf.UIIntf.generateXLS(grsFile, conn.getServer(), pars.getRSQueryArgs(), outFile, (String) null);
        }

        //WRAPPER generates the XLS file for the specific data in grs and database and calls parameter prompting dialog if needed
        public static void generateXLSWithPrompting(java.io.File grsFile, DBConnection conn, 
                                       Parameters pars, java.io.File outFile, String langNameOrNull, Form parent) 
        {
            // Passing parent selects the overload that can show the parameter prompting dialog
            // before the file is written.
            elmevio.ui.host.dotnet.intf.UIIntf.generateXLS(grsFile, conn.getServer(), pars.getRSQueryArgs(), outFile, parent, langNameOrNull);
        }
        
        //WRAPPER checks if elmevio is registered
        public static bool isElmeVioRegistered() 
        {
            return elmevio.ui.host.dotnet.intf.UIIntf.isElmeVioRegistered();
        }
    }
}
