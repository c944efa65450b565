/*
 * Builds a 32×32 Icon from entry ix of an image set. The image is drawn onto a new 32×32 bitmap,
 * which is turned into a native icon handle and wrapped as an Icon.
 */
using System;
using System.Drawing;
using ocean.common;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using Image = System.Drawing.Image;

namespace elmevio.ui.compLib.dotnet.helpers
{
    public class IconHelper
    {
        static readonly int ICON_DIM = 32;

        public static Icon GetIcon32x32_(elmevio.ui.framework.ImageSet imageSet, int ix)
        {
            Image image = imageSet.getImage32x32(ix);

            // Make the image 32x32, because the smaller images are resized,
            // end blurred that way.
            Bitmap bmp = new Bitmap(ICON_DIM, ICON_DIM);

            Graphics rootGraph = Graphics.FromImage(bmp);
            // Passing width and height scales the source to fill the whole bitmap, whatever its
            // original size.
            rootGraph.DrawImage(image, 0, 0, ICON_DIM, ICON_DIM);

            IntPtr hIcon = bmp.GetHicon();

            return Icon.FromHandle(hIcon);
        }
    }
}
