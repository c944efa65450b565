// Stand-in for the Visual J# runtime (vjslib): java.lang.Process, written from the project's callers.
namespace java.lang
{
	public abstract class Process
	{
		public abstract java.io.InputStream getInputStream();
		public abstract java.io.InputStream getErrorStream();
		public abstract java.io.OutputStream getOutputStream();
		public abstract int waitFor();
		public abstract int exitValue();
		public abstract void destroy();
	}
}
