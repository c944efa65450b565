// Stand-in for the Visual J# runtime (vjslib): java.util.zip.DeflaterOutputStream, written from the project's callers.
namespace java.util.zip
{
	public class DeflaterOutputStream : java.io.FilterOutputStream
	{
		public DeflaterOutputStream(java.io.OutputStream @out) : base(@out) { }
	}
}
