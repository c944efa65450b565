// Stand-in for the Visual J# runtime (vjslib): java.util.zip.InflaterInputStream, written from the project's callers.
namespace java.util.zip
{
	public class InflaterInputStream : java.io.FilterInputStream
	{
		public InflaterInputStream(java.io.InputStream @in) : base(@in) { }
	}
}
