/*
 * Front for a PDF document's content: each page, text and drawing call is forwarded to the one
 * Pages object built in the constructor. write emits the page tree and then the document Catalog
 * object that points to it. The same RefNumberGenerator is shared with Pages, so all object
 * numbers come from one sequence. All content calls must come before write, which writes Pages
 * once and then takes the catalog's own number.
 */
namespace elmevio.pdfgenerator.elements
{
    using System;
    
    
    public class Catalog
    {
        
        /// <summary>
        /// Owns all page content; Catalog keeps no drawing state of its own.
        /// </summary>
        private readonly Pages pages;
        
        private readonly elmevio.pdfgenerator.utils.RefNumberGenerator refNumGen;
        
        /// <summary>
        /// The page size and ttfsOrNull go straight to Pages, and ttfsOrNull may be null.
        /// </summary>
        public Catalog(elmevio.pdfgenerator.utils.RefNumberGenerator refNumGen, double sizeX, double sizeY, string[] ttfsOrNull)
        {
            this.pages = new Pages(refNumGen, sizeX, sizeY, ttfsOrNull);
            this.refNumGen = refNumGen;
        }
        
        public virtual void addPage()
        {
            this.pages.addPage();
        }
        
        public virtual void closeText()
        {
            this.pages.closeText();
        }
        
        /// <summary>
        /// Returns whatever Pages reports for the text; Pages alone decides what false means.
        /// </summary>
        public virtual bool addText(string text, elmevio.pdfgenerator.utils.FontEntry fe, double fontSize, double x, double y, elmevio.pdfgenerator.utils.Color color)
        {
            bool added = this.pages.addText(text, fe, fontSize, x, y, color);
            return added;
        }
        
        public virtual bool addText(string text, elmevio.pdfgenerator.utils.FontEntry fe, double fontSize, double x, double y, elmevio.pdfgenerator.utils.Color color, double density)
        {
            bool added = this.pages.addText(text, fe, fontSize, x, y, color, density);
            return added;
        }
        
        public virtual void addLine(double x1, double y1, double x2, double y2, double thick, int cap, int join, double dashSize, double gapSize, double dashSizeOpt, double gapSizeOpt, double dashPhase, elmevio.pdfgenerator.utils.Color color)
        {
            this.pages.addLine(x1, y1, x2, y2, thick, cap, join, dashSize, gapSize, dashSizeOpt, gapSizeOpt, dashPhase, color);
        }
        
        public virtual void addRectangle(double x, double y, double w, double h, elmevio.renderschema.FillColor fill)
        {
            this.pages.addRectangle(x, y, w, h, fill);
        }
        
        public virtual void addRectangle(double x, double y, double w, double h, elmevio.pdfgenerator.utils.Color color)
        {
            this.pages.addRectangle(x, y, w, h, color);
        }
        
        public virtual void addImage(double x, double y, int height, int width, double visHeight, double visWidth, schema.runtime.datatypes.SchemaBinary image)
        {
            this.pages.addImage(x, y, height, width, visHeight, visWidth, image);
        }
        
        public virtual void addCurveSegmentTo(double x1, double y1, double x2, double y2, double x3, double y3)
        {
            this.pages.addCurveSegmentTo(x1, y1, x2, y2, x3, y3);
        }
        
        public virtual void addLineSegmentTo(double x, double y)
        {
            this.pages.addLineSegmentTo(x, y);
        }
        
        public virtual void addClosePath()
        {
            this.pages.addClosePath();
        }
        
        public virtual void addBeginPath(double x, double y, double thick, int cap, int join, double dashSize, double gapSize, double dashSizeOpt, double gapSizeOpt, double dashPhase, elmevio.pdfgenerator.utils.Color color)
        {
            this.pages.addBeginPath(x, y, thick, cap, join, gapSize, dashSize, dashSizeOpt, gapSizeOpt, dashPhase, color);
        }
        
        public virtual void addBeginBgPath(double x, double y, elmevio.renderschema.FillColor fillColor)
        {
            this.pages.addBeginBgPath(x, y, fillColor);
        }
        
        public virtual void addStrokePath()
        {
            this.pages.addStrokePath();
        }
        
        public virtual void addFillPath()
        {
            this.pages.addFillPath();
        }
        
        public virtual void addRotation(double x, double y, double angle)
        {
            this.pages.addRotation(x, y, angle);
        }
        
        public virtual void addRestoreGraphicsState()
        {
            this.pages.addRestoreGraphicsState();
        }
        
        /// <summary>
        /// Pages is written first, so its reference number exists before the catalog text names it.
        /// The catalog's number is drawn afterwards, so it follows every number taken during the
        /// page write. encrOrNull goes only to Pages, and the catalog dictionary itself is written
        /// without it.
        /// </summary>
        public virtual elmevio.pdfgenerator.references.CatalogReference write(elmevio.pdfgenerator.utils.TextFileWriter writer, elmevio.pdfgenerator.utils.Encryptor encrOrNull)
        {
            elmevio.pdfgenerator.references.PagesReference pagesRef = this.pages.write(writer, encrOrNull);
            int refNumber = this.refNumGen.getRefNumber();
            // With catalog number 12 and pages number 3, this writes "12 0 obj", the /Type
            // /Catalog dictionary with "/Pages 3 0 R", and "endobj" on separate lines. 128 is only
            // the buffer's starting capacity.
            java.lang.StringBuffer buffer = new java.lang.StringBuffer(128).append(refNumber).append(" 0 obj\n").append("<</Type /Catalog\n").append("/Pages ").append(pagesRef.mainRef.refNumber).append(" 0 R\n").append(">>\n").append("endobj\n");
            int offset = writer.write(buffer.ToString());
            elmevio.pdfgenerator.references.SimpleReference mainRef = new elmevio.pdfgenerator.references.SimpleReference(refNumber, offset);
            elmevio.pdfgenerator.references.CatalogReference catalogRef = new elmevio.pdfgenerator.references.CatalogReference(mainRef, pagesRef);
            return catalogRef;
        }
        
        /// <summary>
        /// Font checking is done entirely by Pages.
        /// </summary>
        public virtual elmevio.pdfgenerator.errors.PDFFontsCheckRes checkFonts()
        {
            elmevio.pdfgenerator.errors.PDFFontsCheckRes result = this.pages.checkFonts();
            return result;
        }
    }
}
