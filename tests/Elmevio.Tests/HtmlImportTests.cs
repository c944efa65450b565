using System.Text;
using Xunit;
using elmevio.convertschema;
using elmevio.ui.host.dotnet.parser.html;

namespace Elmevio.Tests
{
	/// <summary>
	/// File › Import › HTML: the page's bytes parsed by HTMLParserImpl into the node tree the
	/// import walks.
	/// </summary>
	public class HtmlImportTests
	{
		private static NodeArray parse(byte[] bytes)
		{
			sbyte[] sbytes = new sbyte[bytes.Length];
			System.Buffer.BlockCopy(bytes, 0, sbytes, 0, bytes.Length);
			return new HTMLParserImpl().tryParse(sbytes);
		}

		[Fact]
		public void FragmentGivesTagsWithAttributesTextAndRemarks()
		{
			NodeArray nodes = parse(Encoding.UTF8.GetBytes("<table border=\"1\" class=x><tr><td>Zażółć &amp; co</td></tr></table><!-- end -->"));

			Assert.Equal(2, nodes.size());
			Tag table = nodes.get(0).asTag();
			Assert.Equal("TABLE", table.getName());
			Assert.Equal(2, table.getAttrs().size());
			Assert.Equal("border", table.getAttrs().get(0).getName());
			Assert.Equal("1", table.getAttrs().get(0).getValue());
			Assert.Equal("x", table.getAttrs().get(1).getValue());

			Tag td = table.getChildren().get(0).asTag().getChildren().get(0).asTag();
			Assert.Equal("TD", td.getName());
			// Text as the page writes it: character references are left to the import.
			Assert.Equal("Zażółć &amp; co", td.getChildren().get(0).asText());
			Assert.Equal(" end ", nodes.get(1).asRemark());
		}

		/// <summary>
		/// A paragraph's own style attribute outweighs a style sheet rule for it, even one with an
		/// id (p#a scores 101).
		/// </summary>
		[Fact]
		public void StyleAttributeOutweighsStyleSheetRule()
		{
			byte[] bytes = Encoding.UTF8.GetBytes("<html><head><style>p#a { color: #ff0000 }</style></head><body><p id=\"a\" style=\"color: #0000ff\">x</p></body></html>");
			sbyte[] sbytes = new sbyte[bytes.Length];
			System.Buffer.BlockCopy(bytes, 0, sbytes, 0, bytes.Length);
			HtmlData data = new elmevio.htmlparser.HTMLParser(new HTMLParserImpl(), new elmevio.ui.host.dotnet.parser.css.CSSParserImpl())
				.tryParseHtml(sbytes, new elmevio.htmlparser.urlreader.impl.URLReaderImpl());

			Tag p = findTag(data.getNodeArray(), "P");
			Assert.NotNull(p);
			StyleDeclaration style = p.getStyle();
			Assert.Equal(1, style.size());
			Assert.Equal("#0000ff", style.get(0).getValues().get(0).asCol().asColor());
		}

		private static Tag findTag(NodeArray nodes, string name)
		{
			for (int i = 0; i < nodes.size(); i++) {
				if (nodes.get(i).isTag()) {
					Tag tag = nodes.get(i).asTag();
					if (tag.getName() == name) {
						return tag;
					}
					Tag inner = findTag(tag.getChildren(), name);
					if (inner != null) {
						return inner;
					}
				}
			}
			return null;
		}
	}
}
