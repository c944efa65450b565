/*
 * Declares host callbacks that save a grs byte array, try to reload one and close.
 */
using elmevio.reportschema.document;
using elmevio.renderschema;

namespace elmevio.ui.host.dotnet.api
{
	public interface DesignerHandler
	{	
		void saveGrs(byte[] grs);
		byte[] tryReloadGrs();
		void close();
	}
}
