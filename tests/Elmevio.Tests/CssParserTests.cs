/*
 * Runs CSSParserImpl over an inline style attribute and over a style sheet wrapped in HTML comment
 * markers. The tests check which declarations and rules are kept, and how colours, lengths, words
 * and selectors are read.
 */
using Xunit;
using elmevio.convertschema;
using elmevio.htmlparser.parser.css.intf.types;
using elmevio.ui.host.dotnet.parser.css;

namespace Elmevio.Tests
{
	/// <summary>
	/// The style sheets and style attributes of an imported HTML page, read by CSSParserImpl.
	/// </summary>
	public class CssParserTests
	{
		[Fact]
		public void StyleAttributeGivesColoursLengthsAndWords()
		{
			StyleDeclaration decl = new CSSParserImpl().tryParseStyleDeclaration("color: #f00; width: 2cm; bad; font-family: \"Times New Roman\", serif");

			// The declaration "bad" has no colon, so only three of the four declarations remain.
			Assert.Equal(3, decl.size());
			Assert.Equal("color", decl.get(0).getName());
			// The short colour #f00 comes back in its six-digit form.
			Assert.Equal("#ff0000", decl.get(0).getValues().get(0).asCol().asColor());
			// The length is compared after conversion to centimetres, to six decimal places.
			Assert.Equal(2.0, elmevio.reportschema.@base.LengthHelper.calcCm(decl.get(1).getValues().get(0).asLen()), 6);
			// The declaration that cannot be read is skipped; the words keep their order.
			PropertyValues family = decl.get(2).getValues();
			Assert.Equal("Times New Roman", family.get(0).asStr());
			Assert.Equal("serif", family.get(family.size() - 1).asStr());
		}

		[Fact]
		public void StyleSheetGivesRulesWithTheirSelectors()
		{
			StyleSheet sheet = new CSSParserImpl().tryParseStyleSheet("<!-- p.note { margin: 1in } div > span { color: rgb(0, 128, 255) } @foo { x } -->");

			// The at-rule @foo is not counted, so only the two style rules remain.
			Assert.Equal(2, sheet.size());
			StyleRule first = sheet.get(0).asStyleRule();
			// In p.note, the class condition on the element makes the selector conditional.
			Assert.True(first.getSelectors().get(0).isConditionalSelector());
			StyleRule second = sheet.get(1).asStyleRule();
			Assert.True(second.getSelectors().get(0).isChildSelector());
			// rgb(0, 128, 255) becomes hex digits channel by channel: 0 gives 00, 128 gives 80 and
			// 255 gives ff, so the result is #0080ff.
			Assert.Equal("#0080ff", second.getDeclaration().get(0).getValues().get(0).asCol().asColor());
		}
	}
}
