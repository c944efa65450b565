/*
 * Builds an RSClipboard holding one paragraph (text, a line break and an image) followed by a page
 * break. ValmeTix writes it to XML under RSClipboard.SCHEMA with the length converters, then reads
 * the XML back through the clipboard's constructor and compares the result with the original. A
 * third test removes the number from a written length and expects reading to fail.
 */
using Xunit;
using schema.valmetix;
using elmevio.reportschema.@base;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;

namespace Elmevio.Tests
{
	/// <summary>
	/// The designer's own clipboard format: an RSClipboard written and read by ValmeTix with the
	/// length converter, as the host Clipboard does.
	/// </summary>
	public class ClipboardFormatTests
	{
		/// <summary>
		/// Every font differs only in its size, so a test that varies the size changes nothing
		/// else.
		/// </summary>
		private static RSFont font(Length size)
		{
			return RSFont.create("Arial", size, Length.create(100.0, "%"), Color.createColor("#000000"),
				Color.createTransparent(), true, false, Strike.createNone(), SubSup.createNone(),
				Underline.createSingle(), Shade.createNone());
		}

		internal static RSClipboard paragraph(Length size, string text)
		{
			RSBorderLine none = RSBorderLine.create(LineStyle.createNone(), Length.create(0.0, "pt"), Color.createTransparent());
			Length zero = Length.create(0.0, "cm");
			// The same size goes into the paragraph's own font and into the font of each of its
			// elements.
			RSPar par = RSPar.create(font(size), RSHTabPosArray.EMPTY, RSMargin.create(zero, zero, zero, zero),
				RSParBorder.create(none, none, none, none), RSTextAlign.createJustify(), RSDirection.createLeftToRight(),
				RSLineSpacing.createMultiple(1.5), RSTextIndent.createFirstLine(Length.create(1.25, "cm")),
				RSParElems.EMPTY.add(RSParElem.create(font(size), RSParElemKind.createText(text))).add(RSParElem.create(font(size), RSParElemKind.createBr()))
					.add(RSParElem.create(font(size), RSParElemKind.createImage(RSImage.create(2, 3, Length.create(1.0, "cm"), Length.create(1.5, "cm"),
						schema.runtime.datatypes.SchemaBinary.create(new sbyte[] { 1, 2, -4, 127 }))))),
				false);
			RSContent content = RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks.EMPTY,
				RSContentElems.EMPTY.add(RSContentElem.createPar(par)).add(RSContentElem.createPageBr()));
			// The clipboard's data context is empty, so the round trip checks only the content.
			return RSClipboard.mkContent(ClipboardDataContext.create(EntityTails.EMPTY, ValueTails.EMPTY), content, false, null);
		}

		private static RSClipboard roundTrip(RSClipboard own)
		{
			string xml = ValmeTix.writeXML(own, RSClipboard.SCHEMA, "RSClipboard", LengthConverter.CONVERTER_COL);
			// The constructor is filled by readXMLString, and dispose hands back the RSClipboard
			// it built.
			RSClipboard.Constr c = RSClipboard.constructor();
			ValmeTix.readXMLString(xml, RSClipboard.SCHEMA, "RSClipboard", c.asUntyped(), LengthConverter.CONVERTER_COL);
			return c.dispose();
		}

		/// <summary>Text, a line break and an image (binary data) inside a paragraph.</summary>
		[Fact]
		public void CopiedParagraphPastesBackEqual()
		{
			// The text carries the characters <, &, > and double quotes, which must be escaped
			// when written as XML and come back unchanged.
			RSClipboard own = paragraph(Length.create(12.5, "pt"), "Faktura nr 7 <&> \"x\"");
			Assert.True(roundTrip(own).eq(own));
			// An empty clipboard must also read back as empty.
			Assert.True(roundTrip(RSClipboard.createEmpty()).isEmpty());
		}

		[Fact]
		public void LengthsKeepNumberAndUnit()
		{
			// A number whose text ends in a letter gets a space before its unit; both read back.
			foreach (double v in new double[] { 0.0, -3.0, 1.0E10, double.NaN })
			{
				RSClipboard own = paragraph(Length.create(v, "px"), "a");
				// Element 0 of the content is the paragraph; element 1 is the page break.
				RSFont back = roundTrip(own).asContent().getContent().getElems().get(0).asPar().getFont();
				Assert.Equal("px", back.getFontSize().getUnit());
				Assert.Equal(v, back.getFontSize().getValue());
			}
		}

		[Fact]
		public void LengthTextWithoutNumberIsRefused()
		{
			RSClipboard.Constr c = RSClipboard.constructor();
			string xml = ValmeTix.writeXML(paragraph(Length.create(2.0, "pt"), "a"), RSClipboard.SCHEMA, "RSClipboard", LengthConverter.CONVERTER_COL);
			// A length of 2.0 pt is written as the attribute text "2.0pt". Replacing that text
			// leaves only the unit.
			string broken = xml.Replace("\"2.0pt\"", "\"pt\"");
			// If the replacement matched nothing, the XML would still be valid and the test would
			// prove nothing.
			Assert.NotEqual(xml, broken);
			Assert.ThrowsAny<System.Exception>(() => ValmeTix.readXMLString(broken, RSClipboard.SCHEMA, "RSClipboard", c.asUntyped(), LengthConverter.CONVERTER_COL));
		}
	}
}
