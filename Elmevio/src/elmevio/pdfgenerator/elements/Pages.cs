/*
 * Holds the document's pages and the resources they share, and routes each drawing call to the
 * most recently added page, creating the first page on demand in most methods. Fonts, images,
 * gradients, shading functions, the alpha graphics state and the CalRGB colour space are collected
 * here once for all pages, each numbered from the same RefNumberGenerator. write emits these
 * resources first, then each page with references to them and to a /Pages number reserved early,
 * and finally the /Pages node listing every page as a kid.
 */
using System;
using com.ms.vjsharp.lang;
using elmevio.pdfgenerator.errors;
using elmevio.pdfgenerator.fonts;
using elmevio.pdfgenerator.images;
using elmevio.pdfgenerator.references;
using elmevio.pdfgenerator.utils;
using elmevio.renderschema;
using ocean.common;
using schema.runtime.datatypes;
using ArrayList = java.util.ArrayList;
using StringBuffer = java.lang.StringBuffer;
using NegativeArraySizeException = java.lang.NegativeArraySizeException;

namespace elmevio.pdfgenerator.elements
{
    public class Pages
    {
        /// <summary>
        /// Page objects in the order they were added; this order becomes the /Kids order.
        /// </summary>
        private readonly ArrayList pages;
        private readonly double sizeX;
        private readonly double sizeY;
        private readonly Fonts fonts;
        private readonly Images images;
        private readonly RefNumberGenerator refNumGen;
        /// <summary>
        /// The page that receives drawing calls: always the last page added, or null before the
        /// first addPage.
        /// </summary>
        private Page actPage;
        private readonly Gradients gradients;
        private readonly Functions function;
        private readonly AlphaChannel alphachannel;
        private readonly CalRGB calrgb;
        /// <summary>
        /// Set once the first alpha colour is registered; after that, alpha values from later fills
        /// are not passed to alphachannel.
        /// </summary>
        private bool alphadefined;            

        /// <summary>
        /// The page size is fixed here and applied to every page that addPage creates; ttfsOrNull
        /// goes to the font collection.
        /// </summary>
        public Pages(RefNumberGenerator refNumGen, double sizeX, double sizeY, String[] ttfsOrNull)
        {
            pages = new ArrayList();
            actPage = null;
            alphadefined = false;
            
            this.sizeX = sizeX;
            this.sizeY = sizeY;
            this.refNumGen = refNumGen;

            fonts = new Fonts(refNumGen, ttfsOrNull);
            images = new Images(refNumGen);
            gradients = new Gradients(refNumGen);
            function = new Functions(refNumGen);
            alphachannel = new AlphaChannel(refNumGen);
            calrgb = new CalRGB(refNumGen);            
        }

        /// <summary>
        /// Starts a new page and makes it the target of all following calls; earlier pages can no
        /// longer be drawn on.
        /// </summary>
        public virtual void addPage()
        {
            actPage = new Page(refNumGen, sizeX, sizeY);
            pages.add(actPage);
        }

        /// <summary>
        /// Requires a page to exist. Unlike the drawing methods it does not call addPage, so
        /// actPage is null if no page has been added.
        /// </summary>
        public virtual void closeText()
        {
            actPage.closeText();
        }

        /// <summary>
        /// Looks up the font before any page is created, so a failed lookup logs, returns false and
        /// leaves the document unchanged. Otherwise it sets the page's text state and writes the
        /// string as one fragment.
        /// </summary>
        public virtual bool addText(String text, FontEntry fe, double fontSize, double x, double y, Color color)
        {
            Font fontOrNull = fonts.tryGetFont(fe);
            if (fontOrNull == null)
            {
                Err.info("No fonts available.");
                return false;
            }
            if (pages.size() == 0)
            {
                addPage();
            }
            actPage.setTextCoord(fontOrNull, fontSize, x, y, color);
            actPage.addTextFragment(text);
            return true;
        }

        /// <summary>
        /// Same lookup and page handling as the other overload, but writes the string one character
        /// at a time through addCharSimple with the given density.
        /// </summary>
        public virtual bool addText(String text, FontEntry fe, double fontSize, double x, double y, Color color, double density)
        {
            Font fontOrNull = fonts.tryGetFont(fe);
            if (fontOrNull == null)
            {
                Err.info("No fonts available.");
                return false;
            }
            if (pages.size() == 0)
            {
                addPage();
            }
            actPage.setTextCoord(fontOrNull, fontSize, x, y, color);
            for (int i = 0; i < StringImpl.length(text); i++)
            {
                actPage.addCharSimple((int) StringImpl.charAt(text, i), density);
            }
            return true;
        }

        public virtual void addLine(double x1, double y1, double x2, double y2, double thick, int cap, int join, double dashSize, double gapSize, double dashSizeOpt, double gapSizeOpt, double dashPhase, Color color)
        {
            if (pages.size() == 0)
            {
                addPage();
            }
            actPage.addLine(x1, y1, x2, y2, thick, cap, join, dashSize, gapSize, dashSizeOpt, gapSizeOpt, dashPhase, color);
        }

        /// <summary>
        /// Unlike the other drawing methods, this overload does not create a first page. It needs
        /// addPage, or an earlier call that creates a page, to have run first.
        /// </summary>
        public virtual void addRectangle(double x, double y, double w, double h, Color color)
        {
            actPage.addRectangle(x, y, w, h, color);
        }

        /// <summary>
        /// Dispatches on the kind of fill. A gradient registers a shading sized to the rectangle
        /// plus a from/to colour function in the same call, and the rectangle is painted with the
        /// shading number gradients returns. A plain colour fills directly. An alpha colour
        /// registers its alpha only if none was registered yet, so the first alpha value seen
        /// applies to every alpha fill. A transparent fill draws nothing, and any other kind
        /// throws.
        /// </summary>
        public virtual void addRectangle(double x, double y, double w, double h, FillColor fill)
        {
            if (pages.size() == 0)
            {
                addPage();
            }
            if (fill.isGradient())
            {
                Color fromColor = Color.create(fill.asGradient().getColor1());
                Color toColor = Color.create(fill.asGradient().getColor2());

                // The returned number becomes the shading name /Sh followed by num in the page
                // content.
                int num = gradients.addRefNumber(x, y, w, h);
                function.addfunction(fromColor, toColor);

                actPage.addRectangleWithGradient(x, y, w, h, num);
            }
            else if (fill.isColor())
            {
                Color color = Color.create(fill.asColor());

                actPage.addRectangle(x, y, w, h, color);
            }
            else if (fill.isAlphaColor())
            {
                if (!alphadefined)
                {
                    alphachannel.addAlpha(fill.asAlphaColor().getAlpha());
                    alphadefined = true;
                }
                Color color = Color.create(fill.asAlphaColor().getColor());
                actPage.addRectangleWithAlpha(x, y, w, h, color);
            }
            else if (!fill.isTransparent())
            {
                throw Err.errM(fill);
            }
        }

        /// <summary>
        /// The pixel height and width go to the image collection with the data; visHeight and
        /// visWidth set the size drawn on the page.
        /// </summary>
        public virtual void addImage(double x, double y, int height, int width, double visHeight, double visWidth, SchemaBinary image)
        {
            if (pages.size() == 0)
            {
                addPage();
            }
            int refNumber = images.addImage(height, width, image);
            actPage.addImage(refNumber, x, y, visHeight, visWidth);
        }

        public virtual void addCurveSegmentTo(double x1, double y1, double x2, double y2, double x3, double y3)
        {
            if (pages.size() == 0)
            {
                addPage();
            }
            actPage.addCurveSegmentTo(x1, y1, x2, y2, x3, y3);
        }

        public virtual void addLineSegmentTo(double x, double y)
        {
            if (pages.size() == 0)
            {
                addPage();
            }
            actPage.addLineSegmentTo(x, y);
        }

        public virtual void addClosePath()
        {
            if (pages.size() == 0)
            {
                addPage();
            }
            actPage.addClosePath();
        }

        public virtual void addBeginPath(double x, double y, double thick, int cap, int join, double dashSize, double gapSize, double dashSizeOpt, double gapSizeOpt, double dashPhase, Color color)
        {
            if (pages.size() == 0)
            {
                addPage();
            }
            actPage.addBeginPath(x, y, thick, cap, join, dashSize, gapSize, dashSizeOpt, gapSizeOpt, dashPhase, color);
        }

        /// <summary>
        /// As in addRectangle, alpha fills register only the first alpha value. Gradient and
        /// transparent fills are accepted but write no operators.
        /// </summary>
        public virtual void addBeginBgPath(double x, double y, FillColor fillcolor)
        {
            if (pages.size() == 0)
            {
                addPage();
            }
            if (fillcolor.isColor())
            {
                actPage.addBeginBgPath(x, y, Color.create(fillcolor.asColor()), false);
            }
            else if (fillcolor.isAlphaColor())
            {
                if (!alphadefined)
                {
                    alphachannel.addAlpha(fillcolor.asAlphaColor().getAlpha());
                    alphadefined = true;
                }
                actPage.addBeginBgPath(x, y, Color.create(fillcolor.asAlphaColor().getColor()), true);
            }
            else if (!fillcolor.isGradient() && !fillcolor.isTransparent())
            {
                throw Err.errM(fillcolor);
            }
        }

        public virtual void addStrokePath()
        {
            if (pages.size() == 0)
            {
                addPage();
            }
            actPage.addStrokePath();
        }

        public virtual void addFillPath()
        {
            if (pages.size() == 0)
            {
                addPage();
            }
            actPage.addFillPath();
        }

        public virtual void addRotation(double x, double y, double angle)
        {
            if (pages.size() == 0)
            {
                addPage();
            }
            actPage.addRotation(x, y, angle);
        }

        public virtual void addRestoreGraphicsState()
        {
            if (pages.size() == 0)
            {
                addPage();
            }
            actPage.addRestoreGraphicsState();
        }

        /// <summary>
        /// Output order matters. Fonts, CalRGB, images, functions, gradients and alpha are written
        /// before the pages because each page's write receives their references, and gradients need
        /// the function references. The /Pages number is taken after the fonts but before the other
        /// resources are written, and it is passed to every page's write.
        /// </summary>
        public virtual PagesReference write(TextFileWriter writer, Encryptor encrOrNull)
        {
            FontReference[] writtenFontReferences = fonts.getFontReferences(writer, encrOrNull);
            int newRefNumber = refNumGen.getRefNumber();

            // When no fill supplied an alpha value, the parameterless addAlpha is called before
            // the alpha channel is written.
            if (!alphadefined)
            {
                alphachannel.addAlpha();
            }
            calrgb.addRGB();
            SimpleReference writtenCalRGBReference = calrgb.write(writer);

            SimpleReference[] writtenImageReferences = images.write(writer, encrOrNull);
            SimpleReference[] writtenFunctionReferences = function.tryWrite(writer);
            SimpleReference[] writtenGradientReferences = gradients.tryWrite(writer, writtenFunctionReferences);
            SimpleReference writtenAlphaChannelReference = alphachannel.write(writer);

            int len = pages.size();
            if (len < 0)
            {
                throw new NegativeArraySizeException();
            }
            PageReference[] writtenPageReferences = new PageReference[len];
            for (int i = 0; i < pages.size(); i++)
            {
                writtenPageReferences[i] = ((Page) pages.get(i)).write(writer, newRefNumber,
                    writtenFontReferences, writtenImageReferences, writtenGradientReferences,
                    writtenAlphaChannelReference, writtenCalRGBReference, encrOrNull);
            }

            StringBuffer strb = new StringBuffer(128);
            strb.append(new StringBuffer().append(new StringBuffer().append("").append(newRefNumber).ToString())
                .append(" 0 obj\n").ToString());
            strb.append("<</Type /Pages\n");
            strb.append(new StringBuffer().append(new StringBuffer().append("/Count ").append(pages
                .size()).ToString()).append("\n").ToString());
            strb.append("/Kids [");
            // Each kid is the page's main object number as an indirect reference; pages numbered
            // 12 and 15 give /Kids [ 12 0 R 15 0 R].
            for (int j = 0; j < writtenPageReferences.Length; j++)
            {
                strb.append(new StringBuffer().append(new StringBuffer().append(" ").append(
                    writtenPageReferences[j].mainRef.refNumber).ToString()).append(" 0 R").ToString());
            }
            strb.append("]\n");
            strb.append(">>\n");
            strb.append("endobj\n");

            int write = writer.write(strb.ToString());
            SimpleReference pagesRef = new SimpleReference(newRefNumber, write);

            // Returns the /Pages reference bundled with every resource and page reference written
            // above, for the caller's use.
            return new PagesReference(pagesRef, writtenPageReferences, writtenFontReferences,
                writtenImageReferences, writtenGradientReferences, writtenFunctionReferences,
                writtenAlphaChannelReference, writtenCalRGBReference);
        }

        public virtual PDFFontsCheckRes checkFonts()
        {
            return fonts.checkFonts();
        }

        public override String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
