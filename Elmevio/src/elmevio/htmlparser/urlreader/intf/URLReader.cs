/*
 * Reads resource bytes by URI and resolves child URLs against a base.
 */
namespace elmevio.htmlparser.urlreader.intf
{
	public interface URLReader
	{
		sbyte[] tryReadResource(string uri);
		string tryResolveURL(string @base, string child);
	}
}
