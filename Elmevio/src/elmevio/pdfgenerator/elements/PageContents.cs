/*
 * Builds one page's content stream as PDF operator text in a byte builder, then on write deflates
 * it into a numbered stream object. Text calls share cached state: addTextFragment opens a BT
 * block that stays open across calls, and it writes Tf and rg only when the font, size or colour
 * changes, until closeTextObject writes ET. Path drawing is a sequence of calls: addBeginPath or
 * addBeginBgPath opens a q block and moves to a start point, segment calls extend the path, and
 * addStrokePath or addFillPath paints it and writes the matching Q. addRotation likewise leaves a
 * q open for addRestoreGraphicsState to close.
 */
using System;
using com.ms.vjsharp.lang;
using elmevio.pdfgenerator.errors;
using elmevio.pdfgenerator.fonts;
using elmevio.pdfgenerator.references;
using elmevio.pdfgenerator.utils;
using ocean.common;
using StringBuffer = java.lang.StringBuffer;
using NegativeArraySizeException = java.lang.NegativeArraySizeException;

namespace elmevio.pdfgenerator.elements
{
    public class PageContents
    {
        /// <summary>
        /// Collects every operator appended by the methods below; write passes its bytes to the
        /// deflater through dispose.
        /// </summary>
        private readonly ByteBufferBuilder contents;
        /// <summary>
        /// Supplies the object number that write gives the stream object.
        /// </summary>
        private readonly RefNumberGenerator refNumGen;
        /// <summary>
        /// True from the first addTextFragment whose first character the font accepts until the
        /// next closeTextObject; while it is true, later fragments go into the same BT block.
        /// </summary>
        private bool textObjectOpen;
        /// <summary>
        /// Together with the next two fields, holds the last font, size and colour seen by
        /// updateObjectHeaders, so an unchanged Tf or rg is not repeated. closeTextObject does not
        /// reset them, but a new BT block always rewrites both.
        /// </summary>
        private FontItem recentlyUsedFontItemOrNull;
        private double recentlyUsedFontSize;
        private Color recentlyUsedColorOrNull;

        public PageContents(RefNumberGenerator refNumGen)
        {
            contents = new ByteBufferBuilder();
            textObjectOpen = false;
            recentlyUsedFontItemOrNull = null;
            recentlyUsedColorOrNull = null;
            this.refNumGen = refNumGen;
        }

        /// <summary>
        /// Writes ET only when a block is open, so a second call, or a call before any text, adds
        /// nothing.
        /// </summary>
        public virtual void closeTextObject()
        {
            if (textObjectOpen)
            {
                writeTextObjectFooter();
            }
            textObjectOpen = false;
        }

        /// <summary>
        /// Writes one run of text at (x, y). An empty string writes nothing. The font is first
        /// asked for the string's first character; if tryAddChar returns null for it, the whole
        /// fragment is dropped and no BT is opened. Otherwise the headers are updated, the text
        /// matrix is set, and each character's code goes between parentheses for Tj. Characters for
        /// which the font returns null are skipped without notice.
        /// </summary>
        public virtual void addTextFragment(Font font, String text, double fontSize, double x, double y, Color color)
        {
            if (StringImpl.length(text) == 0)
            {
                return;
            }
            FontItem fontItem = font.tryAddChar(StringImpl.charAt(text, 0));
            if (fontItem != null)
            {
                // Must run before textObjectOpen is set, because updateObjectHeaders relies on the
                // flag still being false to write BT with the first font and colour.
                updateObjectHeaders(fontSize, color, fontItem);
                textObjectOpen = true;
                // Each fragment sets an absolute text matrix, so its position never depends on
                // where the previous fragment ended.
                writeMetricsInfo(x, y);
                contents.append('(');
                for (int i = 0; i < StringImpl.length(text); i++)
                {
                    FontItem fontItem2 = font.tryAddChar(StringImpl.charAt(text, i));
                    if (fontItem2 != null)
                    {
                        // Byte-coded items write one escaped byte; other items write their glyph
                        // index through writeEscapedChar.
                        if (fontItem2.isByteCode)
                        {
                            TextUtils.writeEscapedByte(fontItem2.byteCode, contents);
                        }
                        else
                        {
                            TextUtils.writeEscapedChar(fontItem2.glyphIndex, contents);
                        }
                    }
                }

                contents.append(") Tj").append('\n');
            }
        }

        /// <summary>
        /// Decides which of BT, Tf and rg to write. With no block open it writes BT plus font and
        /// colour unconditionally, and the later checks are skipped because textObjectOpen is still
        /// false. Inside an open block, Tf is written only if there is no previous font or the
        /// reference number or size differs, and rg only if there is no previous colour or eq
        /// reports a difference. Example: fragments in one font at 12 and then 10 points get a
        /// second Tf; a third fragment at 10 in the same colour gets neither.
        /// </summary>
        private void updateObjectHeaders(double fontSize, Color color, FontItem fontItem)
        {
            FontItem fontItem2 = recentlyUsedFontItemOrNull;
            Color color2 = recentlyUsedColorOrNull;
            if (!textObjectOpen)
            {
                writeTextObjectHeader();
                writeFontInfo(fontSize, fontItem);
                writeColorInfo(color);
            }
            if (textObjectOpen)
            {
                if (fontItem2 == null)
                {
                    writeFontInfo(fontSize, fontItem);
                }
                else if (fontItem2.refNumber != fontItem.refNumber || fontSize != recentlyUsedFontSize)
                {
                    writeFontInfo(fontSize, fontItem);
                }
            }
            recentlyUsedFontItemOrNull = fontItem;
            recentlyUsedFontSize = fontSize;
            if (textObjectOpen)
            {
                if (color2 == null)
                {
                    writeColorInfo(color);
                }
                else if (!color2.eq(color))
                {
                    writeColorInfo(color);
                }
            }
            recentlyUsedColorOrNull = color;
        }

        /// <summary>
        /// Applies the graphics state resource named /Alpha. Callers wrap it in q…Q so it affects
        /// only the shape drawn inside.
        /// </summary>
        private void writeAlphaOn()
        {
            contents.append("/Alpha gs\n");
        }
        private void writeTextObjectHeader()
        {
            contents.append("BT").append('\n');
        }

        private void writeTextObjectFooter()
        {
            contents.append("ET").append('\n');
        }

        /// <summary>
        /// Sets the text matrix to identity scale with its origin at (x, y), giving 1 0 0 1 x y Tm
        /// with both numbers passed through roundNumber.
        /// </summary>
        private void writeMetricsInfo(double x, double y)
        {
            contents.append("1 0 0 1 ").append(TextUtils.roundNumber(x)).append(' ').append(
                TextUtils.roundNumber(y)).append(" Tm").append('\n');
        }

        /// <summary>
        /// Converts 0–255 components to PDF's 0–1 range for the non-stroking rg operator. A
        /// component of 255 gives 1.0 and 51 gives 0.2 before rounding.
        /// </summary>
        private void writeColorInfo(Color color)
        {
            contents.append(TextUtils.roundNumber(((double) color.red/255.0))).append(' ').append(
                TextUtils.roundNumber(((double) color.green/255.0))).append(' ').append(
                    TextUtils.roundNumber(((double) color.blue/255.0))).append(" rg").append('\n');
        }

        /// <summary>
        /// Selects the font resource named /F followed by the item's reference number. For example,
        /// reference 5 at size 12 writes /F5, then the rounded size, then Tf.
        /// </summary>
        private void writeFontInfo(double fontSize, FontItem fontItem)
        {
            contents.append(new StringBuffer().append(new StringBuffer().append("/F")
                .append(fontItem.refNumber).ToString()).append(" ").ToString()).append(TextUtils.roundNumber(fontSize)).
                append(" Tf").append('\n');
        }

        /// <summary>
        /// Draws a single glyph in its own BT…ET block with full font, colour and position headers.
        /// It neither reads nor updates textObjectOpen or the cached font and colour.
        /// </summary>
        public virtual void addChar(FontItem fontItem, double fontSize, double x, double y, Color color)
        {
            writeTextObjectHeader();
            writeFontInfo(fontSize, fontItem);
            writeColorInfo(color);
            writeMetricsInfo(x, y);
            contents.append('(');
            if (fontItem.isByteCode)
            {
                TextUtils.writeEscapedByte(fontItem.byteCode, contents);
            }
            else
            {
                TextUtils.writeEscapedChar(fontItem.glyphIndex, contents);
            }
            contents.append(") Tj").append('\n');
            writeTextObjectFooter();
        }

        /// <summary>
        /// Strokes one straight segment. Cap (J), join (j), stroke colour (RG), width (w) and dash
        /// pattern (d) are set without a surrounding q/Q, so they stay in effect for later
        /// operators on the page.
        /// </summary>
        public virtual void addLine(double x1, double y1, double x2, double y2, double thick, int cap, int join, double dashSize, double gapSize, double dashSizeOpt, double gapSizeOpt, double dashPhase, Color color)
        {
            contents.append(new StringBuffer().append(new StringBuffer().append("").append(cap).ToString()).
                append(" J").ToString()).append('\n');
            contents.append(new StringBuffer().append(new StringBuffer().append("").append(join).ToString()).
                append(" j").ToString()).append('\n');
            // RG sets the stroking colour, the counterpart of rg in writeColorInfo, with the same
            // 0–255 to 0–1 scaling.
            contents.append(TextUtils.roundNumber(((double) color.red/255.0))).append(' ').append(
                TextUtils.roundNumber(((double) color.green/255.0))).append(' ').append(
                    TextUtils.roundNumber(((double) color.blue/255.0))).append(" RG").append('\n');
            contents.append(TextUtils.roundNumber(thick)).append(" w").append('\n');
            // A positive dashSize writes an array such as [3 2] 0 d for dash 3, gap 2 and phase 0,
            // and a positive dashSizeOpt appends a second dash and gap pair. A zero or negative
            // dashSize resets to a solid line with [] 0 d, so an earlier dash never carries over.
            if (dashSize > 0.0)
            {
                contents.append("[").append(TextUtils.roundNumber(dashSize)).append(' ').append(
                    TextUtils.roundNumber(gapSize));
                if (dashSizeOpt > 0.0)
                {
                    contents.append(' ').append(TextUtils.roundNumber(dashSizeOpt)).append(' ').
                        append(TextUtils.roundNumber(gapSizeOpt));
                }
                contents.append("] ").append(TextUtils.roundNumber(dashPhase)).append(" d").append('\n');
            }
            else
            {
                contents.append("[] 0 d").append('\n');
            }
            // m starts the path at the first point, l adds the segment and S strokes it.
            contents.append(TextUtils.roundNumber(x1)).append(' ').append(TextUtils.roundNumber(y1)).
                append(" m").append('\n');
            contents.append(TextUtils.roundNumber(x2)).append(' ').append(TextUtils.roundNumber(y2)).
                append(" l").append('\n');
            contents.append("S").append('\n');
        }

        /// <summary>
        /// Appends a straight segment from the current point, writing the same l operator as
        /// addLineSegmentTo.
        /// </summary>
        public virtual void drawLineto(double x, double y)
        {
            contents.append(TextUtils.roundNumber(x)).append(' ').append(TextUtils.roundNumber(y)).
                append(" l\n");
        }

        /// <summary>
        /// Selects the named colour space /GoodRGB for both stroking (CS) and non-stroking (cs)
        /// operations, then sets the same colour for both with sc and SC, so one call covers fill
        /// and outline.
        /// </summary>
        public virtual void writeColorRGBInfo(Color color)
        {
            contents.append("/GoodRGB CS\n");
            contents.append("/GoodRGB cs\n");
            contents.append(TextUtils.roundNumber(((double) color.red/255.0))).append(' ').append(
                TextUtils.roundNumber(((double) color.green/255.0))).append(' ').append(
                    TextUtils.roundNumber(((double) color.blue/255.0))).append(" sc").append('\n');
            contents.append(TextUtils.roundNumber(((double) color.red/255.0))).append(' ').append(
                TextUtils.roundNumber(((double) color.green/255.0))).append(' ').append(
                    TextUtils.roundNumber(((double) color.blue/255.0))).append(" SC").append('\n');
        }

        /// <summary>
        /// Paints the shading resource /Sh followed by refNumber, clipped to the rectangle. The q…Q
        /// pair keeps the clipping path and matrix from affecting later drawing.
        /// </summary>
        public virtual void addRectangleWithGradient(double x, double y, double w, double h, int refNumber)
        {
            contents.append(" q\n");
            contents.append(TextUtils.roundNumber(x)).append(' ').append(TextUtils.roundNumber(y)).
                append(' ').append(TextUtils.roundNumber(w)).append(' ').append(
                    TextUtils.roundNumber(h)).append(" re").append('\n');
            // W makes the rectangle the clipping path for the sh that follows.
            contents.append("W \n");
            contents.append("1 0 0 1 0 0 cm\n");
            contents.append(new StringBuffer().append(new StringBuffer().append("/Sh").append(refNumber).ToString()).
                append(" sh n\n").ToString());
            contents.append("Q\n");
        }

        /// <summary>
        /// Fills a rectangle of width w and height h from corner (x, y) using re and then f. The
        /// colour set here is not restored afterwards.
        /// </summary>
        public virtual void addRectangle(double x, double y, double w, double h, Color color)
        {
            writeColorRGBInfo(color);
            contents.append(TextUtils.roundNumber(x)).append(' ').append(TextUtils.roundNumber(y)).
                append(' ').append(TextUtils.roundNumber(w)).append(' ').append(
                    TextUtils.roundNumber(h)).append(" re").append('\n');
            contents.append("f").append('\n');
        }

        /// <summary>
        /// Wraps the fill in q…Q so that the /Alpha graphics state and the colour apply only to
        /// this rectangle.
        /// </summary>
        public virtual void addRectangleWithAlpha(double x, double y, double w, double h, Color color)
        {
            contents.append("q\n");
            writeAlphaOn();
            addRectangle(x, y, w, h, color);
            contents.append("Q\n");
        }

        /// <summary>
        /// Paints the image XObject /img followed by refNumber inside q…Q. The cm matrix scales the
        /// unit image square to width by height and moves it to (x, y); the arguments arrive as
        /// height then width, but the matrix takes width first. Example: width 100 and height 50 at
        /// (10, 20) with reference 7 give q 100 0 0 50 10 20 cm /img7 Do Q.
        /// </summary>
        public virtual void addImage(int refNumber, double x, double y, double height, double width)
        {
            contents.append("q ").append(TextUtils.roundNumber(width)).append(" 0 0 ").append(
                TextUtils.roundNumber(height)).append(' ').append(TextUtils.roundNumber(x)).append(
                    ' ').append(TextUtils.roundNumber(y)).append(new StringBuffer().append(
                        new StringBuffer().append(" cm /img").append(refNumber).ToString()).append(" Do Q").ToString()).
                append('\n');
        }

        /// <summary>
        /// Cubic Bézier segment: (x1, y1) and (x2, y2) are control points and (x3, y3) is the end
        /// point.
        /// </summary>
        public virtual void addCurveSegmentTo(double x1, double y1, double x2, double y2, double x3, double y3)
        {
            contents.append(TextUtils.roundNumber(x1)).append(' ').append(TextUtils.roundNumber(y1)).
                append(' ').append(TextUtils.roundNumber(x2)).append(' ').append(
                    TextUtils.roundNumber(y2)).append(' ').append(TextUtils.roundNumber(x3)).append(
                        ' ').append(TextUtils.roundNumber(y3)).append(" c\n");
        }

        public virtual void addLineSegmentTo(double x, double y)
        {
            contents.append(TextUtils.roundNumber(x)).append(' ').append(TextUtils.roundNumber(y)).
                append(" l").append('\n');
        }

        /// <summary>
        /// h closes the current subpath back to its start point.
        /// </summary>
        public virtual void addClosePath()
        {
            contents.append("h\n");
        }

        /// <summary>
        /// Opens a stroked path. Stroke settings and colours are written before q, so they remain
        /// after addStrokePath's Q; the q comes just before the m that starts the path at (x, y).
        /// Dash handling matches addLine.
        /// </summary>
        public virtual void addBeginPath(double x, double y, double thick, int cap, int join, double dashSize, double gapSize, double dashSizeOpt, double gapSizeOpt, double dashPhase, Color color)
        {
            contents.append(new StringBuffer().append(new StringBuffer().append("").append(cap).ToString()).
                append(" J").ToString()).append('\n');
            contents.append(new StringBuffer().append(new StringBuffer().append("").append(join).ToString()).
                append(" j").ToString()).append('\n');
            writeColorRGBInfo(color);
            contents.append(TextUtils.roundNumber(thick)).append(" w").append('\n');
            if (dashSize > 0.0)
            {
                contents.append("[").append(TextUtils.roundNumber(dashSize)).append(' ').append(
                    TextUtils.roundNumber(gapSize));
                if (dashSizeOpt > 0.0)
                {
                    contents.append(' ').append(TextUtils.roundNumber(dashSizeOpt)).append(' ').
                        append(TextUtils.roundNumber(gapSizeOpt));
                }
                contents.append("] ").append(TextUtils.roundNumber(dashPhase)).append(" d").append('\n');
            }
            else
            {
                contents.append("[] 0 d").append('\n');
            }
            contents.append("q\n");
            contents.append(TextUtils.roundNumber(x)).append(' ').append(TextUtils.roundNumber(y)).
                append(" m\n");
        }

        /// <summary>
        /// Opens a filled background path. Here q comes first, so the Q written by addFillPath or
        /// addStrokePath undoes the colour and the optional /Alpha state.
        /// </summary>
        public virtual void addBeginBgPath(double x, double y, Color color, bool isAlpha)
        {
            contents.append("q\n");
            writeColorRGBInfo(color);
            if (isAlpha)
            {
                writeAlphaOn();
            }
            contents.append(TextUtils.roundNumber(x)).append(' ').append(TextUtils.roundNumber(y)).
                append(" m\n");
        }

        /// <summary>
        /// Strokes the current path, then closes the q opened by addBeginPath or addBeginBgPath.
        /// </summary>
        public virtual void addStrokePath()
        {
            contents.append("S\n");
            contents.append("Q\n");
        }

        /// <summary>
        /// Fills with the non-zero winding rule (f), then writes the matching Q.
        /// </summary>
        public virtual void addFillPath()
        {
            contents.append("f\n");
            contents.append("Q\n");
        }

        /// <summary>
        /// Rotates later drawing by angle radians about (x, y). After a q, it composes a
        /// translation, a rotation and the reverse translation into the current matrix. The q stays
        /// open, so addRestoreGraphicsState must follow. Example: an angle of π/2 gives cos 0 and
        /// sin 1, so the middle line is 0 1 -1 0 0 0 cm, up to roundNumber's rounding.
        /// </summary>
        public virtual void addRotation(double x, double y, double angle)
        {
            double localCos = java.lang.Math.cos(angle);
            double localSin = java.lang.Math.sin(angle);
            contents.append("q ").append("1 0 0 1 ").append(TextUtils.roundNumber(x)).append(' ').
                append(TextUtils.roundNumber(y)).append(" cm").append('\n');
            contents.append(TextUtils.roundNumber(localCos)).append(' ').append(
                TextUtils.roundNumber(localSin)).append(' ').append(
                    TextUtils.roundNumber(-localSin)).append(' ').append(TextUtils.roundNumber(
                        localCos)).append(" 0 0 cm").append('\n');
            contents.append("1 0 0 1 ").append(TextUtils.roundNumber(-x)).append(' ').append(
                TextUtils.roundNumber(-y)).append(" cm").append('\n');
        }

        /// <summary>
        /// Writes Q, closing the q left open by addRotation.
        /// </summary>
        public virtual void addRestoreGraphicsState()
        {
            contents.append("Q\n");
        }

        /// <summary>
        /// Serialises the content stream as a new indirect object. It takes the next reference
        /// number, deflates the collected bytes and writes a Flate-filtered stream dictionary and
        /// data. It returns the object number with the value writer.write returned for it.
        /// </summary>
        public virtual SimpleReference write(TextFileWriter writer, Encryptor encrOrNull)
        {
            int newRefNumber = refNumGen.getRefNumber();
            ByteBufferBuilder byteBufferBuilder = new ByteBufferBuilder(2048).append(
                new StringBuffer().append(new StringBuffer().append("").append(newRefNumber).ToString()).append(
                    " 0 obj\n").ToString());
            // dispose yields the builder's bytes and their count, which are the input for
            // deflation.
            ByteArrayContainer disposeRes = contents.dispose();
            int count = disposeRes.count;
            // countBufferSize sizes the output buffer from the input count before deflate fills
            // it.
            int i = ZipDeflater.countBufferSize(count);
            if (i < 0)
            {
                throw new NegativeArraySizeException();
            }
            sbyte[] bArr = new sbyte[i];
            ZipDeflater zipDeflater = new ZipDeflater();
            // /Length is the byte count writeEncBytes writes for the deflated bytes.
            int deflate = zipDeflater.deflate(disposeRes, bArr);
            byteBufferBuilder.append(new StringBuffer().append(new StringBuffer().append(
                "<</Length ").append(TextUtils.countEncBytes(deflate, encrOrNull)).ToString()).append("\n").ToString()).append(
                    "/Filter /FlateDecode\n").append(">>\n").append("stream\n");
            // Only the first deflate bytes are written. When an encryptor is given, they are
            // encrypted using this object's number and generation 0.
            TextUtils.writeEncBytes(bArr, deflate, byteBufferBuilder, encrOrNull, newRefNumber, 0);
            byteBufferBuilder.append("\nendstream\n").append("endobj\n");
            int write = writer.write(byteBufferBuilder.dispose());
            // Releases the deflater once the object has been written.
            zipDeflater.end();
            return new SimpleReference(newRefNumber, write);
        }

        public override String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
