using elmevio.htmlparser;
using elmevio.htmlparser.parser.css;
using elmevio.htmlparser.parser.css.intf;
using elmevio.htmlparser.parser.html.intf;
namespace elmevio.htmlparser
{
    /// <summary>
    /// Keeps the HTML parser and a CSS expander built from the given CSS parser.
    /// </summary>
    public class HTMLParser
    {
        private readonly ParserHtml htmlParser;
        private readonly CSSNodeExpander cssNodeExpander;
        public HTMLParser(ParserHtml htmlParser, CSSParser cssParser)
        {
            this.htmlParser = htmlParser;
            this.cssNodeExpander = new CSSNodeExpander(cssParser);
        }

        /// <summary>
        /// Parses the page, applies its style sheets to the nodes (reading linked sheets through
        /// urlReader) and loads the images it refers to. Null when the page cannot be parsed.
        /// </summary>
        public virtual elmevio.convertschema.HtmlData tryParseHtml(sbyte[] bytes, elmevio.htmlparser.urlreader.intf.URLReader urlReader)
        {
            elmevio.convertschema.NodeArray nodes = htmlParser.tryParse(bytes);
            elmevio.convertschema.HtmlData result = null;
            if (nodes != null)
            {
                elmevio.htmlparser.resourcereader.ResourceReader resReader = elmevio.htmlparser.resourcereader.ResourceReader.create(nodes, urlReader);
                elmevio.convertschema.NodeArray expanded = cssNodeExpander.expand(nodes, resReader);
                elmevio.convertschema.Resources resources = elmevio.htmlparser.resourcereader.ResourceLoader.loadResources(expanded, urlReader);
                result = elmevio.convertschema.HtmlData.create(expanded, resources);
            }
            return result;
        }
    }
}
