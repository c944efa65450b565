/*
 * Renders charts to PNG data through ImageRenderer. It keeps one WinImageCache for the factory's
 * lifetime, so images decoded for one render can be reused by later ones.
 */
using schema.runtime.datatypes;

using elmevio.reportschema.@base;
using elmevio.logic.intf;
using elmevio.renderschema;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.elmevioCompLib.dotnet.image;

using elmevio.ui.elmevioCompLib.dotnet.helpers;

namespace elmevio.ui.elmevioCompLib.dotnet.intf {
    public class WinChartFactory : ChartFactory {
        WinImageCache wic;

        private WinChartFactory() {
            wic = WinImageCache.create();
        }

        public static WinChartFactory create() {
            return new WinChartFactory();
        }

        public SchemaBinary renderAsBlob(ImageDesc vchart, FontMS fms) {
            return ImageRenderer.renderAsBlob(vchart, fms, wic);
        }
    }
}
