/*
 * Turns a PrintDoc's pages of drawing commands into a PDF, written to a file (plain or encrypted)
 * or returned as bytes. Each output path writes the header, then the Encrypt and Info objects,
 * then builds a fresh Catalog, feeds it every page's commands through generatePage, and writes the
 * catalog, the cross-reference trailer and the footer in that order. One RefNumberGenerator
 * numbers every object in a run. Coordinates are scaled from the source page size to points, and y
 * is flipped so the origin sits at the bottom. A Monitor lock serializes whole generation runs.
 */
using System;
using zalvoza.ocean.sybelia;
using ocean.common;
using ocean.fileaccess;
using elmevio.pdfgenerator.errors;
using elmevio.pdfgenerator.references;
using elmevio.pdfgenerator.utils;
using elmevio.renderschema;
using Rect = elmevio.renderschema.Rect;
namespace elmevio.pdfgenerator.elements
{
	public class Document
	{

		private static String HEADER;

		private static String ENCRYPTED_HEADER;

		private static String FOOTER;

		static Document()
		{
			// Transparency (AlphaChannel) needs PDF 1.4; the trailer ends with startxref.
			HEADER = "%PDF-1.4\n";
			// AES encryption (Encrypt) needs PDF 1.6.
			ENCRYPTED_HEADER = "%PDF-1.6\n";
			FOOTER = "%%EOF\n";
		}

		public const int BUF_SIZE = 128 * 1024;

		/// <summary>
		/// Values match the PDF line cap styles: 0 butt, 1 round, 2 projecting square.
		/// </summary>
		private const int LINE_CAP_BUTT = 0, LINE_CAP_ROUND = 1, LINE_CAP_PR_SQR = 2;

		/// <summary>
		/// Values match the PDF line join styles: 0 miter, 1 round, 2 bevel.
		/// </summary>
		private const int LINE_JOIN_MITTER = 0, LINE_JOIN_ROUND = 1, LINE_JOIN_BEVEL = 2;

		private readonly PrintDoc rDoc;

		/// <summary>
		/// Source page width and height, in the PrintDoc's own units.
		/// </summary>
		private readonly Dim rDocSize;

		private const double DPI = 65536.0;

		private const double DOCUMENT_DPI = 72.0;

		/// <summary>
		/// rDocSize scaled by DOCUMENT_DPI / DPI, e.g. a source width of 655,360 becomes 720; every
		/// conv*Coord method scales by the ratio docSize / rDocSize.
		/// </summary>
		private readonly Dim docSize;

		/// <summary>
		/// Rebuilt by each generate or getData call and then kept, so checkFonts reports on the
		/// latest run; before any run it is null.
		/// </summary>
		private Catalog catalog;

		/// <summary>
		/// Held for a whole generate or getData call, because those calls replace catalog and
		/// generatePage draws into it.
		/// </summary>
		private readonly Monitor @lock;

		/// <summary>
		/// Optional font file paths, handed unchanged to every Catalog.
		/// </summary>
		private readonly String[] ttfsOrNull;

        public Document(PrintDoc rDoc)
            : this(rDoc, (string[])null)
		{
		}

        public Document(PrintDoc rDoc, String[] ttfPathsOrNull)
		{
            @lock = new Monitor();
			this.rDoc = rDoc;
			this.rDocSize = new Dim(rDoc.getDim().getPageWidth(), rDoc.getDim().getPageHeight());
			this.docSize = convertToDocDpi(rDocSize);
			this.ttfsOrNull = ttfPathsOrNull;
		}

		/// <summary>
		/// Picks the PDFError for a file that could not be opened. The default is access denied
		/// with the given details. An existing directory gets its own error, and so does an
		/// existing file that cannot be written or read. When neither reading nor writing is
		/// allowed, the read error wins because it is assigned last.
		/// </summary>
		private static PDFError getError(String filePdf, String details)
		{
			PDFError res = PDFError.createFileAccessDenied(details);
			java.io.File fileTo = new java.io.File(filePdf);
			if (fileTo.exists())
			{
				if (fileTo.isDirectory()) res = PDFError.createFileExistIsDir(); else if (fileTo.isFile())
				{
					if (!fileTo.canWrite()) res = PDFError.createFileExistCannotWrite();
					if (!fileTo.canRead()) res = PDFError.createFileExistCannotRead();
				}
			}
			return res;
		}

        public virtual PDFReturnCode generate(String filePdf)
		{
            lock (@lock)
			{
                
				TextFileWriter writer = null;

				// The option holds either an open stream or an error. An error returns before
				// anything is written, and any other kind throws.
				FileOutStreamOption fileStreamOption = FileStreamManager.getFileOutStreamOption(filePdf);
				java.io.FileOutputStream file = null;
				if (fileStreamOption.isFileOutputStream())
				{
					file = fileStreamOption.asFileOutputStream();
				}
				else if (fileStreamOption.isError())
				{
					return PDFReturnCode.createError(getError(filePdf, fileStreamOption.asError()));
				}
				else
					throw Err.errM(fileStreamOption);
				// Output goes through a BUF_SIZE buffer; the offsets returned by the element
				// writers are what the cross-reference table records.
				java.io.BufferedOutputStream @out = new java.io.BufferedOutputStream(file, BUF_SIZE);
				writer = new TextFileWriter(@out);

				// One generator numbers every object in this run, so references between objects
				// and the cross-reference entries stay consistent.
				RefNumberGenerator refNumGen = new RefNumberGenerator();

				writer.write(HEADER);

				// Passing no encryptor here and below writes every object unencrypted; the
				// returned references go into the trailer.
				SimpleReference encryptRef = Encrypt.tryWrite(refNumGen, writer, null);
				SimpleReference infoRef = Info.write(refNumGen, writer, null);

				// A new catalog per run, sized in points, so repeated calls do not reuse pages
				// from an earlier run.
				catalog = new Catalog(refNumGen, docSize.width, docSize.height, ttfsOrNull);
				int pgCount = rDoc.getPages().size();
				for (int i = 0; i < pgCount; i++)
				{
					// addPage comes before the page's commands so that they draw onto this new
					// page.
					catalog.addPage();
					PrintDocPage page = rDoc.getPages().get(i);
					generatePage(page);
				}

				CatalogReference catalogRef = catalog.write(writer, null);

				// Written after every other object so the trailer can list them all and point at
				// the catalog, info and encrypt objects.
				XRefTrailer.write(refNumGen, writer, catalogRef, infoRef, encryptRef, null);

				writer.write(FOOTER);

                // Closing flushes the buffer; a failure here is reported as a writing error, with
                // empty details when the exception carries no message.
                try
                {
                    writer.close();
                }
                catch (java.io.IOException ex)
                {
                    var details = ex.getMessage() ?? "";

                    return PDFReturnCode.createError(PDFError.createFileWritingError(details));
                }

				return PDFReturnCode.createOk();
			}
		}

		/// <summary>
		/// Same sequence as generate(String), but with a PDF 1.6 header and an Encryptor built from
		/// the passwords and permission flags. That Encryptor is passed to the Encrypt, Info,
		/// catalog and trailer writers.
		/// </summary>
		public virtual PDFReturnCode generate(String filePdf, String ownerPasswd, String userPasswd, bool flPrint, bool flModifyCont, bool flCopy, bool flModifyAnnot)
		{
            lock (@lock)
			{
                
				TextFileWriter writer = null;
				
				FileOutStreamOption fileStreamOption = FileStreamManager.getFileOutStreamOption(filePdf);
				java.io.FileOutputStream file = null;
				if (fileStreamOption.isFileOutputStream())
				{
					file = fileStreamOption.asFileOutputStream();
				}
				else if (fileStreamOption.isError())
				{
					return PDFReturnCode.createError(getError(filePdf, fileStreamOption.asError()));
				}
				else
					throw Err.errM(fileStreamOption);

				java.io.BufferedOutputStream @out = new java.io.BufferedOutputStream(file, BUF_SIZE);
				writer = new TextFileWriter(@out);

				RefNumberGenerator refNumGen = new RefNumberGenerator();

				writer.write(ENCRYPTED_HEADER);

				// The same encryptor is passed to each writer below, so every object is written
				// with the same settings.
				Encryptor encryptor = Encryptor.tryCreate(ownerPasswd, userPasswd, flPrint, flModifyCont, flCopy, flModifyAnnot);
                SimpleReference encryptRef = Encrypt.tryWrite(refNumGen, writer, encryptor);
                SimpleReference infoRef = Info.write(refNumGen, writer, encryptor);

				catalog = new Catalog(refNumGen, docSize.width, docSize.height, ttfsOrNull);
				int pgCount = rDoc.getPages().size();
				for (int i = 0; i < pgCount; i++)
				{
					catalog.addPage();
					PrintDocPage page = rDoc.getPages().get(i);
					generatePage(page);
				}

                CatalogReference catalogRef = catalog.write(writer, encryptor);

                XRefTrailer.write(refNumGen, writer, catalogRef, infoRef, encryptRef, encryptor);

				writer.write(FOOTER);

                try
                {
                    writer.close();
                }
                catch (java.io.IOException ex)
                {
                    var details = ex.getMessage() ?? "";

                    return PDFReturnCode.createError(PDFError.createFileWritingError(details));
                }

				return PDFReturnCode.createOk();
			}
		}

		/// <summary>
		/// Builds the unencrypted PDF in memory, with the same object order as generate(String),
		/// and returns its bytes.
		/// </summary>
		public virtual sbyte[] getData()
		{
            lock (@lock)
			{
				ByteArrayWriter writer = ByteArrayWriter.create();

				RefNumberGenerator refNumGen = new RefNumberGenerator();

				writer.write(HEADER);

				SimpleReference encryptRef = Encrypt.tryWrite(refNumGen, writer, null);
				SimpleReference infoRef = Info.write(refNumGen, writer, null);

				catalog = new Catalog(refNumGen, docSize.width, docSize.height, ttfsOrNull);
				int pgCount = rDoc.getPages().size();
				for (int i = 0; i < pgCount; i++)
				{
					catalog.addPage();
					PrintDocPage page = rDoc.getPages().get(i);
					generatePage(page);
				}

				CatalogReference catalogRef = catalog.write(writer, null);

				XRefTrailer.write(refNumGen, writer, catalogRef, infoRef, encryptRef, null);

				writer.write(FOOTER);

				// A close failure is only logged, and the bytes collected so far are still
				// returned.
				closeWriter(writer);

				return writer.getByteArray();
			}
		}

		private void closeWriter(ByteArrayWriter writer)
		{
            try
            {
                writer.close();
            }
            catch (java.io.IOException ex)
            {
                Err.info(ex);
            }
		}

		/// <summary>
		/// Dispatches each command to its generator. Text commands stay in an open text run, and
		/// every other kind closes that run first. A final closeText ends any run left open at the
		/// end of the list, and an unrecognized command throws.
		/// </summary>
		private void generatePage(PrintDocPage page)
		{
			DrawCmds cmds = page.getCmds();
			int cmdsCount = cmds.size();
			for (int i = 0; i < cmdsCount; i++)
			{
				DrawCmd cmd = cmds.get(i);
				if (cmd.isText())
				{
					generateText(cmd.asText());
				}
				else if (cmd.isLine())
				{
					closeText();
					generateLine(cmd.asLine());
				}
				else if (cmd.isBgRect())
				{
					closeText();
					generateBgRect(cmd.asBgRect());
				}
				else if (cmd.isBgFillRect())
				{
					closeText();
					generateBgChartRect(cmd.asBgFillRect());
				}
				else if (cmd.isPath())
				{
					closeText();
					generatePath(cmd.asPath());
				}
				else if (cmd.isBgPath())
				{
					closeText();
					generateBgPath(cmd.asBgPath());
				}
				else if (cmd.isImage())
				{
					closeText();
					generateImage(cmd.asImage());
				}
				else if (cmd.isRotatedCmds())
				{
					closeText();
					generateRotatedCmds(cmd.asRotatedCmds());
				}
				else
					throw Err.err();
			}
			closeText();
		}

		private void closeText()
		{
			catalog.closeText();
		}

		/// <summary>
		/// A density of 0 uses the addText overload without spacing; any other value is scaled like
		/// an x coordinate and passed along.
		/// </summary>
		private void generateText(DrawText text)
		{
			FontEntry font = new FontEntry(text.getFontName(), text.getBold(), text.getItalic());
			long density = text.getDensity();
			if (density == 0)
			{
				catalog.addText(text.getText(), font, convHCoord(text.getFontSize()), convXCoord(text.getX()), convYCoord(text.getY()), Color.create(text.getColor()));
			}
			else
			{
				catalog.addText(text.getText(), font, convHCoord(text.getFontSize()), convXCoord(text.getX()), convYCoord(text.getY()), Color.create(text.getColor()), convXCoord(density));
			}
		}

		/// <summary>
		/// Solid lines keep the default projecting-square cap, bevel join and zero pattern. Dashed
		/// and dotdash use 2.5 times the thickness on and one thickness off, e.g. thick 2 gives 5
		/// on and 2 off. Dotted uses one thickness on and one off, and dotdash adds a second pair
		/// of one thickness each. Any other style falls through to the solid defaults.
		/// </summary>
		private void generateLine(DrawLine line)
		{
			double thick = convHCoord(line.getThickness());
			int cap = LINE_CAP_PR_SQR;
			int join = LINE_JOIN_BEVEL;
			double linePattArr = 0;
			double spacePattArr = 0;
			double a_pattArr = 0;
			double b_pattArr = 0;
			double phase = 0;
			LineStyle style = line.getLineStyle();
			if (style.isDashed())
			{
				cap = LINE_CAP_BUTT;
				join = LINE_JOIN_MITTER;
				linePattArr = 2.5 * thick;
				spacePattArr = thick;
				phase = 0;
			}
			else if (style.isDotted())
			{
				cap = LINE_CAP_BUTT;
				join = LINE_JOIN_MITTER;
				linePattArr = thick;
				spacePattArr = thick;
				phase = 0;
			}
			else if (style.isDotdash())
			{
				cap = LINE_CAP_BUTT;
				join = LINE_JOIN_MITTER;
				linePattArr = 2.5 * thick;
				spacePattArr = thick;

				a_pattArr = thick;
				b_pattArr = thick;
				phase = 0;
			}
			catalog.addLine(convXCoord(line.getX1()), convYCoord(line.getY1()), convXCoord(line.getX2()), convYCoord(line.getY2()), thick, cap, join, linePattArr, spacePattArr, a_pattArr, b_pattArr, phase, Color.create(line.getColor()));
		}

		private void generateBgRect(DrawBgRect rect)
		{
			Rect r = rect.getRect();
			// The height is negated so the rectangle extends downward from its converted top-left
			// corner, since y grows upward after the flip.
			catalog.addRectangle(convXCoord(r.getX()), convYCoord(r.getY()), convXCoord(r.getW()), -convHCoord(r.getH()), Color.create(rect.getBgColor()));
		}

		private void generateBgChartRect(DrawBgFillRect rect)
		{
			Rect r = rect.getRect();
			FillColor fill = rect.getFill();
			catalog.addRectangle(convXCoord(r.getX()), convYCoord(r.getY()), convXCoord(r.getW()), -convHCoord(r.getH()), fill);
		}

		private void generateImage(DrawImage image)
		{
			// Because y is flipped, the image's bottom edge (y plus its visual height) is passed
			// as the anchor.
			catalog.addImage(convXCoord(image.getX()), convYCoord(image.getY() + image.getVisualHeight()), image.getHeigth(), image.getWidth(), convXCoord(image.getVisualHeight()), convHCoord(image.getVisualWidth()), image.getData());
		}

		private void generatePath(DrawPath path)
		{
			double thick = convHCoord(path.getThickness());
			LineStyle style = path.getLineStyle();
			Color color = Color.create(path.getColor());
			doGeneratePath(path.getPath(), thick, style, color);
		}

		private void generateBgPath(DrawBgPath path)
		{
			doGenerateBgPath(path.getPath(), path.getFill());
		}

		/// <summary>
		/// Same pattern rules as generateLine, except that an unknown style throws. The path opens
		/// at its start point, adds each segment, and is then stroked.
		/// </summary>
		private void doGeneratePath(Path path, double thick, elmevio.renderschema.LineStyle  style, Color color)
		{
			int cap;
			int join;
			double linePattArr;
			double spacePattArr;
			double a_pattArr = 0;
			double b_pattArr = 0;
			double phase;
			if (style.isSolid())
			{
				cap = LINE_CAP_PR_SQR;
				join = LINE_JOIN_BEVEL;
				linePattArr = 0;
				spacePattArr = 0;
				a_pattArr = 0;
				b_pattArr = 0;
				phase = 0;
			}
			else if (style.isDashed())
			{
				cap = LINE_CAP_BUTT;
				join = LINE_JOIN_MITTER;
				linePattArr = 2.5 * thick;
				spacePattArr = thick;
				phase = 0;
			}
			else if (style.isDotted())
			{
				cap = LINE_CAP_BUTT;
				join = LINE_JOIN_MITTER;
				linePattArr = thick;
				spacePattArr = thick;
				phase = 0;
			}
			else if (style.isDotdash())
			{
				cap = LINE_CAP_BUTT;
				join = LINE_JOIN_MITTER;
				linePattArr = 2.5 * thick;
				spacePattArr = thick;
				a_pattArr = thick;
				b_pattArr = thick;
				phase = 0;
			}
			else
				throw Err.errM(style);
			catalog.addBeginPath(convXCoord(path.getX()), convYCoord(path.getY()), thick, cap, join, spacePattArr, linePattArr, a_pattArr, b_pattArr, phase, color);
			doGeneratePathSegments(path.getSegments());
			catalog.addStrokePath();
		}

		/// <summary>
		/// Opens a filled path at the start point with the given fill, adds the segments, then
		/// fills.
		/// </summary>
		private void doGenerateBgPath(Path path, FillColor fill)
		{
			catalog.addBeginBgPath(convXCoord(path.getX()), convYCoord(path.getY()), fill);
			doGeneratePathSegments(path.getSegments());
			catalog.addFillPath();
		}

		/// <summary>
		/// Line, cubic and close segments map in order to catalog calls. Their points get the same
		/// scaling and flip as every other point, and an unknown segment throws.
		/// </summary>
		private void doGeneratePathSegments(elmevio.renderschema.PathSegments segments)
		{
			int segCount = segments.size();
			for (int i = 0; i < segCount; i++)
			{
				PathSegment segm = segments.get(i);
				if (segm.isLineTo())
				{
					elmevio.renderschema.LineSegmentTo lineSegm = segm.asLineTo();
					catalog.addLineSegmentTo(convXCoord(lineSegm.getX()), convYCoord(lineSegm.getY()));
				}
				else if (segm.isCubicTo())
				{
					elmevio.renderschema.CubicSegmentTo cubicSegm = segm.asCubicTo();
					catalog.addCurveSegmentTo(convXCoord(cubicSegm.getX1()), convYCoord(cubicSegm.getY1()), convXCoord(cubicSegm.getX2()), convYCoord(cubicSegm.getY2()), convXCoord(cubicSegm.getX3()), convYCoord(cubicSegm.getY3()));
				}
				else if (segm.isClosePath())
				{
					catalog.addClosePath();
				}
				else
					throw Err.errM(segm);
			}
		}

		/// <summary>
		/// The angle is converted from degrees to radians, e.g. 90 becomes π/2. The nested commands
		/// go through generatePage, which closes any text run before addRestoreGraphicsState ends
		/// the rotation. Nested rotations recurse the same way.
		/// </summary>
		private void generateRotatedCmds(DrawRotatedCmds rCmds)
		{
			catalog.addRotation(convXCoord(rCmds.getRotatex()), convYCoord(rCmds.getRotatey()), (rCmds.getAngle() * System.Math.PI) / 180);
			DrawCmds cmds = rCmds.getCmds();
			generatePage(PrintDocPage.create(cmds));
			catalog.addRestoreGraphicsState();
		}

		/// <summary>
		/// Scales a source x or width by docSize.width / rDocSize.width; with 720 and 655,360, x =
		/// 327,680 gives 360.
		/// </summary>
		private double convXCoord(long x)
		{
			double res = docSize.width * x / rDocSize.width;
			return res;
		}

		/// <summary>
		/// Scales by the height ratio without flipping; used for font sizes, thicknesses and
		/// rectangle heights.
		/// </summary>
		private double convHCoord(long y)
		{
			double res = docSize.height * y / rDocSize.height;
			return res;
		}

		/// <summary>
		/// Flips y because PDF measures up from the bottom; with a page height of 792, a converted
		/// 100 becomes 692.
		/// </summary>
		private double convYCoord(long y)
		{
			double res = docSize.height - convHCoord(y);
			return res;
		}

		/// <summary>
		/// Example: a size of 655,360 by 851,968 becomes 720 by 936.
		/// </summary>
		private static Dim convertToDocDpi(Dim size)
		{
			Dim res = new Dim(DOCUMENT_DPI * size.width / DPI, DOCUMENT_DPI * size.height / DPI);
			return res;
		}
		
		/// <summary>
		/// Reads the catalog of the latest generate or getData run, so it must be called after one
		/// of them.
		/// </summary>
		public virtual PDFFontsCheckRes checkFonts()
		{
			PDFFontsCheckRes res = catalog.checkFonts();
			return res;
		}
	}
}
