/*
 * Declares one call that maps an image name to a link String.
 */
using com.ms.vjsharp.cor;
using String = System.String;
namespace elmevio.sybelia.clipboard.html.exportHtml.external
{
	
	[JavaInterface]
	public interface ImageURIGenerator
	{
		String createLink(String imageName);
	}
}
