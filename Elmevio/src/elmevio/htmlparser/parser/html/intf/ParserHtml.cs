/*
 * Turns raw HTML bytes into a NodeArray through one method.
 */
namespace elmevio.htmlparser.parser.html.intf
{
	public interface ParserHtml
	{
		elmevio.convertschema.NodeArray tryParse(sbyte[] bytes);
	}
}
