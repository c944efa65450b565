/*
 * Collects the drawing operations for one page and writes the page object that ties its content
 * stream to shared resources. Most drawing calls pass straight to a PageContents instance. The
 * page keeps the current text state (font, size, pen position, color and previous glyph) so that
 * addCharSimple can place glyphs with kerning and advance the pen. setTextCoord comes before
 * addTextFragment or addCharSimple, since both use the font it sets. write comes after drawing: it
 * writes the content stream first, then a page dictionary that lists fonts, shadings, the alpha
 * graphics state when needed, a color space and images.
 */
namespace elmevio.pdfgenerator.elements
{
	using fonts = elmevio.pdfgenerator.fonts;
	using references = elmevio.pdfgenerator.references;
	using utils = elmevio.pdfgenerator.utils;
	public class Page
	{
		/// <summary>
		/// The generator is shared with PageContents and write, so the content stream and the page
		/// object take their numbers from the same sequence.
		/// </summary>
		public Page(utils.RefNumberGenerator refNumGen, double sizeX, double sizeY)
		{
			font = null;
			fontSize = 0;
			x = 0;
			y = 0;
			color = null;
			lastGlyphInd = UNDEF_GLYPH;
			isAlphaOnPage = false;
			contents = new PageContents(refNumGen);
			this.sizeX = sizeX;
			this.sizeY = sizeY;
			this.refNumGen = refNumGen;
		}
		virtual public void setTextCoord(fonts.Font font, double fontSize, double x, double y, utils.Color color)
		{
			this.x = x;
			this.y = y;
			this.fontSize = fontSize;
			this.font = font;
			this.color = color;
			// Resetting the previous glyph makes the next kerning lookup use the undefined marker
			// instead of a glyph from the earlier position.
			lastGlyphInd = UNDEF_GLYPH;
		}
		virtual public void closeText()
		{
			contents.closeTextObject();
		}
		virtual public bool addTextFragment(string text)
		{
			contents.addTextFragment(font, text, fontSize, x, y, color);
			return true;
		}
		virtual public bool addCharSimple(int uCode, double density)
		{
			fonts.FontItem tgi = font.tryAddChar(uCode);
			// A null item means the font gave nothing for this code; nothing is drawn and the pen
			// stays where it is.
			if (tgi == null)
				return false;
			// With no previous glyph, -1 cast to char becomes 65535 as the first index.
			int kern = font.getKerning((char) lastGlyphInd, (char) tgi.glyphIndex);
			// Widths and kerning are in thousandths of the font size. Example: width 500 and kern
			// -50 at size 12 give siz 6 and kernSiz -0.6, so the glyph is drawn 0.6 left of x and
			// x then moves by 5.4 plus density.
			double kernSiz = (kern / 1000.0) * fontSize;
			double siz = (tgi.width / 1000.0) * fontSize;
			contents.addChar(tgi, fontSize, x + kernSiz, y, color);
			x += siz + kernSiz + density;
			lastGlyphInd = tgi.glyphIndex;
			return true;
		}
		virtual public void addLine(double x1, double y1, double x2, double y2, double thick, int cap, int join, double dashSize, double gapSize, double dashSizeOpt, double gapSizeOpt, double dashPhase, utils.Color c)
		{
			contents.addLine(x1, y1, x2, y2, thick, cap, join, dashSize, gapSize, dashSizeOpt, gapSizeOpt, dashPhase, c);
		}
		virtual public void addRectangleWithGradient(double rx, double ry, double w, double h, int refNumber)
		{
			contents.addRectangleWithGradient(rx, ry, w, h, refNumber);
		}
		virtual public void addRectangle(double rx, double ry, double w, double h, utils.Color c)
		{
			contents.addRectangle(rx, ry, w, h, c);
		}
		virtual public void addRectangleWithAlpha(double rx, double ry, double w, double h, utils.Color c)
		{
			contents.addRectangleWithAlpha(rx, ry, w, h, c);
			// This flag makes write add the /Alpha graphics state to the page resources.
			isAlphaOnPage = true;
		}
		virtual public void addImage(int refNumber, double ix, double iy, double visHeight, double visWidth)
		{
			contents.addImage(refNumber, ix, iy, visHeight, visWidth);
		}
		virtual public void addCurveSegmentTo(double x1, double y1, double x2, double y2, double x3, double y3)
		{
			contents.addCurveSegmentTo(x1, y1, x2, y2, x3, y3);
		}
		virtual public void addLineSegmentTo(double x, double y)
		{
			contents.addLineSegmentTo(x, y);
		}
		virtual public void addClosePath()
		{
			contents.addClosePath();
		}
		virtual public void addBeginPath(double x, double y, double thick, int cap, int join, double dashSize, double gapSize, double dashSizeOpt, double gapSizeOpt, double dashPhase, utils.Color color)
		{
			contents.addBeginPath(x, y, thick, cap, join, gapSize, dashSize, dashSizeOpt, gapSizeOpt, dashPhase, color);
			// Paths also set the flag, so write references the alpha state on any page that has a
			// path.
			isAlphaOnPage = true;
		}
		virtual public void addBeginBgPath(double x, double y, utils.Color color, bool isAlpha)
		{
			contents.addBeginBgPath(x, y, color, isAlpha);
			isAlphaOnPage = true;
		}
		virtual public void addStrokePath()
		{
			contents.addStrokePath();
		}
		virtual public void addFillPath()
		{
			contents.addFillPath();
		}
		virtual public void addRotation(double x, double y, double angle)
		{
			contents.addRotation(x, y, angle);
		}
		virtual public void addRestoreGraphicsState()
		{
			contents.addRestoreGraphicsState();
		}
		virtual public references.PageReference write(utils.TextFileWriter writer, int parentRefNumber, references.FontReference[] fontRefs, references.SimpleReference[] imageRefs, references.SimpleReference[] gradientRefsOrNull, references.SimpleReference alphaRef, references.SimpleReference calRgb, utils.Encryptor encrOrNull)
		{
			// The content stream is written first so that its reference number is known for
			// /Contents.
			references.SimpleReference contentRef = contents.write(writer, encrOrNull);
			int refNumber = refNumGen.getRefNumber();
			java.lang.StringBuffer bufBuilder = new java.lang.StringBuffer(1024);
			bufBuilder.append("" + refNumber + " 0 obj\n");
			bufBuilder.append("<</Type /Page\n");
			bufBuilder.append("/Contents " + contentRef.refNumber + " 0 R\n");
			bufBuilder.append("/Parent " + parentRefNumber + " 0 R\n");
			bufBuilder.append("/Resources <<\n");
			bufBuilder.append("/ProcSet [/PDF /Text /ImageB /ImageC /ImageI]\n");
			bufBuilder.append("/Font <<\n");
			int i;
			int curRefNumber;
			// Resource names are built from each object's reference number; for example, font
			// object 7 is listed as /F7 7 0 R.
			for (i = 0; i < fontRefs.Length; i++)
			{
				curRefNumber = fontRefs[i].getMainReference().refNumber;
				bufBuilder.append("/F" + curRefNumber + " " + curRefNumber + " 0 R\n");
			}
			bufBuilder.append(">>\n");
			// A null gradient array leaves out the /Shading dictionary. The font and image arrays
			// have no such check and must not be null.
			if (gradientRefsOrNull != null)
			{
				bufBuilder.append("/Shading <<\n");
				for (i = 0; i < gradientRefsOrNull.Length; i++)
				{
					curRefNumber = gradientRefsOrNull[i].refNumber;
					bufBuilder.append("/Sh" + curRefNumber + " " + curRefNumber + " 0 R\n");
				}
				bufBuilder.append(">>\n");
			}
			// alphaRef is read only when the flag is set.
			if (isAlphaOnPage)
			{
				bufBuilder.append("/ExtGState <<\n");
				bufBuilder.append("/Alpha " + alphaRef.refNumber + " 0 R\n");
				bufBuilder.append(">>\n");
			}
			bufBuilder.append("/ColorSpace \n" + "<< \n/GoodRGB " + calRgb.refNumber + " 0 R\n>>\n");
			bufBuilder.append("/XObject <<\n");
			for (i = 0; i < imageRefs.Length; i++)
			{
				curRefNumber = imageRefs[i].refNumber;
				bufBuilder.append("/img" + curRefNumber + " " + curRefNumber + " 0 R\n");
			}
			bufBuilder.append(">>\n");
			bufBuilder.append(">>\n");
			bufBuilder.append("/MediaBox [0 0 " + utils.TextUtils.intRoundNumber(sizeX) + " " + utils.TextUtils.intRoundNumber(sizeY) + "]\n");
			bufBuilder.append(">>\n");
			bufBuilder.append("endobj\n");
			int offset = writer.write(bufBuilder.ToString());
			references.SimpleReference sr = new references.SimpleReference(refNumber, offset);
			references.PageReference pr = new references.PageReference(sr, contentRef);
			return pr;
		}
		private const int UNDEF_GLYPH = -1;
		private readonly PageContents contents;
		private readonly double sizeX;
		private readonly double sizeY;
		private readonly utils.RefNumberGenerator refNumGen;
		private fonts.Font font;
		private double fontSize;
		private double x;
		private double y;
		private utils.Color color;
		private int lastGlyphInd;
		private bool isAlphaOnPage;
	}
}
