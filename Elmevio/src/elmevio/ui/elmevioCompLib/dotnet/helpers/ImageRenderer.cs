/*
 * Turns a set of drawing commands into PNG bytes wrapped in a SchemaBinary. renderAsBlob asks
 * tryRenderAsBlob to paint the commands through GdiPainter onto a white bitmap of the described
 * width and height, with no offset and zoom 1. tryConvert then encodes that bitmap as PNG. The
 * unsigned bytes are copied into signed ones, the form SchemaBinary.create takes, and
 * SchemaBinary.ZERO is returned when no data came back.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

using elmevio.logic.intf;
using schema.runtime.datatypes;
using elmevio.renderschema;
using elmevio.ui.elmevioCompLib.dotnet.image;

namespace elmevio.ui.elmevioCompLib.dotnet.helpers
{
    public class ImageRenderer 
    {
        /// <summary>
        /// Handed to DpiTranslator as the DPI for every render in this class.
        /// </summary>
        private static float DPI = 65536;

        private static void render(Graphics g, DrawCmds drawCmds, WinImageCache ic, FontMS fms, RectangleF clip) {
            var pos = new PositionTranslator(new DpiTranslator(DPI), 0, 0, 1);

            GdiPainter.renderDrawComands(g, drawCmds, ic, pos, fms, clip);
        }

        private static byte[] tryRenderAsBlob(DrawCmds drawCmds, int width, int height, WinImageCache ic, FontMS fms) {
            using (var bmp = new Bitmap(width, height))
            using (var g = Graphics.FromImage(bmp)) {
                if (g == null) return null;

                // A new Bitmap starts fully transparent, so without this clear the uncovered areas
                // would not come out white.
                g.Clear(Color.White);

                var clip = new RectangleF(0, 0, width, height);
                render(g, drawCmds, ic, fms, clip);

                var res = tryConvert(bmp);
                return res;
            }
        }

        public static SchemaBinary renderAsBlob(ImageDesc desc, FontMS fms, WinImageCache wic) {
            var data = tryRenderAsBlob(desc.getDrawCmds(), desc.getWidth(), desc.getHeight(), wic, fms);

            if (data == null) return SchemaBinary.ZERO;

            sbyte[] sn = new sbyte[data.Length];
            for (int i = 0; i < data.Length; i++) {
                sn[i] = (sbyte)data[i];
            }

            return SchemaBinary.create(sn);
        }

        private static byte[] tryConvert(Bitmap bmp) {
            var stream = new MemoryStream();

            // The bitmap is cloned to 32-bit RGB, which has no alpha channel, before encoding, so
            // the PNG carries no transparency.
            var high = bmp.Clone(new Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.Imaging.PixelFormat.Format32bppRgb);

            high.Save(stream, ImageFormat.Png);
            high.Dispose();
            stream.Seek(0, SeekOrigin.Begin);

            byte[] res = stream.ToArray();

            try {
                stream.Close();
            } catch (Exception) {
                return null;
            }

            return res;
        }
    }
    
}
