/*
 * Declares the same members as the api namespace's DesignerHandler, plus saveGrsAs.
 */
using elmevio.reportschema.document;
using elmevio.renderschema;

namespace elmevio.ui.host.dotnet.intf
{
	public interface DesignerHandler
	{
		void saveGrs(byte[] grs);
		void saveGrsAs(byte[] grs);
		byte[] tryReloadGrs();
		void close();
	}
}
