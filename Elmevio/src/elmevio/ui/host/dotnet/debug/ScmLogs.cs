/*
 * Sets up session logging. It picks a fresh file under a .scmlogs directory, then sends Console
 * output and error, and Java's System.out and System.err, to both the original console and that
 * file through one TextMultiWriter. CreateLogs chooses the directory. doCreateLogs does the wiring
 * in a fixed order and returns a Disposable that closes the file and empties the multiplexer.
 * GetText and the date helpers build the zero- or space-padded numbers used in file names and log
 * prefixes.
 */
using System;
using System.Text;
using System.IO;

namespace elmevio.ui.host.dotnet.debug {
	
	/// <summary>
	/// User logs. Writes to standard output using SCM format. Writes to disk '%USERPROFILE%\.scmlogs\elmevio_X.txt'.
	/// </summary>
	public class ScmLogs {
		
		private const string DebugFilePrefix = "elmevio_";
		
		private const string DebugFileExt = ".txt";

		public ScmLogs() {}
		
		/// <summary>
		/// dispose closes the file first, then empties the multiplexer's writer list. Console and
		/// the Java streams stay pointed at the now empty multiplexer, so later output goes
		/// nowhere.
		/// </summary>
		private class LogDisposer : ocean.common.Disposable {
			
			private readonly StreamWriter fileLog;
			private readonly TextMultiWriter logWriter;
			
			
			public LogDisposer(StreamWriter fileLog, TextMultiWriter logWriter) {
				this.fileLog = fileLog;
				this.logWriter = logWriter;
			}
			
			public void dispose() {
				fileLog.Close();
				logWriter.Close();
			}
		}
		
		/// <summary>
		/// Creates debug logs to user environment (user's profile directory)<br/>
		/// Uses: ScmLogs.CreateLogs("$APPN$", "$APPV$", true)
		/// </summary>
		/// <param name="app">Application name</param>
		/// <param name="version">Application version</param>
		/// <param name="autoFlush">Use <code>true</code> for final application <code>false</code> for fast logging</param>
		/// <returns>Disposable object</returns>
		public static ocean.common.Disposable CreateLogs(String app, String version, bool autoFlush) {
			string dirName = GetDebugDirectory();
			
			return doCreateLogs(app, version, autoFlush, dirName);
		}
		
		/// <summary>
		/// Creates debug logs in the given parent directory<br/>
		/// Uses: ScmLogs.CreateLogs("$APPN$", "$APPV$", true, "TestAccept")
		/// </summary>
		/// <param name="app">Application name</param>
		/// <param name="version">Application version</param>
		/// <param name="autoFlush">Use <code>true</code> for final application <code>false</code> for fast logging</param>
		/// <param name="dirName">Parent directory</param>
		/// <returns>Disposable object</returns>
		public static ocean.common.Disposable CreateLogs(String app, String version, bool autoFlush, string dirName) {
			// A relative dirName is resolved against the current directory before .scmlogs is
			// appended.
			dirName = GetDebugDirectory(dirName);
			
			return doCreateLogs(app, version, autoFlush, dirName);
		}
		
		/// <summary>
		/// app must not be null, since its Length is read. CreateDirectory does nothing when the
		/// directory already exists.
		/// </summary>
		private static ocean.common.Disposable doCreateLogs(String app, String version, bool autoFlush, string dirName) {
			Directory.CreateDirectory(dirName);
			
			TextMultiWriter logWriter = TextMultiWriter.Create();
			
			// Find unique name for debug log
			app = app.Length == 0 ? DebugFilePrefix : DebugFilePrefix + app + "_";
			// By here app is the file prefix: an empty app gives elmevio_, and Demo gives
			// elmevio_Demo_. The first try is prefix, minute stamp and .txt; each clash adds _1,
			// _2 and so on. The stamp is read again on each pass, so crossing a minute boundary
			// changes it during the search.
			int i = 0;
			string fileName;
			do {
				fileName = i == 0 ? 
				    app + GetCurrentDateDebug(false) + DebugFileExt
				    : app + GetCurrentDateDebug(false) + "_" + i + DebugFileExt;
				i++;
			} while (File.Exists(dirName + "/" + fileName));
			
			// Printed before the redirect below, so this line reaches only the original console
			// and not the file.
			Console.WriteLine("ScmLogs: " + dirName + "\\" + fileName);
			
			// To console writer
			logWriter.AddWriter(Console.Out);
			
			StreamWriter fileLog = File.CreateText(dirName + "/" + fileName);
			// With autoFlush false, file output can sit in the buffer until Flush or Close.
			fileLog.AutoFlush = autoFlush;
			logWriter.AddWriter(fileLog);
				
			// Console.Out was added to the multiplexer before this call, so it still holds the
			// real console. Adding Console.Out after SetOut would make the multiplexer write into
			// itself.
			Console.SetOut(logWriter.GetWriter());
			Console.SetError(logWriter.GetWriter());
			
			
			// Console.WriteLine reaches MultiWriter.WriteLine and gets a prefix line. The
			// Console.Write calls below pass through with no prefix, which is why they end in an
			// explicit \n.
			Console.WriteLine("Application version: " + version);
			Console.Write("Started at " + GetCurrentDateDebug(true) + "\n");
			Console.Write("\n");
			Console.Write("Legend: TimeFromStart TimeSinceLastLog GDIHandlers UserHandlers ThreadID AllocMegabytes ListenerCount Class.Method\n");
			Console.Write("\n");
			Console.Write("TimeFromStart - TotalMinutes:Seconds\n");
			Console.Write("TimeSinceLastLog - s=Seconds m=Milliseconds(1/1000s)\n");
			Console.Write("TimeSinceLastLog resolution - 1/" + Win32Kernel.getCounterFrequency() + "s\n");
			Console.Write("TimeSinceLastLog is without create and write debug line time aprox. 0,5m \n");
			Console.Write("Class.Method - could be in format Class+NestedClass.Method\n");
			Console.Write("ThreadID - <> for WinForms ThreadID\n");

			// Java output shares the same multiplexer and lock, so .NET and Java lines interleave
			// in one file in call order.
			PrintStreamWriter printStreamWriter = PrintStreamWriter.Create(logWriter.GetWriter());
			java.lang.System.setOut(printStreamWriter.GetStream());
			java.lang.System.setErr(printStreamWriter.GetStream());

			return new LogDisposer(fileLog, logWriter);
		}
		
		private static string GetDebugDirectory() {
			string personalDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			
			DirectoryInfo dirInfo = new DirectoryInfo(personalDir);
			return Path.Combine(dirInfo.Parent.FullName, ".scmlogs");
		}
		
		private static string GetDebugDirectory(string dirName) {
			DirectoryInfo dirInfo = new DirectoryInfo(dirName);
			return Path.Combine(dirInfo.FullName, ".scmlogs");
		}

		public static string GetText(int value, int chars) {
			return GetText(value, chars, true);
		}
		
		/// <summary>
		/// Adds one pad char for each power of ten, from 10 up to 10^(chars-1), that is greater
		/// than value. So 7 with chars 3 becomes 007, 45 becomes 045, and 1234 stays 1234 without
		/// truncation. A chars of 1 or less adds nothing, and zero false pads with spaces.
		/// </summary>
		public static string GetText(int value, int chars, bool zero) {
			StringBuilder buf = new StringBuilder();
			int m = 10;
			while(chars > 1) {
				if (value < m) {
					if (zero) {
						buf.Append('0');
					} else {
						buf.Append(' ');
					}
				}
				chars--;
				if (chars > 1) {
					m *= 10;
				}
			}
			buf.Append(Convert.ToString(value));
			return buf.ToString();
		}
		
		/// <summary>
		/// Returns current date in form "YYYYMMDDHHmmss'uuu" or when <code>seconds == false</code> "YYYYMMDDHHmm"
		/// </summary>
		public static string GetCurrentDateDebug(bool seconds) {
			DateTime cal = DateTime.Now;
		
			String actDate = cal.Year + GetText(cal.Month, 2)
				+ GetText(cal.Day, 2) + GetText(cal.Hour, 2) + GetText(cal.Minute, 2);
			if (seconds) {
				actDate += GetText(cal.Second, 2);
				actDate = actDate + "'" + GetText(cal.Millisecond, 3);
			}
			return actDate;
		}
		
		/// <summary>
		/// The same time part that GetCurrentDateDebug(true) appends, without the date.
		/// </summary>
		public static string GetCurrentTimeDebug() {
			DateTime cal = DateTime.Now;

			StringBuilder sb = new StringBuilder();
			sb.Append(GetText(cal.Hour, 2));
			sb.Append(GetText(cal.Minute, 2));
			sb.Append(GetText(cal.Second, 2));
			sb.Append("'");
			sb.Append(GetText(cal.Millisecond, 3));
			return sb.ToString();
		}
	}
}
