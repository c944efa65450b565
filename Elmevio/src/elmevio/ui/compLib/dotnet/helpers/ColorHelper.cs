/*
 * Converts between the app's colour types and System.Drawing.Color. Conversions use only red,
 * green and blue: colours built from RGB values come out fully opaque, and toRGB drops the alpha.
 */
using System.Drawing;
using elmevio.ui.compLib.types;
using ocean.common;
using Color = System.Drawing.Color;
namespace elmevio.ui.compLib.dotnet.helpers {

    public class ColorHelper {
        //------------------------------------

        public static Color toColor(elmevio.ui.compLib.types.Color clr) {
            // A colour value is mapped to opaque RGB and transparency to Color.Transparent; a
            // value of any other kind reaches Err.err() and throws.
            if (clr.isColor())
                return toColor(clr.asColor());
            if (clr.isTransparent())
                return Color.Transparent;

            throw Err.err();
        }
        //------------------------------------

        public static Color toColor(RGB rgb) {
            return Color.FromArgb(rgb.getR(), rgb.getG(), rgb.getB());
        }
        //------------------------------------

        public static Color toColor(RGBColor rgb) {
            return Color.FromArgb(rgb.getR(), rgb.getG(), rgb.getB());
        }
        //------------------------------------

        public static RGB toRGB(Color color) {
            // Alpha is dropped, so Color.FromArgb(128, 10, 20, 30) becomes RGB(10, 20, 30).
            return RGB.create(color.R, color.G, color.B);
        }
    } // class ColorHelper
} // namespace
