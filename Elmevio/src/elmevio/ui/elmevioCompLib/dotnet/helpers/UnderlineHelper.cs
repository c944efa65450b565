/*
 * Draws one horizontal underline of the given style from x to x plus width at height y.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using elmevio.reportschema.@base;
using Color = System.Drawing.Color;

namespace elmevio.ui.elmevioCompLib.dotnet.helpers {
    public class UnderlineHelper {
        public static void drawUnderline(Graphics g, Underline undr, Color color, float thick, int x, int width, int y) {
            // The thickness is kept at no less than 1, so a zero or tiny value still draws a
            // visible line.
            thick = Math.Max(1, thick);
            DashStyle style = DashStyle.Solid;

            if (undr.isNone()) {
                return;
            } else if (undr.isSingle()) {
                style = DashStyle.Solid;
            } else if (undr.isDouble()) {
                // For a double underline, the first line is drawn one thickness lower and the
                // second 1.2 thicknesses above it. For example, y 20 and thick 2 give lines at 22
                // and 20.
                y += (int)thick;
                style = DashStyle.Solid;
            } else if (undr.isStrong()) {
                thick *= 1.65f;
                style = DashStyle.Solid;
            } else if (undr.isDashed()) {
                style = DashStyle.Dash;
            } else if (undr.isDotted()) {
                style = DashStyle.Dot;
            } else {
                ocean.common.Err.err("Cann't recognize underline = "+undr);
            }

            using (Pen p = new Pen(color, thick)) {
                p.DashStyle = style;

                g.DrawLine(p, x, y, x + width, y);

                if (undr.isDouble()) {
                    y = y - (int)(thick * 1.2f);
                    g.DrawLine(p, x, y, x + width, y);
                }
            }
        }
    }
}
