// Stand-in for the Visual J# runtime (vjslib): java.lang.Runtime, written from the project's callers.
// exec starts the command through System.Diagnostics.Process.
using Diag = global::System.Diagnostics;

namespace java.lang
{
	/// <summary>
	/// exec(string) splits the command only on spaces and tabs, unlike Java's Runtime.exec, whose
	/// StringTokenizer also splits on newline, carriage return and form feed.
	/// </summary>
	public class Runtime
	{
		private static readonly Runtime runtime = new Runtime();

		private Runtime() { }

		public static Runtime getRuntime() { return runtime; }

		public virtual Process exec(string command) { return exec(command.Split(new char[] { ' ', '\t' }, global::System.StringSplitOptions.RemoveEmptyEntries), null); }

		public virtual Process exec(string[] cmdarray) { return exec(cmdarray, null); }

		/// <summary>Starts cmdarray[0] with the other elements as arguments; envp ("name=value" each), when given, is the whole environment.</summary>
		public virtual Process exec(string[] cmdarray, string[] envp)
		{
			if (cmdarray == null || cmdarray.Length == 0) throw new IllegalArgumentException();
			Diag.ProcessStartInfo si = new Diag.ProcessStartInfo(cmdarray[0]);
			global::System.Text.StringBuilder args = new global::System.Text.StringBuilder();
			for (int i = 1; i < cmdarray.Length; i++)
			{
				if (i > 1) args.Append(' ');
				string a = cmdarray[i];
				args.Append(a.Length == 0 || a.IndexOfAny(new char[] { ' ', '\t', '"' }) >= 0 ? "\"" + a.Replace("\"", "\\\"") + "\"" : a);
			}
			si.Arguments = args.ToString();
			si.UseShellExecute = false;
			si.RedirectStandardInput = true;
			si.RedirectStandardOutput = true;
			si.RedirectStandardError = true;
			if (envp != null)
			{
				si.EnvironmentVariables.Clear();
				foreach (string e in envp)
				{
					int eq = e.IndexOf('=');
					if (eq > 0) si.EnvironmentVariables[e.Substring(0, eq)] = e.Substring(eq + 1);
				}
			}
			try { return new Child(Diag.Process.Start(si)); }
			catch (global::System.ComponentModel.Win32Exception e) { throw new java.io.IOException(e.Message); }
			catch (global::System.IO.IOException e) { throw new java.io.IOException(e.Message); }
		}

		private sealed class Child : Process
		{
			private readonly Diag.Process p;
			private readonly java.io.InputStream input, error;
			private readonly java.io.OutputStream output;

			internal Child(Diag.Process p)
			{
				this.p = p;
				input = new java.io.FileInputStream(p.StandardOutput.BaseStream);
				error = new java.io.FileInputStream(p.StandardError.BaseStream);
				output = new java.io.FileOutputStream(p.StandardInput.BaseStream);
			}

			public override java.io.InputStream getInputStream() { return input; }
			public override java.io.InputStream getErrorStream() { return error; }
			public override java.io.OutputStream getOutputStream() { return output; }

			public override int waitFor()
			{
				try { p.WaitForExit(); }
				catch (global::System.Threading.ThreadInterruptedException) { throw new InterruptedException(); }
				return p.ExitCode;
			}

			public override int exitValue()
			{
				if (!p.HasExited) throw new IllegalThreadStateException("process hasn't exited");
				return p.ExitCode;
			}

			public override void destroy() { try { if (!p.HasExited) p.Kill(); } catch (global::System.InvalidOperationException) { } }
		}
	}
}
