// Stand-in for the Visual J# runtime (vjslib): java.lang.Throwable, written from the project's callers.
// J# convention: Java exceptions are .NET exceptions, so Throwable derives from System.Exception.
namespace java.lang
{
	public class Throwable : global::System.Exception
	{
		private string detailMessage;

		public Throwable() { }

		public Throwable(string message) : base(message) { detailMessage = message; }

		/// <summary>The Java message: null when none was given.</summary>
		public virtual string getMessage() { return detailMessage; }

		public virtual string getLocalizedMessage() { return getMessage(); }

		public override string Message { get { string m = getMessage(); return m ?? base.Message; } }

		/// <summary>J#'s Object.clone slot, which the project's exceptions override.</summary>
		public new virtual object MemberwiseClone() { return base.MemberwiseClone(); }

		public override string ToString() { return describe(this); }

		public virtual void printStackTrace() { printStackTrace(java.lang.System.err); }

		public virtual void printStackTrace(java.io.PrintStream s) { s.println(stackText(this)); }

		public virtual void printStackTrace(java.io.PrintWriter s) { s.println(stackText(this)); }

		/// <summary>Java's Throwable.toString: the class name, then ": message" when there is one.</summary>
		public static string describe(global::System.Exception e)
		{
			string m = e is Throwable t ? t.getLocalizedMessage() : e.Message;
			string n = e.GetType().FullName;
			return m == null ? n : n + ": " + m;
		}

		internal static string stackText(global::System.Exception e)
		{
			string s = describe(e);
			if (e.StackTrace != null) s += global::System.Environment.NewLine + e.StackTrace;
			if (e.InnerException != null) s += global::System.Environment.NewLine + "Caused by: " + stackText(e.InnerException);
			return s;
		}
	}
}
