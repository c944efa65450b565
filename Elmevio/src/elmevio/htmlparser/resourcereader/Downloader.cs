/*
 * Fetches a resource by URL string and yields a SchemaBinary value.
 */
namespace elmevio.htmlparser.resourcereader
{
	public interface Downloader
	{
		schema.runtime.datatypes.SchemaBinary tryDownload(string url);
	}
}
