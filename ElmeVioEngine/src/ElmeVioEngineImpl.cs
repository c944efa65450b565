/*
 * Implements the COM engine: a client sets properties, may read or change report parameters, runs
 * one render or edit action, then waits for Quit. The report path, data source, file path and
 * language live in a command object, and the page range and printer live in printer settings; each
 * setter stores the object that the set call returns. Before each render, the data-source string
 * is parsed into an MSSQL, Oracle or XML connection. Every action sets InProgress, and doQuit
 * raises Quit and clears it: on failure, through a QuitProc, when the preview window closes, when
 * the designer process exits, or right after an XLS export.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Text.RegularExpressions;

using elmevio.ui.host;
using elmevio.ui.host.dotnet.debug;
using elmevio.ui.host.dotnet.intf;
using elmevio.ui.host.dotnet.intf.types;
using elmevio.ui.framework;

using ocean.common;

using elmevio.designer.types;
using elmevio.odl.intf.types;
using elmevio.odl.intf.types.query;
using java.lang;

using schema.valmetix;
using schema.runtime.datatypes;

using com.dalnerix.elmevio.api.v1sdk.dotnet;

using java.io;
using Object = System.Object;
using String = System.String;
using Exception = System.Exception;
using Process = System.Diagnostics.Process;
using File = java.io.File;

namespace elmevio.engine
{
	[ComVisible(true)]
	[Guid("FEF1F2F4-000B-4ecf-B448-202D44B7CF6C")]
	[ComSourceInterfaces(typeof(ElmeVioEngineEvents))]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("ElmeVioEngine.2.0")]
	public class ElmeVioEngineImpl : ElmeVioEngine
	{
		/// <summary>
		/// Built on first use from ReportFilePath and reused after that; see getParametersFunc.
		/// </summary>
		private ParametersFunc parametersFuncOrNull;
		private PrinterSettings settings;
		/// <summary>
		/// Holds the report path, data source, file path and language, plus the parameter arguments
		/// that Edit sends to the designer process.
		/// </summary>
		private DesignerCommand command;
		private String exportOutFilePath;
		private bool inProgress;
		private Process processOrNull;
		private bool prompting;

		/// <summary>
		/// Runs once before the type is first used, so logging exists before any instance does.
		/// </summary>
		static ElmeVioEngineImpl()
		{
			ScmLogs.CreateLogs("engine", "cur11_200601181026_dotnet", true);
		}

		/// <summary>
		/// Every string starts empty and prompting starts off, so DataSource and ReportFilePath
		/// must be set before an action.
		/// </summary>
		public ElmeVioEngineImpl()
		{
			parametersFuncOrNull = null;
			settings = PrinterSettings.create("", null, null, null, null, null, null);
			command = DesignerCommand.create("", "", "", RSQueryArgs.EMPTY, "");
			exportOutFilePath = "";
			inProgress = false;
			processOrNull = null;
			prompting = false;
		}

		#region Render operations

		public void PrintOut()
		{
			Print();
		}

		/// <summary>
		/// On success Quit is not raised here; the QuitProc passed to the print call is what raises
		/// it. On any failure, Quit is raised first and then the exception is rethrown to the COM
		/// caller.
		/// </summary>
		public void Print()
		{
			inProgress = true;

			try
			{
				String dataSource = DataSource;
				DBConnection db = tryMkConnection(dataSource);
				
				if (db != null)
				{
					String report = ReportFilePath;
					Printout pdf = preparePrintout(report, db, getParametersFunc().GetParameters(),  Language);
					ElmevioAPI.print(settings.setJob(report), pdf, new QuitProc(this));
				}
				else
				{
					throw new Exception("Incorrect DataSource: " + maskDataSource(dataSource));
				}
			}
			catch (Exception exc)
			{
				doQuit();
				throw exc;
			}
		}

		/// <summary>
		/// Follows the same flow as Print, but writes the prepared printout as a PDF to
		/// ExportOutFilePath.
		/// </summary>
		public void ExportToPDF()
		{
			inProgress = true;

			try
			{
				String dataSource = DataSource;
				DBConnection db = tryMkConnection(dataSource);
				
				if (db != null)
				{
					String report = ReportFilePath;
					Printout pdf = preparePrintout(report, db, getParametersFunc().GetParameters(), Language);
					ElmevioAPI.generatePDFEx(mkFile(ExportOutFilePath), settings.setJob(report), pdf, new QuitProc(this));
				}
				else
				{
					throw new Exception("Incorrect DataSource: " + maskDataSource(dataSource));
				}
			}
			catch (Exception exc)
			{
				doQuit();
				throw exc;
			}
		}

		/// <summary>
		/// With Prompting on, a temporary Form is passed to the prompting call and disposed once
		/// that call returns.
		/// </summary>
		private Printout preparePrintout(String report, DBConnection db, Parameters pars, String lang)
		{
			Printout printout;

			if (prompting)
			{
				Form promForm = new Form();
				printout = ElmevioAPI.preparePrintoutWithPrompting(mkFile(report), db, pars, lang, promForm);
				promForm.Dispose();
			}
			else
			{
				printout = ElmevioAPI.preparePrintout(mkFile(report), db, pars, lang);
			}

			return printout;
		}

		/// <summary>
		/// No completion callback is passed here, so Quit is raised in finally as soon as the XLS
		/// call returns, whether it succeeded or threw. Any exception still propagates after that.
		/// </summary>
		public void ExportToXLS()
		{
			inProgress = true;

			try
			{
				String dataSource = DataSource;
				DBConnection db = tryMkConnection(dataSource);
			
				if (db != null)
				{
					String report = ReportFilePath;
					String file = ExportOutFilePath;
					
					if (prompting)
					{
						Form promForm = new Form();
						ElmevioAPI.generateXLSWithPrompting(mkFile(report), db, getParametersFunc().GetParameters(), mkFile(file), Language, promForm);
						promForm.Dispose();
					}
					else
					{
						ElmevioAPI.generateXLS(mkFile(report), db, getParametersFunc().GetParameters(), mkFile(file));
					}
				}
				else
				{
					throw new Exception("Incorrect DataSource: " + maskDataSource(dataSource));
				}
			}
			finally
			{
				doQuit();
			}
		}

		/// <summary>
		/// Shows the preview in a non-modal, maximized window and returns at once. Quit is raised
		/// when that window closes, or immediately if preparing the preview fails.
		/// </summary>
		public void View()
		{
			inProgress = true;

			try
			{
				String dataSource = DataSource;
				DBConnection db = tryMkConnection(dataSource);
				
				if (db != null)
				{
					String report = ReportFilePath;
					String file = ExportOutFilePath;

					Printout pdf = preparePrintout(report, db, getParametersFunc().GetParameters(),  Language);
					Control winPreview = FrameworkGetter.getNativeComp(ElmevioAPI.preview(settings, pdf, Language).getComp());
					winPreview.Dock = DockStyle.Fill;

					Form form = new Form();
					form.Controls.Add(winPreview);
					form.ShowInTaskbar = false;
					form.SetDesktopBounds(30, 30, 700, 500);
					form.StartPosition = FormStartPosition.CenterScreen;
					form.WindowState = FormWindowState.Maximized;
					form.Closing += formClosing;
					form.Show();
				}
				else
				{
					throw new Exception("Incorrect DataSource: " + maskDataSource(dataSource));
				}
			}
			catch (Exception exc)
			{
				Console.WriteLine(exc);
				doQuit();
				throw exc;
			}
		}

		/// <summary>
		/// Raises Quit as the preview window begins to close; the close is never cancelled.
		/// </summary>
		private void formClosing(Object sender, System.ComponentModel.CancelEventArgs e)
		{
			doQuit();
		}
		
		#endregion

		#region Edit operations

		/// <summary>
		/// InProgress is set before the checks, so each early return goes through doQuit to clear
		/// it again.
		/// </summary>
		public void Edit()
		{
			inProgress = true;

			// If the designer is missing or ElmeVio is unregistered, Quit is raised at once so
			// callers waiting on it are not left hanging.
			String designerPath = tryGetDesignerPath();

			if (designerPath == null)
			{
				String msg = "The component OCEAN ElmeVio Designer is not installed.";
				String capt = "OCEAN ElmeVio";
				MessageBox.Show(msg, capt, MessageBoxButtons.OK, MessageBoxIcon.Information);
				doQuit();
				return;
			}

			if (!ElmevioAPI.isElmeVioRegistered())
			{
				String msg = "OCEAN ElmeVio is not registered.";
				String capt = "OCEAN ElmeVio";
				MessageBox.Show(msg, capt, MessageBoxButtons.OK, MessageBoxIcon.Information);
				doQuit();
				return;
			}

			DoEdit(designerPath);
		}

		/// <summary>
		/// Starts the designer with -designer and sends it the command as XML on standard input.
		/// EnableRaisingEvents is needed for Exited to fire, and processExited raises Quit when the
		/// designer ends.
		/// </summary>
		private void DoEdit(String designerPath)
		{
			processOrNull = new Process();
			processOrNull.StartInfo.FileName = designerPath;
			processOrNull.StartInfo.Arguments = "-designer";
			processOrNull.StartInfo.RedirectStandardInput = true;
			processOrNull.StartInfo.RedirectStandardInput = true;
			processOrNull.StartInfo.UseShellExecute = false;
			processOrNull.EnableRaisingEvents = true;
			processOrNull.Exited += processExited;

			// Quit is raised here only when Start throws. Once the process is running, its exit
			// raises Quit, even if sending the command failed.
			bool started = false;
			
			try
			{
				processOrNull.Start();
				started = true;
			
				// Copies the report's current parameter values into the command, so the designer
				// receives them.
				command = command.setParams(getParametersFunc().GetParameters().getRSQueryArgs());

				writeCommand(command, processOrNull.StandardInput);

				Console.WriteLine("Execute ElmeVioDesigner");
			}
			catch (Exception exc)
			{
				Err.info(exc);
				String path2 = processOrNull.StartInfo.FileName;
				Err.info("Nie można uruchomić aplikacji ElmeVio: " + path2);
			}
			finally
			{
				if (!started)
					doQuit();
			}
		}

		/// <summary>
		/// Closing the writer ends the child's standard input, so the designer gets the whole
		/// command followed by end of input.
		/// </summary>
		private static void writeCommand(DesignerCommand cmd, StreamWriter sw)
		{
			String textCmd = ValmeTix.writeXML(cmd, DesignerCommand.SCHEMA, "DesignerCommand");
			sw.Write(textCmd);
			sw.Flush();
			sw.Close();
		}

		/// <summary>
		/// Loads the designer assembly by its full strong name and returns the file it came from,
		/// which DoEdit runs. Any load failure returns null.
		/// </summary>
		private static String tryGetDesignerPath()
		{
			try
			{
				String fullAssemblyName = "ElmeVioDesigner, Version=2.0.0.0, Culture=neutral, PublicKeyToken=c6b7bb955db05329";
				Assembly designer = Assembly.Load(fullAssemblyName);
				return designer.Location;
			}
			catch
			{
				return null;
			}
		}

		private void processExited(Object sender, EventArgs e)
		{
			doQuit();
		}

		#endregion

		#region Parameters operations

		/// <summary>
		/// These parameter methods forward to the one cached ParametersFunc, so they see and change
		/// the same values that the render actions and Edit use.
		/// </summary>
		public int GetValueParametersCount()
		{
			return getParametersFunc().GetValueParametersCount();
		}

		public int GetEntityParametersCount()
		{
			return getParametersFunc().GetEntityParametersCount();
		}

		public int GetEntityParameterKeysCount(int entityIndex)
		{
			return getParametersFunc().GetEntityParameterKeysCount(entityIndex);
		}

		public String GetEntityParameterKeyName(int entityIndex, int keyIndex)
		{
			return getParametersFunc().GetEntityParameterKeyName(entityIndex, keyIndex);
		}

		public String GetEntityParameterKeyType(int entityIndex, int keyIndex)
		{
			return getParametersFunc().GetEntityParameterKeyType(entityIndex, keyIndex);
		}

		public String GetEntityParameterKeyValue(int entityIndex, int keyIndex)
		{
			return getParametersFunc().GetEntityParameterKeyValue(entityIndex, keyIndex);
		}

		public String GetEntityParameterName(int entityIndex)
		{
			return getParametersFunc().GetEntityParameterName(entityIndex);
		}

		public String GetEntityParameterType(int entityIndex)
		{
			return getParametersFunc().GetEntityParameterType(entityIndex);
		}

		public String GetValueParameterName(int index)
		{
			return getParametersFunc().GetValueParameterName(index);
		}

		public String GetValueParameterType(int index)
		{
			return getParametersFunc().GetValueParameterType(index);
		}

		public String GetValueParameterValue(int index)
		{
			return getParametersFunc().GetValueParameterValue(index);
		}

		public void SetEntityParameterKeyValue(int entityIndex, int keyIndex, String value)
		{
			getParametersFunc().SetEntityParameterKeyValue(entityIndex, keyIndex, value);
		}

		public void SetValueParameterValue(int index, String value)
		{
			getParametersFunc().SetValueParameterValue(index, value);
		}

		public int GetListParametersCount()
		{
			return getParametersFunc().GetListParametersCount();
		}

		public String GetListParameterName(int index)
		{
			return getParametersFunc().GetListParameterName(index);
		}

		public String GetListParameterType(int index)
		{
			return getParametersFunc().GetListParameterType(index);
		}

		public int GetListParameterItemsCount(int index)
		{
			return getParametersFunc().GetListParameterItemsCount(index);
		}

		public String GetListParameterValue(int index, int listIndex)
		{
			return getParametersFunc().GetListParameterValue(index, listIndex);
		}

		public void SetListParameterValue(int index, int listIndex, String value)
		{
			getParametersFunc().SetListParameterValue(index, listIndex, value);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Kept in the command object, so the same value drives rendering and is sent to the
		/// designer by Edit.
		/// </summary>
		public String DataSource
		{
			get { return command.getDataSource(); }
			set { command = command.setDataSource(value); }
		}

		public String ReportFilePath
		{
			get { return command.getReportFilePath(); }
			set { command = command.setReportFilePath(value); }
		}

		public String UFNFilePath
		{
			get { return command.getUfnFilePath(); }
			set { command = command.setUfnFilePath(value); }
		}

		public String Language
		{
			get { return command.getLanguage(); }
			set { command = command.setLanguage(value); }
		}

		/// <summary>
		/// -1 means unset: setting -1 stores null, and a stored null reads back as -1. Setting 3
		/// stores 3 and reads back 3.
		/// </summary>
		public int FromPage
		{
			get { return getIntNonNull(settings.tryGetPrintFromPage(), -1); }
			set { settings = settings.setPrintFromPage(tryGetIntNull(value, -1)); }
		}

		public int ToPage
		{
			get { return getIntNonNull(settings.tryGetPrintToPage(), -1); }
			set { settings = settings.setPrintToPage(tryGetIntNull(value, -1)); }
		}

		/// <summary>
		/// An empty string means no device and maps to null, the same way -1 does for pages.
		/// </summary>
		public String PrinterDeviceName
		{
			get { return getStrNonNull(settings.tryGetDeviceName(), ""); }
			set { settings = settings.setDeviceName(tryGetStrNull(value, "")); }
		}

		/// <summary>
		/// Kept in its own field rather than in the command, so Edit does not send it to the
		/// designer.
		/// </summary>
		public String ExportOutFilePath
		{
			get { return exportOutFilePath; }
			set { exportOutFilePath = value; }
		}

		public bool Prompting
		{
			get { return prompting; }
			set { prompting = value; }
		}
		/// <summary>
		/// Makes the same two checks as Edit, and makes them again on every read.
		/// </summary>
		public bool EditEnabled
		{
			get
			{
				String designerPath = tryGetDesignerPath();
				bool isRegistered = ElmevioAPI.isElmeVioRegistered();
				return designerPath != null && isRegistered;
			}
		}

		public bool InProgress
		{
			get { return inProgress; }
		}
		#endregion

		#region Privates or Statics

		/// <summary>
		/// Created once from the ReportFilePath in effect at the first call. Later changes to
		/// ReportFilePath do not rebuild it, so set the report before any parameter or render call.
		/// </summary>
		private ParametersFunc getParametersFunc()
		{
			if (parametersFuncOrNull == null)
				parametersFuncOrNull = ParametersFunc.mkFunc(ReportFilePath);

			return parametersFuncOrNull;
		}

		private static int getIntNonNull(Long num, int def)
		{
			if (num != null)
				return num.intValue();

			return def;
		}

		private static Long tryGetIntNull(int num, int nil)
		{
			if (num != nil)
				return new Long(num);

			return null;
		}

		private static String getStrNonNull(String str, String def)
		{
			if (str != null)
				return str;

			return def;
		}

		private static String tryGetStrNull(String str, String nil)
		{
			if (str != nil)
				return str;

			return null;
		}

		/// <summary>
		/// Picks the connection kind by prefix: mssql:: or oracle:: goes to the SQL parser, and
		/// xml:: goes to the XML parser. Anything else, or a string of 7 characters or fewer, gives
		/// null, which callers report as an incorrect data source. Example:
		/// mssql::server=s;database=d;uid=u;pwd=p; is stripped to server=s;database=d;uid=u;pwd=p;
		/// and parsed as MSSQL.
		/// </summary>
		private static DBConnection tryMkConnection(String dataSource)
		{
			if (dataSource.Length > 7)
			{
                String mssqlInitStr = "mssql::";
                String oracleInitStr = "oracle::";
                String xmlInitStr = "xml::";

				if (dataSource.IndexOf(mssqlInitStr) == 0)
				{
					dataSource = dataSource.Substring(mssqlInitStr.Length);
					return tryGetSQLConnection(false, dataSource);
				}

				if (dataSource.IndexOf(oracleInitStr) == 0)
				{
					dataSource = dataSource.Substring(oracleInitStr.Length);
					return tryGetSQLConnection(true, dataSource);
				}

				if (dataSource.IndexOf(xmlInitStr) == 0)
				{
					dataSource = dataSource.Substring(xmlInitStr.Length);
					return tryGetXMLConnection(dataSource);
				}
			}

			return null;
		}

		/// <summary>
		/// Hides the password before the string goes into an exception message; for example,
		/// PWD=abc;uid=x becomes pwd=***;uid=x.
		/// </summary>
		private static String maskDataSource(String dataSource)
		{
			return Regex.Replace(dataSource, "pwd=[^;]*", "pwd=***", RegexOptions.IgnoreCase);
		}

		/// <summary>
		/// Needs uri=...;xsd=...; including the final semicolon, in any letter case. The greedy
		/// groups split at the last ;xsd= and the last semicolon, so uri=a.xml;xsd=a.xsd; gives
		/// a.xml and a.xsd.
		/// </summary>
		private static DBConnection tryGetXMLConnection(String dataSource)
		{
            String patt = "uri=(.*);xsd=(.*);";

			MatchCollection matches = Regex.Matches(dataSource, patt, RegexOptions.IgnoreCase);

			if (matches.Count == 1)
			{
				Match m = matches[0];
				
				if (m.Success)
				{
					String u = m.Groups[1].Value;
					String x = m.Groups[2].Value;

					return DBConnection.createXMLDataSource(u, x);
				}
			}

			return null;
		}

		/// <summary>
		/// Needs four fields in fixed order, each ending in a semicolon; the oracle flag only
		/// chooses which factory is called. Example: server=s;database=d;uid=u;pwd=p; yields s, d,
		/// u and p.
		/// </summary>
		private static DBConnection tryGetSQLConnection(bool oracle,String dataSource)
		{
		    String patt = "server=(.*);database=(.*);uid=(.*);pwd=(.*);";

			MatchCollection matches = Regex.Matches(dataSource, patt, RegexOptions.IgnoreCase);

			if (matches.Count == 1)
			{
				Match m = matches[0];
				
				if (m.Success)
				{
					String s = m.Groups[1].Value;
					String d = m.Groups[2].Value;
					String u = m.Groups[3].Value;
					String p = m.Groups[4].Value;

					if (oracle)
					{
						return DBConnection.createOracle(s, d, u, p);
					}
					else
					{
						return DBConnection.createMSSQL(s, d, u, p);
					}
				}
			}

			return null;
		}


		private static File mkFile(String file)
		{
			File result = new File(file);
			return result;
		}

		/// <summary>
		/// Raises Quit before clearing InProgress, so a handler that reads InProgress still sees
		/// true.
		/// </summary>
		private void doQuit()
		{
			if (quitHandler != null)
				quitHandler();

			inProgress = false;
		}

		private QuitHandler quitHandler;

		/// <summary>
		/// Synchronized accessors lock the instance, so adds and removes made from different
		/// threads do not lose handlers.
		/// </summary>
		public event QuitHandler Quit
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { quitHandler = quitHandler + value; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { quitHandler = quitHandler - value; }
		}

		#endregion Privates or Statics

		#region -> class QuitProc

		/// <summary>
		/// Handed to the print and PDF calls; its run raises the engine's Quit and clears
		/// InProgress.
		/// </summary>
		private class QuitProc : Proc
		{
			private readonly ElmeVioEngineImpl parent;

			public QuitProc(ElmeVioEngineImpl parent) 
			{
				this.parent = parent;
			}

			public void run()
			{
				parent.doQuit();
			}
		}

		#endregion
	}
}
