/*
 * Signals a malformed image name. The tokenizer and ImagesLinker throw it, and
 * ImagesLinker.tryDecode catches it to return null.
 */
namespace elmevio.sybelia.clipboard.html.exportHtml.external.impl
{
	public class URIDecodeException : java.lang.RuntimeException
	{
		public URIDecodeException()
		{
		}
	}
}
