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
    }
}
