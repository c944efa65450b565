/*
 * Paints render-schema draw commands onto a System.Drawing Graphics, either for the editor screen
 * or for a printer. The screen and print entry points walk a page's commands. Text, lines and
 * plain background rectangles go straight through a Win32 device-context handle, using cached
 * fonts, pens, brushes and colors. Images, filled rectangles, paths and rotated groups go through
 * managed GDI+ calls on the Graphics. Because GDI+ drawing on the Graphics is blocked while its
 * handle is held, the handle is released before each managed draw and taken again after it, which
 * also resets what the caches remember as selected. Rotated groups and the public
 * renderDrawComands use only the GDI+ overloads, and every shape is first tested against a clip
 * where RectangleF.Empty means no culling.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;

using ocean.common;
using elmevio.renderschema;
using elmevio.logic.intf;
using elmevio.ui.compLib.dotnet.helpers;
using elmevio.ui.elmevioCompLib.dotnet.image;
using elmevio.ui.elmevioCompLib.dotnet.gdi;

namespace elmevio.ui.elmevioCompLib.dotnet.helpers
{
    /// <summary>
    /// This class is used to paint C# 2.0 style Graphics.
    /// </summary>
    public class GdiPainter
    {
        /// <summary>
        /// Paint the given page in the given graphics.
        /// </summary>
        public static void paintPage(Graphics g, FontMS fms,
            PositionTranslator tr, RenderDocPage docPage,
            WinImageCache wic, Rectangle clip)
        {
            // The four caches live for this one call; they are shared across every handle taken
            // during the page and disposed against the last handle at the end.
            ColorCache colors = new ColorCache();
            FontCache fonts = new FontCache();
            BrushCache brushes = new BrushCache();
            PenCache pens = new PenCache();
            // GDI+ drawing on g cannot be done while this handle is held, so every branch below
            // that draws through g releases it first and prepares a fresh one afterwards.
            IntPtr hdc = prepareHdc(g, colors, fonts, brushes, pens);
            // Float copy of the integer clip, used by most of the clip tests below.
            RectangleF cr = new RectangleF(clip.X, clip.Y, clip.Width, clip.Height);

            // The variable-selection areas are painted before any page command, so the page
            // content lands on top of them.
            paintArea(hdc, brushes, tr, docPage.getVarSelArea(), cr);

            DrawCmds cmds = docPage.getPage();
            int size = cmds.size();
            // Each command is matched by the first true test; a kind not listed here is passed
            // over without error.
            for (int i = 0; i < size; i = checked(i + 1))
            {
                DrawCmd cmd = cmds.get(i);
                if (cmd.isRotatedCmds())
                {
                    // Rotated groups draw with a GDI+ transform, so the handle is released and the
                    // group's commands are painted through the Graphics overloads.
                    disposeHdc(g, hdc);
                    rotateAndPaintCmds(g, cmd.asRotatedCmds(), fms, tr, wic, cr, false);
                    // A new handle starts with none of the cached objects selected; prepareHdc
                    // clears the caches' last-set state so the next text, line or rectangle
                    // selects its own font, pen or brush again.
                    hdc = prepareHdc(g, colors, fonts, brushes, pens);
                    continue;
                }
                if (cmd.isText())
                {
                    // Handle-based text relies on the baseline alignment set in prepareHdc and
                    // gets its font and color through the caches.
                    paintText(hdc, fonts, colors, tr, fms, cmd.asText(), cr);
                    continue;
                }
                if (cmd.isLine())
                {
                    // The integer clip is passed here and converted implicitly to RectangleF.
                    paintLine(hdc, pens, tr, cmd.asLine(), clip);
                    continue;
                }
                if (cmd.isBgRect())
                {
                    paintBgRect(hdc, brushes, tr, cmd.asBgRect(), cr);
                    continue;
                }
                if (cmd.isImage())
                {
                    // Images, opacity fills and paths are drawn with GDI+, so each of these
                    // branches releases the handle around its call the same way rotated groups do;
                    // printing is false, so the screen translator is used unchanged.
                    disposeHdc(g, hdc);
                    paintImage(g, tr, wic, cmd.asImage(), cr, false);
                    hdc = prepareHdc(g, colors, fonts, brushes, pens);
                    continue;
                }
                if (cmd.isBgFillRect())
                {
                    disposeHdc(g, hdc);
                    paintBgFillRect(g, tr, cmd.asBgFillRect(), cr, false);
                    hdc = prepareHdc(g, colors, fonts, brushes, pens);
                    continue;
                }
                if (cmd.isBgPath())
                {
                    disposeHdc(g, hdc);
                    paintBgPath(g, cmd.asBgPath(), tr, cr, false);
                    hdc = prepareHdc(g, colors, fonts, brushes, pens);
                    continue;
                }
                if (cmd.isPath())
                {
                    disposeHdc(g, hdc);
                    paintPath(g, cmd.asPath(), tr, cr, false);
                    hdc = prepareHdc(g, colors, fonts, brushes, pens);
                    continue;
                }
            }

            // The selection is inverted after all commands, on the handle still held, so it flips
            // whatever was painted under it; inverting the same rectangle again would restore it.
            paintInvertedArea(hdc, tr, docPage.getSelArea(), cr);

            // Cached fonts, brushes and pens are disposed while the final handle is still held,
            // and only then is the handle itself released.
            fonts.dispose(hdc);
            brushes.dispose(hdc);
            pens.dispose(hdc);
            disposeHdc(g, hdc);
        }

        /// <summary>
        /// generar comandos para dibujar
        /// </summary>
        public static void renderDrawComands(Graphics g, DrawCmds drawCmds, WinImageCache wic, PositionTranslator tr, FontMS fms, RectangleF clip)
        {
            // Walks the list with Graphics-only drawing; no device-context handle is taken, so no
            // caches are involved and each command creates its own brush, pen or font. size() is
            // read again on every pass.
            for (int i = 0; i < drawCmds.size(); i = checked(i + 1))
            {
                DrawCmd cmd = drawCmds.get(i);
                // renderDrawComand passes printing as false, so the given translator is used as
                // is.
                renderDrawComand(g, cmd, wic, tr, fms, clip);
            }
        }

        /// <summary>
        /// generar un comando para dibujar
        /// </summary>
        private static void renderDrawComand(Graphics g, DrawCmd drawCmd, WinImageCache wic, PositionTranslator tr, FontMS fms, RectangleF clip)
        {
            // Unlike paintRotatedCmds, a command kind not handled here is not skipped but reported
            // through Err.errM and thrown.
            if (drawCmd.isBgRect())
            {
                paintBgRect(g, drawCmd.asBgRect(), tr, clip, false);
                return;
            }
            if (drawCmd.isBgFillRect())
            {
                paintBgFillRect(g, tr, drawCmd.asBgFillRect(), clip, false);
                return;
            }
            if (drawCmd.isText())
            {
                paintText(g, tr, drawCmd.asText(), fms, clip, false);
                return;
            }
            if (drawCmd.isLine())
            {
                paintLine(g, drawCmd.asLine(), tr, clip, false);
                return;
            }
            if (drawCmd.isPath())
            {
                paintPath(g, drawCmd.asPath(), tr, clip, false);
                return;
            }
            if (drawCmd.isBgPath())
            {
                paintBgPath(g, drawCmd.asBgPath(), tr, clip, false);
                return;
            }
            if (drawCmd.isImage())
            {
                paintImage(g, tr, wic, drawCmd.asImage(), clip, false);
                return;
            }
            if (drawCmd.isRotatedCmds())
            {
                rotateAndPaintCmds(g, drawCmd.asRotatedCmds(), fms, tr, wic, clip, false);
                return;
            }
            throw Err.errM(drawCmd);
        }

        /// <summary>
        /// printing version of paintPage.
        /// </summary>
        public static void printPage(Graphics g, FontMS fms, PositionTranslator tr,
            PrintDocPage docPage, WinImageCache wic)
        {
            // Same cache set-up as paintPage, but no selection areas are painted here, only the
            // page's commands.
            ColorCache colors = new ColorCache();
            FontCache fonts = new FontCache();
            BrushCache brushes = new BrushCache();
            PenCache pens = new PenCache();

            IntPtr hdc = prepareHdc(g, colors, fonts, brushes, pens);

            /*
             * compensar windows en las posiciones del dibujo
             * al imprimir. 
             */
            int marginLeft = Win32Gdi.getHardMarginLeft(hdc);
            // The translator is shifted back by the printer's hard margins, so page coordinates
            // are measured from the physical paper edge rather than from the printable origin.
            // Example: margins of 25 and 30 move every shape 25 left and 30 up.
            int marginTop = Win32Gdi.getHardMarginTop(hdc);
            tr = tr.translate(0 - marginLeft, 0 - marginTop);

            // RectangleF.Empty makes every hit test return true, so nothing on the printed page is
            // culled; rotated groups replace it with the Graphics clip bounds.
            RectangleF clipRect = RectangleF.Empty;

            DrawCmds cmds = docPage.getCmds();
            int size = cmds.size();
            for (int i = 0; i < size; i = checked(i + 1))
            {
                DrawCmd cmd = cmds.get(i);

                if (cmd.isRotatedCmds())
                {
                    disposeHdc(g, hdc);
                    // printing is true here, which makes each GDI+ overload switch the
                    // translator's resolution before translating.
                    rotateAndPaintCmds(g, cmd.asRotatedCmds(), fms, tr, wic, clipRect, true);
                    hdc = prepareHdc(g, colors, fonts, brushes, pens);
                    continue;
                }
                if (cmd.isText())
                {
                    // Handle-based commands keep the margin-shifted translator without a
                    // resolution change.
                    paintText(hdc, fonts, colors, tr, fms, cmd.asText(), clipRect);
                    continue;
                }
                if (cmd.isLine())
                {
                    paintLine(hdc, pens, tr, cmd.asLine(), clipRect);
                    continue;
                }
                if (cmd.isBgRect())
                {
                    paintBgRect(hdc, brushes, tr, cmd.asBgRect(), clipRect);
                    continue;
                }
                if (cmd.isImage())
                {
                    disposeHdc(g, hdc);
                    paintImage(g, tr, wic, cmd.asImage(), clipRect, true);
                    hdc = prepareHdc(g, colors, fonts, brushes, pens);
                    continue;
                }
                if (cmd.isBgFillRect())
                {
                    disposeHdc(g, hdc);
                    paintBgFillRect(g, tr, cmd.asBgFillRect(), clipRect, true);
                    hdc = prepareHdc(g, colors, fonts, brushes, pens);
                    continue;
                }
                if (cmd.isPath())
                {
                    disposeHdc(g, hdc);
                    paintPath(g, cmd.asPath(), tr, clipRect, true);
                    hdc = prepareHdc(g, colors, fonts, brushes, pens);
                    continue;
                }
                if (cmd.isBgPath())
                {
                    disposeHdc(g, hdc);
                    paintBgPath(g, cmd.asBgPath(), tr, clipRect, true);
                    hdc = prepareHdc(g, colors, fonts, brushes, pens);
                    continue;
                }
            }

            fonts.dispose(hdc);
            brushes.dispose(hdc);
            pens.dispose(hdc);
            disposeHdc(g, hdc);
        }

        /// <summary>
        /// rota el resto de comandos de dibujo.
        /// </summary>
        private static void rotateAndPaintCmds(Graphics g, DrawRotatedCmds rCmds,
            FontMS fms,
            PositionTranslator tr, WinImageCache wic,
            RectangleF clipRect, bool printing)
        {
            // When printing, the translator is switched to resolution 100 before the pivot is
            // translated, and this switched translator is what the group's commands receive.
            if (printing)
            {
                tr = tr.changeResolution(100);
            }

            // Degrees to radians with the sign flipped; example: 90 degrees gives -pi/2, so cos is
            // 0 and sin is -1.
            float angle = (float)(-1 * rCmds.getAngle() *
                System.Math.PI / 180.0);
            // The pivot is translated into device space with the same translator the group's
            // commands use, so the rotation turns about the translated point.
            float rotatex = tr.translateX(rCmds.getRotatex());
            float rotatey = tr.translateY(rCmds.getRotatey());

            /*
             * translation for rotation effect.
             */
            float increasedX =
                (float)(rotatex * (1 - System.Math.Cos(angle)) +
                rotatey * System.Math.Sin(angle));
            // Together with the X offset above, this is the translation that keeps the pivot
            // fixed: offset = pivot minus rotated pivot. Example: with angle -pi/2 and pivot (10,
            // 20), the X offset is 10*1 + 20*(-1) = -10 and this gives 20*1 - 10*(-1) = 30.
            float increasedY =
                (float)(rotatey * (1 - System.Math.Cos(angle)) -
                rotatex * System.Math.Sin(angle));

            // GDI+ maps a point as x' = x*cos - y*sin + dx and y' = x*sin + y*cos + dy. Tracing
            // the example pivot (10, 20): x' = 0 + 20 - 10 = 10 and y' = -10 + 0 + 30 = 20, so the
            // pivot stays put and everything else turns about it.
            Matrix matrix = new Matrix(
                (float)System.Math.Cos(angle),
                (float)System.Math.Sin(angle),
                - (float)System.Math.Sin(angle),
                (float)System.Math.Cos(angle),
                increasedX, increasedY);

            Matrix previousTransform = g.Transform;
            // The rotation is combined with whatever transform is already on g, so a nested group
            // rotates relative to its parent group.
            g.MultiplyTransform(matrix);

            // The incoming clip is replaced by the clip bounds expressed in the now-rotated
            // coordinate space, so the commands' hit tests compare coordinates in the same frame.
            // When printing, this also replaces the Empty rectangle, so culling does apply inside
            // rotated groups.
            clipRect = g.ClipBounds;

            DrawCmds cmds = rCmds.getCmds();
            paintRotatedCmds(g, cmds, fms, tr, wic, clipRect, printing);
            // The transform in place before this rotation is restored, so a nested group hands
            // back its parent's rotation to the commands that follow it.
            g.Transform = previousTransform;
        }

        /// <summary>
        /// Draws a group's commands with GDI+ only, since no handle is held for the duration of the
        /// group; nested groups recurse through rotateAndPaintCmds, and unknown command kinds are
        /// skipped silently.
        /// </summary>
        private static void paintRotatedCmds(Graphics g, DrawCmds cmds,
            FontMS fms,
            PositionTranslator tr, WinImageCache wic,
            RectangleF clipRect, bool printingScaleTrans)
        {
            int size = cmds.size();
            for (int i = 0; i < size; i = checked(i + 1))
            {
                DrawCmd cmd = cmds.get(i);
                if (cmd.isRotatedCmds())
                {
                    rotateAndPaintCmds(
                        g, cmd.asRotatedCmds(), fms, tr, wic, clipRect, printingScaleTrans);
                }
                else if (cmd.isText())
                {
                    paintText(g, tr, cmd.asText(), fms, clipRect, printingScaleTrans);
                }
                else if (cmd.isLine())
                {
                    paintLine(g, cmd.asLine(), tr, clipRect, printingScaleTrans);
                }
                else if (cmd.isBgRect())
                {
                    paintBgRect(g, cmd.asBgRect(), tr, clipRect, printingScaleTrans);
                }
                else if (cmd.isBgFillRect())
                {
                    paintBgFillRect(g, tr, cmd.asBgFillRect(), clipRect, printingScaleTrans);
                }
                else if (cmd.isPath())
                {
                    paintPath(g, cmd.asPath(), tr, clipRect, printingScaleTrans);
                }
                else if (cmd.isBgPath())
                {
                    paintBgPath(g, cmd.asBgPath(), tr, clipRect, printingScaleTrans);
                }
                else if (cmd.isImage())
                {
                    paintImage(g, tr, wic, cmd.asImage(), clipRect, printingScaleTrans);
                }
            }
        }

        /// <summary>
        /// prepare the hdc to paint and reset caches.
        /// </summary>
        private static IntPtr prepareHdc(Graphics g, ColorCache colorCache,
            FontCache fontCache, BrushCache brushCache, PenCache penCache)
        {
            // The caller must give this handle back through disposeHdc before making any GDI+ call
            // on g.
            IntPtr hdc = g.GetHdc();

            // Transparent background mode, so that TextOut leaves the background behind the
            // glyphs unfilled.
            Win32Gdi.SetBkMode(hdc, Win32Gdi.TRANSPARENT);

            // With baseline alignment, the y given to TextOut is the text baseline, which is why
            // the handle-based paintText uses the translated y directly while the GDI+ version
            // subtracts the ascent height.
            Win32Gdi.SetTextAlign(hdc,
                (uint) Win32Gdi.TA_BASELINE);

            // The caches remember the last object they set in order to skip repeated selections; a
            // new handle has none of them selected, so that memory is cleared here.
            colorCache.resetLast();
            fontCache.resetLast();
            brushCache.resetLast();
            penCache.resetLast();

            return hdc;
        }

        /// <summary>
        /// release the hdc and dispose unmanaged resources.
        /// </summary>
        private static void disposeHdc(Graphics g, IntPtr hdc)
        {
            // After this the handle value must not be used; paintPage and printPage reassign it
            // from prepareHdc before any further handle-based drawing.
            g.ReleaseHdc(hdc);
        }

        /// <summary>
        /// Dibujar un rectangulo relleno con la opacidad dada.
        /// </summary>
        private static void paintBgFillRect(Graphics g, PositionTranslator tr,
            DrawBgFillRect rect, RectangleF clip, bool printingScaleTrans)
        {
            Rect r = rect.getRect();
            if (printingScaleTrans)
            {
                // When printing, the translator is switched to resolution 100 before the rectangle
                // is translated, so the clip test and the fill use the same coordinates.
                tr = tr.changeResolution(100);  //100
            }
            RectangleF atr = tr.translateRectangle(r.getX(), r.getY(), 
                r.getW(), r.getH());
            if (!hitClip(clip, atr))
            {
                return;
            }

            FillColor fill = rect.getFill();
            // The same translator is passed on so a gradient's bounds are translated like the
            // rectangle; a transparent fill returns null and nothing is drawn.
            Brush br = tryGetBrushFromFillColor(fill, tr);
            if (br != null)
            {
                g.FillRectangle(br, atr.X, atr.Y, atr.Width, atr.Height);
            }
        }

        /// <summary>
        /// Dibujar una imagen.
        /// </summary>
        private static void paintImage(Graphics g, PositionTranslator tr,
            WinImageCache wic, DrawImage image, RectangleF clip,
            bool printingScaleTrans)
        {
            // The pixel width and height are passed with the data to the image cache; the visual
            // width and height set where and how large the image is placed on the page.
            int height = image.getHeigth();
            int width = image.getWidth();
            long visualWidth = image.getVisualWidth();
            long visualHeight = image.getVisualHeight();

            // The clip test uses the caller's translator, before any printing resolution change.
            RectangleF atr = tr.translateRectangle(
                image.getX(), image.getY(), visualWidth, visualHeight);
            if (!hitClip(clip, atr))
            {
                return;
            }

            // A null result leads to the placeholder below instead of an exception.
            Image im = wic.tryProcessImage(width, height, image.getData());
            if (printingScaleTrans)
            {
                // When printing, the destination rectangle is recomputed at the printer resolution
                // constant instead of the 100 used by the other shapes.
                tr = tr.changeResolution(elmevio.ui.elmevioCompLib.dotnet.helpers.PaperSizesUtil.PRINTER_RESOLUTION);
                atr = tr.translateRectangle(
                    image.getX(), image.getY(), visualWidth, visualHeight);
            }

            // These quality settings stay on g after this call returns.
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.PixelOffsetMode = PixelOffsetMode.Half;
            if (im == null)
            {
                // The checked casts throw OverflowException if a translated coordinate is out of
                // the int range.
                paintDummyImage(g, 
                    checked((int)atr.X), checked((int)atr.Y), 
                    checked((int)atr.Width), checked((int)atr.Height));
                return;
            }
            // DrawImage scales the bitmap to the destination rectangle, so the pixel size and the
            // visual size may differ.
            g.DrawImage(im, atr.X, atr.Y, atr.Width, atr.Height);
        }

        /// <summary>
        /// Paint a dummy image.
        /// </summary>
        private static void paintDummyImage(Graphics g, int x, int y, int w, int h)
        {
            // Draws an outline with both diagonals in a fixed color; the diagonals start one pixel
            // outside the top-left or bottom-left corner. Example: x=10, y=10, w=20, h=5 gives
            // lines from (9,9) to (30,15) and from (9,15) to (30,9).
            Color c = Color.FromArgb(0xFF, 0x32, 0x32);
            Pen p = new Pen(c);
            g.DrawRectangle(p, x, y, w, h);
            checked
            {
                g.DrawLine(p, x - 1, y - 1, x + w, y + h);
                g.DrawLine(p, x - 1, y + h, x + w, y - 1);
            }
        }

        /// <summary>
        /// Dibujar un rectangulo
        /// </summary>
        private static void paintBgRect(IntPtr hdc, BrushCache brushCache,
            PositionTranslator tr, DrawBgRect rect, RectangleF clip)
        {
            Rect r = rect.getRect();
            // The handle-based version has no printing resolution change; it is only reached from
            // paintPage and printPage.
            RectangleF atr = tr.translateRectangle(r.getX(), r.getY(), r.getW(), r.getH());
            if (!hitClip(clip, atr))
            {
                return;
            }

            // The brush is owned by the cache and disposed with it at the end of the page, so it
            // is not deleted here.
            IntPtr brush = brushCache.createBrush(rect.getBgColor());
            Win32Gdi.fillRect(hdc, atr, brush);
        }

        private static void paintBgRect(Graphics g, DrawBgRect rect,
            PositionTranslator tr, RectangleF clip, bool printingScaleTrans)
        {
            if (printingScaleTrans)
            {
                tr = tr.changeResolution(100); //100
            }

            Rect r = rect.getRect();
            RectangleF atr = tr.translateRectangle(r.getX(), r.getY(),
                r.getW(), r.getH());
            if (!hitClip(clip, atr))
            {
                return;
            }

            // A new SolidBrush per rectangle; ParseColor turns a malformed color into
            // Color.Transparent, which leaves nothing visible.
            g.FillRectangle(new SolidBrush(ParseColor(rect.getBgColor())),
                atr.X, atr.Y, atr.Width, atr.Height);
        }

        /// <summary>
        /// Dibujar una linea
        /// </summary>
        private static void paintLine(IntPtr hdc, PenCache penCache,
            PositionTranslator tr, DrawLine line, RectangleF clip)
        {
            PointF p1 = tr.translatePoint(line.getX1(), line.getY1());
            PointF p2 = tr.translatePoint(line.getX2(), line.getY2());
            // The clip test uses the endpoints' bounding box, so a diagonal line whose box meets
            // the clip is drawn even when the segment itself misses it.
            if (!hitHorizontalClip(clip, System.Math.Min(p1.X, p2.X), 
                System.Math.Max(p1.X, p2.X)))
            {
                return;
            }
            if (!hitVerticalClip(clip, System.Math.Min(p1.Y, p2.Y), 
                System.Math.Max(p1.Y, p2.Y)))
            {
                return;
            }

            // Thickness is converted like a length, zoomed and rounded; example: 1.4 pixels at
            // zoom 2 gives 2.8, rounded to 3.
            int th = (int) System.Math.Round(tr.dpt.GetPx(line.getThickness()) * tr.zoom);
            // The pen cache puts a pen for this style, width and color into the handle; MoveToEx
            // and LineTo then draw with whichever pen is selected.
            penCache.setPen(hdc, line.getLineStyle(), th, line.getColor());
            Win32Gdi.MoveToEx(hdc, checked((int)p1.X), checked((int)p1.Y), null);
            Win32Gdi.LineTo(hdc, checked((int)p2.X), checked((int)p2.Y));
        }

        private static void paintLine(Graphics g,
            DrawLine line, PositionTranslator tr, RectangleF clip, bool printingScaleTrans)
        {
            if (printingScaleTrans)
            {
                tr = tr.changeResolution(100); //100
            }

            PointF p1 = tr.translatePoint(line.getX1(), line.getY1());
            PointF p2 = tr.translatePoint(line.getX2(), line.getY2());
            if (!hitHorizontalClip(clip, System.Math.Min(p1.X, p2.X), 
                System.Math.Max(p1.X, p2.X)))
            {
                return;
            }
            if (!hitVerticalClip(clip, System.Math.Min(p1.Y, p2.Y), 
                System.Math.Max(p1.Y, p2.Y)))
            {
                return;
            }

            // Same thickness rule as the handle-based version, here used as the width of a new
            // GDI+ pen.
            int th = (int) System.Math.Round(tr.dpt.GetPx(line.getThickness()) * tr.zoom);
            Color c = Painter.ParseColor(line.getColor());
            Pen p = new Pen(c, th);
            p.DashStyle = convLineStyle(line.getLineStyle());
            g.DrawLine(p, p1, p2);
        }

        private static DashStyle convLineStyle(LineStyle s)
        {
            // Any style that is neither dotted, dashed nor dot-dash maps to Solid.
            DashStyle dss = DashStyle.Solid;
            if (s.isDotted())
            {
                dss = DashStyle.Dot;
            }
            else if (s.isDashed())
            {
                dss = DashStyle.Dash;
            }
            else if (s.isDotdash())
            {
                dss = DashStyle.DashDot;
            }
            return dss;
        }

        /// <summary>
        /// Escribir un pedazo de texto
        /// </summary>
        private static void paintText(Graphics g,
            PositionTranslator tr, DrawText text, FontMS fms, RectangleF clip, bool printingScaleTrans)
        {
            // The hint is saved so it can be set back after the loop; SingleBitPerPixelGridFit
            // draws glyphs without antialiasing.
            TextRenderingHint oldTrh = g.TextRenderingHint;
            g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;

            if (printingScaleTrans)
            {
                tr = tr.changeResolution(100); //100
            }

            bool bold = text.getBold();
            bool italic = text.getItalic();
            string fontName = text.getFontName();

            elmevio.logic.intf.FontMS.FontM fm =
                fms.getFontMetrics(fontName, bold, italic);

            // The vertical extent runs from the ascent above the baseline to the descent below it,
            // in document units. Example: size 10, ascent 800, descent 200, scale 1000 gives a top
            // 8 above and a bottom 2 below the y position, both then translated.
            float atry1 = tr.translateY(text.getY() -
                ((float)text.getFontSize() * (float)fm.getAscent() / fm.getScale()));
            float atry2 = tr.translateY(text.getY() +
                ((float)text.getFontSize() * (float)fm.getDescent() / fm.getScale()));
            if (!hitVerticalClip(clip, atry1, atry2))
            {
                return;
            }

            string str = text.getText();

            // Font size in pixels, kept as a float, unlike the handle-based version, which rounds
            // it to an int.
            float sz = (float)(tr.dpt.GetPx(text.getFontSize()) * tr.zoom);
            FontStyle st = FontStyle.Regular;
            if (bold)
            {
                st = st | FontStyle.Bold;
            }
            if (italic)
            {
                st = st | FontStyle.Italic;
            }
            Color color = ParseColor(text.getColor());
            // The font is made in pixel units, so sz is used directly as its size.
            Font f = FontFactory.createFont(fontName,
                sz, st, GraphicsUnit.Pixel);
            Brush brush = new SolidBrush(color);

            // The share of the font's line height taken by the ascent: a 20-pixel height at 96 dpi
            // with ascent 800 and descent 200 gives 20 * 0.8 = 16.
            float charHeight = (float)
                (f.GetHeight(96) *
                (fm.getAscent() / (double)(fm.getDescent() + fm.getAscent())));

            /*
             * computing drawing heights for y position of the string.
             */
            PointF yt = tr.translatePoint(0, text.getY());
            // DrawString places glyphs from their top, so the ascent height is subtracted from the
            // translated baseline and rounded to a whole pixel.
            float atry = (float)System.Math.Round((yt.Y - charHeight));

            float atrx = tr.translateX(text.getX());
            // Characters are drawn one at a time and advanced by the metric width, so positions
            // follow the layout metrics rather than GDI+'s own string measurement.
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                float charWidth = fm.getWidth(c);
                // The middle dot is advanced by the width of a space.
                if (c == '\u00B7')
                {
                    charWidth = fm.getWidth(' ');
                }
                // Density is converted like a length and added after scaling, as in the
                // handle-based version.
                float w = (float)(sz * charWidth / fm.getScale()) +
                    (float)(tr.dpt.GetPx((float)text.getDensity()) * tr.zoom);

                // A character is drawn only if its span meets the clip and the font is at least 1
                // pixel; once a character starts beyond the clip's right edge, the rest of the
                // string is not examined. Width example: sz 20, metric width 500, scale 1000 gives
                // 10 pixels plus the converted density.
                if (hitHorizontalClip(clip, atrx, atrx + w) && f.Size >= 1)
                {
                    g.DrawString(Convert.ToString(c), f, brush,
                        atrx, atry, StringFormat.GenericTypographic);
                }
                else if (clip.X + clip.Width < atrx)
                {
                    // optimization hack
                    return;
                }

                // The advance also happens for characters that were not drawn, so later characters
                // keep their positions.
                atrx += w;
            }

            g.TextRenderingHint = oldTrh;
        }

        private static void paintText(IntPtr hdc, FontCache fonts, ColorCache colors,
            PositionTranslator tr, elmevio.logic.intf.FontMS fms, DrawText text, RectangleF clip)
        {
            bool bold = text.getBold();
            bool italic = text.getItalic();
            string str = text.getText();
            string fontName = text.getFontName();

            // Font size converted to pixels and zoomed; it is rounded to an int when the font is
            // selected below.
            float sz = (float)tr.dpt.GetPx(text.getFontSize()) * tr.zoom;

            elmevio.logic.intf.FontMS.FontM fm =
                fms.getFontMetrics(fontName, bold, italic);

            // Same vertical extent test as the GDI+ version, with the clip compared against the
            // translated top and bottom.
            float atry1 = tr.translateY(text.getY() -
                ((float)text.getFontSize() * (float)fm.getAscent() / fm.getScale()));
            float atry2 = tr.translateY(text.getY() +
                ((float)text.getFontSize() * (float)fm.getDescent() / fm.getScale()));
            if (!hitVerticalClip(clip, atry1, atry2))
            {
                return;
            }

            // Color and font go through the caches, which track the last value set on this handle.
            colors.setTextColor(hdc, text.getColor());
            fonts.setFont(hdc, fontName, checked((int)System.Math.Round(sz)), bold, italic);

            // The untouched baseline y is used because of the TA_BASELINE alignment set in
            // prepareHdc.
            int atry = checked((int)tr.translateY(text.getY()));
            float atrx = tr.translateX(text.getX());
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                float charWidth = fm.getWidth(c);
                if (c == '\u00B7')
                {
                    charWidth = fm.getWidth(' ');
                }
                // Width is summed in document units before conversion; example: size 10, metric
                // width 500, scale 1000 and density 0.5 give 5.5, which then goes through GetPx
                // and zoom.
                float w = (float)(text.getFontSize() * charWidth / fm.getScale() + text.getDensity());
                /*
                 * screen characters are not floating point base length
                 * but strings like "abc" must be output at once by Win32.
                 * 
                 * So you must translate the measured width instead of
                 * translate every char's width. Doing that is right,
                 * but it can sometimes cause a gap of 1 pixel per char
                 * on a bold character fonts, because they need more
                 * pixels than regular fonts.
                 */
                float twidth = tr.dpt.GetPx(w) * tr.zoom;

                // Only the x passed to TextOut is cast to int; the running position stays a float,
                // so rounding does not add up across characters.
                if (hitHorizontalClip(clip, atrx, atrx + twidth))
                {
                    Win32Gdi.TextOut(hdc, checked((int)atrx), atry, Convert.ToString(c), 1);
                }
                else if (clip.X + clip.Width < atrx)
                {
                    // optimization hack
                    return;
                }

                // The advance also happens for clipped characters.
                atrx += twidth;
            }
        }

        /// <summary>
        /// translate a gm's Path to a .net GraphicsPath.
        /// </summary>
        private static GraphicsPath convertPath(Path path, PositionTranslator tr)
        {
            // The current point starts at the path's translated origin and is carried from segment
            // to segment.
            PathSegments segs = path.getSegments();

            GraphicsPath np = new GraphicsPath();
            PointF c = tr.translatePoint(path.getX(),
                path.getY());

            int size = segs.size();
            for (int i = 0; i < size; i = checked(i + 1))
            {
                PathSegment s = segs.get(i);
                if (s.isLineTo())
                {
                    LineSegmentTo line = s.asLineTo();

                    PointF l = tr.translatePoint(line.getX(),
                        line.getY());

                    // Each segment starts at the current point, and the current point then moves
                    // to the segment's end point.
                    np.AddLine(c, l);

                    c.X = l.X;
                    c.Y = l.Y;
                }
                else if (s.isCubicTo())
                {
                    CubicSegmentTo cub = s.asCubicTo();

                    PointF c1 = tr.translatePoint(cub.getX1(),
                        cub.getY1());
                    PointF c2 = tr.translatePoint(cub.getX2(),
                        cub.getY2());
                    PointF c3 = tr.translatePoint(cub.getX3(),
                        cub.getY3());

                    np.AddBezier(c, c1, c2, c3);

                    c.X = c3.X;
                    c.Y = c3.Y;
                }
                else if (s.isClosePath())
                {
                    // Closing the figure leaves the local current point where it was, so a
                    // following segment starts from the last end point.
                    np.CloseFigure();
                }
                else
                {
                    // Any other segment kind is reported and thrown.
                    throw Err.errM(s);
                }
            }

            return np;
        }
        
        private static void paintBgPath(Graphics g,
            DrawBgPath path, PositionTranslator tr,
            RectangleF clip, bool printingScaleTrans) 
        {
            // The path's bounds are used only for the clip test.
            Rect r = path.getPath().getBounds();
            if (printingScaleTrans)
            {
                tr = tr.changeResolution(100);  //100
            }
            RectangleF atr = tr.translateRectangle(r.getX(), r.getY(), 
                r.getW(), r.getH());
            if (!hitClip(clip, atr))
            {
                return;
            }

            SmoothingMode om = g.SmoothingMode;
            // Antialiasing is on only while this path is filled, and the previous mode is set back
            // afterwards.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            
            FillColor fill = path.getFill();
            GraphicsPath np = convertPath(path.getPath(), tr);
            // A transparent fill gives null, and then the path is not filled.
            Brush br = tryGetBrushFromFillColor(fill, tr);
            if (br != null)
            {
                g.FillPath(br, np);
            }
            g.SmoothingMode = om;
        }
        
        /// <summary>
        /// Dibujar un path
        /// </summary>
        private static void paintPath(Graphics g,
            DrawPath path, PositionTranslator tr, 
            RectangleF clip, bool printingScaleTrans)
        {
            Rect r = path.getPath().getBounds();
            if (printingScaleTrans)
            {
                tr = tr.changeResolution(100); //100
            }
            RectangleF atr = tr.translateRectangle(r.getX(), r.getY(), 
                r.getW(), r.getH());
            if (!hitClip(clip, atr))
            {
                return;
            }

            SmoothingMode om = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            GraphicsPath np = convertPath(path.getPath(), tr);
            // Same rounding thickness rule as lines.
            int th = (int) System.Math.Round(tr.dpt.GetPx(path.getThickness()) * tr.zoom);
            Color c = Painter.ParseColor(path.getColor());
            Pen p = new Pen(c, th);
            p.DashStyle = convLineStyle(path.getLineStyle());
            // The path is only stroked here; paintBgPath does the fills.
            g.DrawPath(p, np);

            g.SmoothingMode = om;
        }

        /// <summary>
        /// an specialized helper.
        /// </summary>
        private static Brush tryGetBrushFromFillColor(FillColor fill, PositionTranslator tr)
        {


            // Dispatches on the fill kind; each call creates a new brush.
            if (fill.isAlphaColor())
            {
                AlphaColor al = fill.asAlphaColor();
                // Color.FromArgb takes alpha from 0 to 255 and throws ArgumentException outside
                // that range.
                int alpha = al.getAlpha();
                return new SolidBrush(
                    Color.FromArgb(alpha, ParseColor(al.getColor())));
            }
            else if (fill.isColor())
            {
                return new SolidBrush(ParseColor(fill.asColor()));
            }
            else if (fill.isGradient())
            {
                Gradient gr = fill.asGradient();
                Color a = ParseColor(gr.getColor1());
                Color b = ParseColor(gr.getColor2());
                Rect r = gr.getRect();
                RectangleF atr = tr.translateRectangle(r.getX(), r.getY(), r.getW(), r.getH());

                checked
                {  
                    // Both gradient points share this x, so the gradient is vertical: color1 at
                    // the top edge and color2 one pixel below the bottom. Example: Y 10 and Height
                    // 40 give a gradient from y 10 to y 51.
                    float width = (atr.Width - atr.X) / 2f;
                    // Casts inside checked throw OverflowException when a float value is out of
                    // the int range.
                    LinearGradientBrush lgb = new LinearGradientBrush(
                        new Point((int)width, (int)atr.Y), new Point((int)width,
                        (int)(atr.Height + 1 + atr.Y)), a, b);
                    return lgb;
                }
            }
            else if (fill.isTransparent())
            {
                // Every caller checks for null and then draws nothing.
                return null;
            }
            else
            {
                // Any other fill kind is reported and thrown.
                throw Err.errM(fill);
            }
        }

        /// <summary>
        /// true if his range overlaps the clip range.
        /// </summary>
        private static bool hitHorizontalClip(RectangleF clipRect, double x, double nextX)
        {
            // An Empty clip means paint everything, as printPage passes.
            if (clipRect == RectangleF.Empty)
            {
                return true;
            }

            checked
            {
                // Touching ranges count as a hit: with clip X 100 and width 50, a range from 150
                // to 160 passes because 150 < 150 is false.
                if (clipRect.X > nextX)
                {
                    return false;
                }
                if (clipRect.X + clipRect.Width < x)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// true if his range overlaps the clip range.
        /// </summary>
        private static bool hitVerticalClip(RectangleF clipRect, double topY, double downY)
        {
            if (clipRect == RectangleF.Empty)
            {
                // An Empty clip means paint everything, as in the horizontal test.
                return true;
            }

            checked
            {
                // Edges are inclusive, as in the horizontal test.
                if (clipRect.Y > downY)
                {
                    return false;
                }
                if (clipRect.Y + clipRect.Height < topY)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// true if the rectangles overlaps.
        /// </summary>
        private static bool hitClip(RectangleF clipRect, RectangleF r)
        {
            if (clipRect == RectangleF.Empty)
            {
                return true;
            }

            // A rectangle equal to RectangleF.Empty counts as a miss, while other zero-size
            // rectangles can still hit.
            if (r == RectangleF.Empty)
            {
                return false;
            }

            unchecked
            {
                // All four edges are inclusive; example: clip (0,0,100,100) and r at
                // (100,50,10,10) share the right edge and return true.
                if (clipRect.X > r.X + r.Width)
                {
                    return false;
                }

                if (clipRect.X + clipRect.Width < r.X)
                {
                    return false;
                }

                if (clipRect.Y > r.Y + r.Height)
                {
                    return false;
                }

                if (clipRect.Y + clipRect.Height < r.Y)
                {
                    return false;
                }
            }
            return true;
        }

        private static float max_x(PointF[] points)
        {
            // Largest X of the points; an empty array gives 0.
            float v = 0;
            if (points.Length > 0)
            {
                v = points[0].X;
            }
            for (int i = 0; i < points.Length; i = checked(i + 1))
            {
                if (points[i].X > v)
                {
                    v = points[i].X;
                }
            }
            return v;
        }

        private static float max_y(PointF[] points)
        {
            // Largest Y of the points; an empty array gives 0.
            float v = 0;
            if (points.Length > 0)
            {
                v = points[0].Y;
            }
            for (int i = 0; i < points.Length; i = checked(i + 1))
            {
                if (points[i].Y > v)
                {
                    v = points[i].Y;
                }
            }
            return v;
        }

        private static float min_x(PointF[] points)
        {
            // Smallest X of the points; an empty array gives 0.
            float v = 0;
            if (points.Length > 0)
            {
                v = points[0].X;
            }
            for (int i = 0; i < points.Length; i = checked(i + 1))
            {
                if (points[i].X < v)
                {
                    v = points[i].X;
                }
            }
            return v;
        }

        private static float min_y(PointF[] points)
        {
            // Smallest Y of the points; an empty array gives 0.
            float v = 0;
            if (points.Length > 0)
            {
                v = points[0].Y;
            }
            for (int i = 0; i < points.Length; i = checked(i + 1))
            {
                if (points[i].Y < v)
                {
                    v = points[i].Y;
                }
            }
            return v;
        }

        /// <summary>
        /// paints the variable areas for editor.
        /// </summary>
        private static void paintArea(IntPtr hdc, BrushCache brushCache,
            PositionTranslator tr, SelectionArea area, RectangleF clip)
        {
            if (area != null)
            {
                // The gray brush is set once for all rectangles; Win32 Rectangle fills with the
                // selected brush and outlines with the selected pen.
                brushCache.setSolidColor(hdc, "#AAAAAA");
                for (int i = 0; i < area.size(); i = checked(i + 1))
                {
                    RectangleF atr = translateRect(area.get(i), tr);
                    if (hitClip(clip, atr))
                    {
                        checked
                        {
                            // The translated rectangle is given as its left, top, right and bottom
                            // edges, each cast in checked context.
                            Win32Gdi.Rectangle(hdc, (int)atr.X, (int)atr.Y,
                                (int)atr.Right, (int)atr.Bottom);
                        }
                    }
                }
            }
        }

        private static void paintInvertedArea(IntPtr hdc, PositionTranslator tr,
            SelectionArea area, RectangleF clip)
        {
            if (area != null)
            {
                for (int i = 0; i < area.size(); i = checked(i + 1))
                {
                    RectangleF atr = translateRect(area.get(i), tr);
                    if (hitClip(clip, atr))
                    {
                        // Each rectangle that meets the clip has its pixels inverted.
                        Win32Gdi.invertRect(hdc, atr);
                    }
                }
            }
        }

        private static RectangleF translateRect(Rect rect, PositionTranslator tr)
        {
            // Converts a schema Rect through the translator, the same way the shape painters do.
            return tr.translateRectangle(rect.getX(), rect.getY(), 
                rect.getW(), rect.getH());
        }

        public static  Color ParseColor(String color)
        {
            // Only "#RRGGBB" with exactly 7 characters is parsed; example: "#1A2B3C" gives red 26,
            // green 43 and blue 60.
            if (color[0] == '#' && color.Length == 7)
            {
                try
                {
                    int r = Int32.Parse(color.Substring(1, 2),
                        System.Globalization.NumberStyles.HexNumber);
                    int g = Int32.Parse(color.Substring(3, 2),
                        System.Globalization.NumberStyles.HexNumber);
                    int b = Int32.Parse(color.Substring(5, 2),
                        System.Globalization.NumberStyles.HexNumber);
                    return Color.FromArgb(r, g, b);
                }
                catch
                {
                    // Non-hex digits make Int32.Parse throw; the error is logged and the code
                    // falls through to the transparent result.
                    Err.info("Invalid color format = " + color);
                }
            }
            else
            {
                Err.info("Invalid color format = " + color);
            }
            // Malformed colors become Color.Transparent, so callers draw nothing visible instead
            // of failing.
            return Color.Transparent;
        }
    }
}
