/*
 * Paints one rendered document page onto a GDI+ Graphics. PaintPage walks the page's draw commands
 * in order and hands each text, line, background rectangle or image to its own painter; a command
 * of any other kind is skipped. Each painter maps document coordinates to device pixels through
 * the shared PositionTranslator, whose dpt and zoom also scale font size and line thickness.
 * Colours come from ParseColor, and images come through the WinImageCache, so the same image data
 * can be reused across paints.
 */
using System;
using System.Drawing;
using schema.runtime.datatypes;

using elmevio.logic.intf;
using elmevio.renderschema;
using elmevio.ui.elmevioCompLib.dotnet.gdi;
using elmevio.ui.elmevioCompLib.dotnet.image;

namespace elmevio.ui.elmevioCompLib.dotnet.helpers {
    public class Painter {

        public static void PaintPage(Graphics g, FontMS fms, PositionTranslator tr, RenderDocPage docPage, WinImageCache wic) {
            // The variable selection area is filled light gray before the content, so it sits
            // underneath everything drawn after it.
            PaintSelectionArea(g, tr, docPage.getVarSelArea(), false);

            var page = docPage.getPage();

            for (int i = 0, count = page.size(); i < count; i++) {
                var dc = page.get(i);

                if (dc.isText()) {
                    PaintText(g, tr, dc.asText(), fms);
                } else if (dc.isLine()) {
                    PaintLine(g, tr, dc.asLine());
                } else if (dc.isBgRect()) {
                    PaintBgRect(g, tr, dc.asBgRect());
                } else if (dc.isImage()) {
                    PaintImage(g, tr, dc.asImage(), wic);
                }
            }

            // The main selection is drawn last and by inversion, so it flips the pixels of content
            // already painted instead of covering it.
            PaintSelectionArea(g, tr, docPage.getSelArea(), true);
        }

        static void PaintImage(Graphics g, PositionTranslator tr, DrawImage image, WinImageCache wic) {
            SchemaBinary data = image.getData();
            int x = (int)image.getX();
            int y = (int)image.getY();

            int h = image.getHeigth();
            int w = image.getWidth();
            int vh = (int)image.getVisualHeight();
            int vw = (int)image.getVisualWidth();

            // The cache looks the image up by its data and decodes it on a miss; null means it
            // could not be loaded, and nothing is drawn.
            var resized = wic.tryProcessImage(w, h, data);

            if (resized == null) return;

            // The source w and h only size the cache entry; the visual width and height decide the
            // area drawn on screen.
            RectangleF rectOnScreen = tr.translateRectangle(x, y, vw, vh);

            g.DrawImage(resized, rectOnScreen.X, rectOnScreen.Y, rectOnScreen.Width, rectOnScreen.Height);
        }

        static void PaintBgRect(Graphics g, PositionTranslator tr, DrawBgRect rect) {
            Rect r = rect.getRect();

            Color bgColor = ParseColor(rect.getBgColor());

            using (Brush brush = new SolidBrush(bgColor)) {
                g.FillRectangle(brush, tr.translateRectangle(r.getX(), r.getY(), r.getW(), r.getH()));
            }
        }

        static void PaintLine(Graphics g, PositionTranslator tr, DrawLine line) {
            PointF start = tr.translatePoint(line.getX1(), line.getY1());
            PointF end = tr.translatePoint(line.getX2(), line.getY2());

            var thickand = tr.dpt.GetPx(line.getThickness()) * tr.zoom;

            var color = ParseColor(line.getColor());

            PaintLine(g, thickand, color, line.getLineStyle(),(int)start.X, (int)start.Y, (int)end.X, (int)end.Y);
        }

        /// <summary>
        /// A style that matches none of the four checks leaves the pen solid, which is the default
        /// of a new Pen.
        /// </summary>
        public static void PaintLine(Graphics g, float thick, Color color, LineStyle style, int sx, int sy, int ex, int ey) {
            using (Pen pen = new Pen(color, thick)) {
                if (style.isSolid()) {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                }
                else if (style.isDotted()) {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                }
                else if (style.isDashed()) {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                }
                else if (style.isDotdash()) {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                }

                g.DrawLine(pen, sx, sy, ex, ey);
            }
        }

        static void PaintText(Graphics g, PositionTranslator tr, DrawText text, FontMS fms) {
            FontStyle fs = FontStyle.Regular;
            if (text.getBold()) fs |= FontStyle.Bold;
            if (text.getItalic()) fs |= FontStyle.Italic;

            Color textColor = ParseColor(text.getColor());

            // The font size is converted to pixels and zoomed like any coordinate, and the font is
            // created in pixel units to match.
            float fontSize = (float)(tr.dpt.GetPx(text.getFontSize()) * tr.zoom);

            FontMS.FontM fm = fms.getFontMetrics(text.getFontName(), text.getBold(), text.getItalic());

            using (Font font = elmevio.ui.compLib.dotnet.helpers.FontFactory.createFont(text.getFontName(), fontSize, fs, GraphicsUnit.Pixel)) {
                // The ascent in pixels is the font's line height at 96 DPI times the share of
                // ascent in ascent plus descent from the metrics. For example, a 20 px line height
                // with ascent 800 and descent 200 gives 16 px.
                float ascent = (float)(font.GetHeight(96) * (((double)fm.getAscent()) / (fm.getDescent() + fm.getAscent()))); //in pixels
                
                using (Brush brush = new SolidBrush(textColor)) {
                    float cx = text.getX();
                    var startPoint = tr.translatePoint(0, text.getY());
                    // The text's y is treated as a baseline, so moving up by the ascent gives the
                    // top edge that DrawString expects.
                    int yy = (int)Math.Round(startPoint.Y - ascent);

                    string end = text.getText();

                    // Characters are drawn one at a time so each one lands at a position taken
                    // from the document's own font metrics plus density, not from GDI+ spacing.
                    for (int i = 0; i < end.Length; i++) {
                        var e = end.Substring(i,1);
                        g.DrawString(e, font, brush, (int)Math.Round(tr.translatePoint(cx, 0).X), yy, StringFormat.GenericTypographic);
                        int eWidth = fm.getWidth(e[0]) + (int) text.getDensity();

                        // The advance in document units is the font size times the metric width
                        // over the metrics scale. For example, size 12, width 500, density 0 and
                        // scale 1000 advance cx by 6.
                        float charWidth = (text.getFontSize() * (float)eWidth / fm.getScale());

                        cx += charWidth;
                    }
                }
            }
        }

        static void PaintSelectionArea(Graphics g, PositionTranslator tr, SelectionArea area, bool invert) {
            if (area != null) {
                for (int i = 0; i < area.size(); i++) {
                    var rFix = area.get(i);
                    var rect = tr.translateRectangle(rFix.getX(), rFix.getY(), rFix.getW(), rFix.getH());

                    // Both edges are rounded and the size is taken as their difference, so
                    // neighbouring rectangles meet without gaps. For example, X 10.4 and width 5.3
                    // give x 10 and a right edge of 16, so w is 6.
                    int x = (int) Math.Round(rect.X);
                    int w = (int) Math.Round(rect.X + rect.Width) - x;
                    int y = (int)Math.Round(rect.Y);
                    int h = (int)Math.Round(rect.Y + rect.Height) - y;

                    if (invert) {
                        Win32Gdi.invertOnGraphics(g, new zalvoza.ocean.sybelia.RectInt(x, y, w, h));
                    } else {
                        g.FillRectangle(Brushes.LightGray, x, y, w, h);
                    }
                }
            }
        }

        /// <summary>
        /// Only the form #RRGGBB in hex is accepted; for example, #FF8000 gives red 255, green 128
        /// and blue 0. Any other form, or digits that fail to parse, is logged and returns
        /// Transparent, so the shape paints invisibly.
        /// </summary>
        public static Color ParseColor(string color) {
            if (color[0] == '#' && color.Length == 7) {
                try{
                    int r = Int32.Parse(color.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                    int g = Int32.Parse(color.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
                    int b = Int32.Parse(color.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);

                    return Color.FromArgb(r, g, b);
                }catch{
                    ocean.common.Err.info("Invalid color format = " + color);
                    return Color.Transparent;
                }
            }

            ocean.common.Err.info("Invalid color format = " + color);
            return Color.Transparent;
        }
    }
}
