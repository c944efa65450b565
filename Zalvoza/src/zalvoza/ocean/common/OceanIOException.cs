/*
 * Wraps a message, an IOException, or both into an OceanException.
 */
using java.io;

namespace zalvoza.ocean.common
{
	public class OceanIOException : zalvoza.ocean.common.OceanException
	{
		public OceanIOException(string s)
			: base(s)
		{
		}
		
		public OceanIOException(IOException e)
			: base((System.Exception)e)
		{
		}
		
		public OceanIOException(string s, IOException e)
			: base(s, (System.Exception)e)
		{
		}
	}
}
