/*
 * Replays a list of drawing commands onto a System.Drawing Graphics. paint walks the commands in
 * order, so later ones draw over earlier ones, and hands each one to the method for a filled
 * background rectangle, a text run or a line. Colors are built from RGB components with an
 * optional alpha channel, and fonts and line styles are mapped to their System.Drawing
 * counterparts.
 */
using System;
using elmevio.ui.compLib.types;
using elmevio.logic.intf;
using java.util;

using Graphics = System.Drawing.Graphics;

namespace elmevio.ui.compLib.dotnet.helpers
{
    public class Painter
    {
        public Painter()
        {
        }

        /// <summary>
        /// A command that is neither a background rectangle, text nor line is skipped without
        /// error; fms is handed only to drawText.
        /// </summary>
        public static void paint(Graphics g, SSDrawCmds cmds, FontMS fms)
        {
            for (int i = 0; i < cmds.size(); ++i)
            {
                SSDrawCmd cmd = cmds.get(i);

                if (cmd.isBgRect())
                {
                    drawBgRect(g, cmd.asBgRect());
                }
                else if (cmd.isText())
                {
                    drawText(g, cmd.asText(), fms);
                }
                else if (cmd.isLine())
                {
                    drawLine(g, cmd.asLine());
                }
            }
        }

        private static void drawBgRect(Graphics g, DrawBgRect bgRect)
        {
            Rect bgRectDim = bgRect.getRect();
            DrawColor bgColor = bgRect.getBgColor();
            // A missing alpha channel means fully opaque, 255; a present one is read as a Number
            // and used as it is.
            int alpha = bgColor.tryGetAlphaChannel() == null ? 255 : ((java.lang.Number)bgColor.tryGetAlphaChannel()).intValue();
            RGBColor bgRgb = bgColor.getBase();
            System.Drawing.Color bkgColor = System.Drawing.Color.FromArgb(alpha, bgRgb.getR(), bgRgb.getG(), bgRgb.getB());
            System.Drawing.SolidBrush bkgBrush = new System.Drawing.SolidBrush(bkgColor);
            g.FillRectangle(bkgBrush,
                                bgRectDim.getX(),
                                bgRectDim.getY(),
                                bgRectDim.getW(),
                                bgRectDim.getH());
        }

        private static void drawText(Graphics g, DrawText text, FontMS fms)
        {
            SSFont font = text.getFont();
            String textString = text.getText();
            RGBColor color = font.getColor();
            // The three-component FromArgb yields an opaque color, so text never takes an alpha
            // value.
            System.Drawing.Color drColor = System.Drawing.Color.FromArgb(color.getR(), color.getG(), color.getB());
            System.Drawing.SolidBrush drBrush = new System.Drawing.SolidBrush(drColor);
            bool bold = font.getBold();
            bool italic = font.getItalic();

            // Starts as FontStyle.Regular, value 0; bold and italic are OR-ed in, so with both set
            // the style is Bold | Italic.
            System.Drawing.FontStyle drFontStyle = new System.Drawing.FontStyle();

            if (bold)
            {
                drFontStyle |= System.Drawing.FontStyle.Bold;
            }
            if (italic)
            {
                drFontStyle |= System.Drawing.FontStyle.Italic;
            }

            // The font size is taken in pixels rather than points, so it uses the same unit as the
            // command's coordinates.
            System.Drawing.Font drFont = new System.Drawing.Font(font.getFontName(), (float)font.getFontSize(), drFontStyle, System.Drawing.GraphicsUnit.Pixel);
            System.Drawing.RectangleF drLocation = new System.Drawing.RectangleF();
            drLocation.X = text.getX();
            // The given y is treated as the lower edge of the text line, and the box top is moved
            // up by one font size: y = 40 with size 12 puts the top at 28. GenericTypographic
            // drops the extra padding that DrawString adds by default.
            drLocation.Y = text.getY() - font.getFontSize();
            g.DrawString(text.getText(), drFont, drBrush, drLocation, System.Drawing.StringFormat.GenericTypographic);
        }

        private static void drawLine(Graphics g, DrawLine line)
        {
            DrawColor drawColor = line.getColor();
            RGBColor lineColor = drawColor.getBase();
            // Same opacity rule as for background rectangles: no alpha channel means 255.
            int alpha = drawColor.tryGetAlphaChannel() == null ? 255 : ((java.lang.Number)drawColor.tryGetAlphaChannel()).intValue();
            LineStyle lineStyle = line.getLineStyle();
            System.Drawing.Point pointA = new System.Drawing.Point();
            pointA.X = line.getX1();
            pointA.Y = line.getY1();
            System.Drawing.Point pointB = new System.Drawing.Point();
            pointB.X = line.getX2();
            pointB.Y = line.getY2();
            System.Drawing.Color lineDrColor = System.Drawing.Color.FromArgb(alpha, lineColor.getR(), lineColor.getG(), lineColor.getB());
            System.Drawing.SolidBrush lineBrush = new System.Drawing.SolidBrush(lineDrColor);
            System.Drawing.Pen linePen = new System.Drawing.Pen(lineBrush);
            linePen.Color = lineDrColor;

            // A style that matches none of the four checks keeps the pen's default solid dash
            // style.
            if (lineStyle.isSolid())
            {
                linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            }
            else if (lineStyle.isDotted())
            {
                linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            }
            else if (lineStyle.isDashed())
            {
                linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            }
            else if (lineStyle.isDotdash())
            {
                linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            }

            g.DrawLine(linePen, pointA, pointB);
        }
    }
}
