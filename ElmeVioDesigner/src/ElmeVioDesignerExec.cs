/*
 * Opens a report designer in its own process when given the single "-designer" argument; any other
 * arguments go to the regular host entry point. In designer mode, doMain reads a command from
 * standard input and builds Parameters and a database connection from a prefixed data-source
 * string. run then opens the designer and runs a message loop with no form. The nested handler
 * saves report bytes to the report file and returns the last saved bytes on reload. Its close
 * disposes the designer and calls Exit, which either ends the loop or, if the loop has not started
 * yet, sets exited so run never enters it.
 */
using System;
using System.Threading;
using System.Reflection;
using System.Runtime.InteropServices;

using System.Text.RegularExpressions;

using System.Windows.Forms;

using com.dalnerix.elmevio.api.v1sdk.dotnet;

using ocean.common;

using elmevio.ui.host.dotnet.debug;

using elmevio.designer.helpers;
using elmevio.designer.types;


namespace elmevio.designer {
public class ElmeVioDesignerExec {
 
  public ElmeVioDesignerExec(
      string reportFile, string ufnFile, string language, Parameters parameters, DBConnection db) {
      this.sync        = new ocean.common.Monitor();
      this.reportFile  = reportFile;
      this.ufnFile     = ufnFile;
      this.language    = language;
      this.parameters  = parameters;
      this.db          = db;
      this.exited      = false;
      this.waiting     = false;
  }
  
  /// <summary>
  /// The exited/waiting pair, held under sync, settles the race with close. If close ran during
  /// doEdit, exited is already true and the loop is skipped; otherwise waiting tells Exit to stop
  /// the loop. Exceptions are logged, not rethrown.
  /// </summary>
  public void run() {

    try {
      
        this.doEdit();
        {
          lock(sync) {
              if (exited) return;
              waiting = true;
          }
        }
        
        // With no main form, this returns only when Exit calls Application.Exit.
        Application.Run();        
          
    } catch(Exception e) {
	      Err.info(e);
    } 
  }
    
  private void doEdit() {    
        
      // An empty path gives null without touching the file system, and a failed load also gives
      // null.
      byte[] reportData= reportFile.Length == 0 ? null : FSUtils.tryLoadFile(reportFile);
      byte[] ufnData   = ufnFile.Length == 0 ? null : FSUtils.tryLoadFile(ufnFile);
    
      DesignerHandler handler = new MyDesignerHandler(this, reportFile, reportData);
      
      designerComp =
          ElmevioAPI.runDesigner(reportData, ufnData, handler, db, parameters, language, true);
      // If close ran while runDesigner was still working, it found designerComp unassigned, so the
      // new component is disposed here.
      lock(sync) {
          if (exited && designerComp != null) {
              designerComp.dispose();
              designerComp = null;
          }
      }
  }

  
  private readonly ocean.common.Monitor  sync;
  private readonly string reportFile;  
  private readonly string ufnFile;
  private readonly string language;
  private readonly Parameters parameters; 
  private readonly DBConnection db;
  
  private DesignerComp designerComp;    
  private bool exited;
  private bool waiting;

  
  
  /// <summary>
  /// Keeps the latest report bytes in memory, so tryReloadGrs returns the last saved data, or the
  /// bytes loaded at start (null if there were none).
  /// </summary>
  class MyDesignerHandler: DesignerHandler, elmevio.ui.host.dotnet.intf.DesignerHandler {

      public MyDesignerHandler(ElmeVioDesignerExec exec, string reportFile, byte[] reportDataOrNull) { 
          this.exec = exec;
          this.reportFile  = reportFile;
          this.reportDataOrNull  = reportDataOrNull;
      }
    
      /// <summary>
      /// The in-memory copy is replaced before the write, so even when saveFile rethrows, a later
      /// reload returns the new bytes.
      /// </summary>
      public void saveGrsAs(byte[] grs) {
          lock(sync) {
              reportDataOrNull = grs;
              FSUtils.saveFile(reportFile, grs);
          }
      }      
      
      public void saveGrs(byte[] grs) {
          lock(sync) {
              reportDataOrNull = grs;
              FSUtils.saveFile(reportFile, grs);
          }    
      }
      
      public byte[]  tryReloadGrs() {
          lock(sync) {
              return reportDataOrNull;
          }
      }
      
      /// <summary>
      /// Nulling the field ensures the designer is disposed at most once before the outer loop is
      /// asked to stop.
      /// </summary>
      public void close() {
          lock(sync) {
              if (exec.designerComp != null) {
                  exec.designerComp.dispose();
                  exec.designerComp = null;
              }
                          
              exec.Exit(0);                                            
          }
      }
      
      private readonly ElmeVioDesignerExec exec;
      private readonly string reportFile;      
      private byte[] reportDataOrNull;
      
      private readonly ocean.common.Monitor sync = new ocean.common.Monitor();
  }
  
  /// <summary>
  /// exitCode is not used. Whether run is already waiting decides between ending the loop now and
  /// flagging run to skip it.
  /// </summary>
  private void Exit(int exitCode) {      
    
    lock(sync) {
      if (waiting)
          Application.Exit();
      else
          exited = true;
    }
  }

  [STAThread] 
  public static void Main(string[] args) { 
    try {
      if(DesignerMode(args)) {
         doMain(); 
      } else {
         elmevio.ui.host.dotnet.main.Application.Main(args); 
      }

    } catch (Exception s) {
      Err.info(s);

      // With an empty exception message the fixed sentence ends in a period. Otherwise the message
      // follows a colon, quoted on its own line: "Bad file" appears as :  \n  "Bad file"\n.
      string msg1 = s.Message;
      string msg2 = "  W trakcie pracy wystąpił błąd";

      if (msg1.Equals("")) {
          msg2 += ".  \n";
      } else {
          msg2 += ":  \n  \"" + msg1 + "\"\n";
      }

      msg2 += "  OCEAN ElmeVio zostanie zamknięty.  ";
      msg2 += "\n";


      string caption = "OCEAN ElmeVio";
      MessageBox.Show(msg2, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
  }
  
  private static bool DesignerMode(string[] args) {
      // The match is case-sensitive, so "-Designer" or "-designer x" goes to the host instead.
      return args.Length == 1 && args[0].Equals("-designer");
  }
  
  private static void doMain() {
      Application.ThreadException += 
          new System.Threading.ThreadExceptionEventHandler(excHandler);
       
      Disposable logs =
          ScmLogs.CreateLogs("designer_impl", "cur11_200601181026_dotnet", true);
      
      try {          
          Console.WriteLine(typeof(ElmeVioDesignerExec).Assembly);
          // ReadToEnd blocks until standard input is closed, so the caller must close the stream
          // before the command is parsed.
          DesignerCommand command = 
              CommandReader.read(System.Console.In);
                  
          Console.WriteLine("command: " + command.ToString());

          Parameters parameters = 
              new Parameters(command.getParams());
          
          DBConnection db = tryMkConnection(command.getDataSource());
          // Throwing here reaches Main's handler, which shows the error box; the finally block
          // still prints "--end--" and disposes the logs.
          if(db == null)
              throw new Exception("Incorrect DataSource: " + command.getDataSource());

          new ElmeVioDesignerExec(
                  command.getReportFilePath(), command.getUfnFilePath(), 
                  command.getLanguage(), parameters, db).run();
      } finally {
          Console.WriteLine("--end--");
          logs.dispose();
      }
  }
  
  
  private static void excHandler(Object sender, ThreadExceptionEventArgs t) {
      Console.WriteLine("Application.ThreadException handler: " + t.Exception.Message);
      Err.info(t.Exception);
  }
  
  private static DBConnection tryMkConnection(string dataSource) {
      // Strings of 7 characters or fewer are rejected. A prefix counts only at index 0 and is
      // stripped before parsing: "oracle::server=h;database=d;uid=u;pwd=p;" passes "server=h;..."
      // to tryGetSQLConnection(true, ...).
      if(dataSource.Length > 7) {
          string mssql = "mssql::";
          string oracle = "oracle::";
          string xml = "xml::";
          
          
          if(dataSource.IndexOf(mssql) == 0) {
              dataSource = dataSource.Substring(mssql.Length);
              return tryGetSQLConnection(false, dataSource);
          }
          
          if(dataSource.IndexOf(oracle) == 0) {
              dataSource = dataSource.Substring(oracle.Length);
              return tryGetSQLConnection(true, dataSource);
          }          
          
          if(dataSource.IndexOf(xml) == 0) {
              dataSource = dataSource.Substring(xml.Length);
              return tryGetXMLConnection(dataSource);
          }          
      }
      
      return null;
  }
  
  private static DBConnection tryGetXMLConnection(string dataSource) {
      // The groups are greedy: "uri=a;xsd=b;" gives "a" and "b", but a semicolon inside a value
      // moves the split to the last "xsd=". Zero matches, or several across lines (. stops at a
      // newline), give null.
      string regExprString = "uri=(.*);xsd=(.*);";
      
      MatchCollection connParts = 
          Regex.Matches(dataSource, regExprString, RegexOptions.IgnoreCase);
      
      if  (connParts.Count == 1) {
          Match m = connParts[0];
          if(m.Success) {
              string uri = m.Groups[1].Value;
              string xsd = m.Groups[2].Value;              
              return DBConnection.createXMLDataSource(uri, xsd);
              
          }
      }

      return null;        
  }
  
  private static DBConnection tryGetSQLConnection(bool oracle, string dataSource) {
      // The keys must appear in this order, each ending with a semicolon, though case is ignored;
      // otherwise the result is null.
      string regExprString = "server=(.*);database=(.*);uid=(.*);pwd=(.*);";
      
      MatchCollection connParts = 
          Regex.Matches(dataSource, regExprString, RegexOptions.IgnoreCase);
      
      if  (connParts.Count == 1) {
          Match m = connParts[0];
          if(m.Success) {
              string server   = m.Groups[1].Value;
              string database = m.Groups[2].Value;
              string uid      = m.Groups[3].Value;
              string pwd      = m.Groups[4].Value;
              if(oracle)
                return DBConnection.createOracle(server, database, uid, pwd);
              else
                return DBConnection.createMSSQL(server, database, uid, pwd);
          }
      }

      return null;        
  }
}

}
