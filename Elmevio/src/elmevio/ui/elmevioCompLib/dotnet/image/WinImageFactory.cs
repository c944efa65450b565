/*
 * Builds report images from files by reading the size first and then the PNG data; if either step
 * fails, the result is null. Width and height in pixels become both the image dimensions and its
 * pixel lengths.
 */
using elmevio.ui.compLib.types;
using elmevio.reportschema.@base;
using elmevio.ui.elmevioCompLib.@base;
using schema.runtime.datatypes;
using ocean.common;
using elmevio.ui.framework.types;

namespace elmevio.ui.elmevioCompLib.dotnet.image {
    public class WinImageFactory : ImageFactory {
        MyImageIO imIO;

        private WinImageFactory(MyImageIO imIO) {
            this.imIO = imIO;
        }
        
        public static ImageFactory create(MyImageIO imIO) {
            return new WinImageFactory(imIO);
        }

        public RSImage tryCreateImage(FSPath path) {
            Dim dim = imIO.tryGetImageSize(path);
            
            if(dim == null) return null;

            SchemaBinary data = imIO.tryReadData(path);
            
            if(data == null) return null;

            int w = dim.getW();
            int h = dim.getH();

            Length widLength = LengthHelper.createPx(w);
            Length heiLength = LengthHelper.createPx(h);

            return RSImage.create(w, h, widLength, heiLength, data);
        }

        public Extensions getSupportedExts() {
            return imIO.getSupportedExts();
        }
    }
}
