/*
 * Keeps decoded images in a GenericCache keyed by their encoded data, with a 64 MB budget.
 * tryProcessImage looks the data up and, on a miss, decodes it with GDI+ and stores it with a size
 * estimate, so the same data is not decoded again while it stays cached. An entry that fails to
 * decode is stored with a null image, and callers get null back for it.
 */
using System;
using System.IO;
using System.Drawing;

using elmevio.ui.compLib.@base;
using schema.runtime.datatypes;

namespace elmevio.ui.elmevioCompLib.dotnet.image {
    public class WinImageCache {
        int cacheSize = 64 << 20; //64 MB

        GenericCache gc;

        private WinImageCache() {
            gc = GenericCache.create(cacheSize);
        }

        public static WinImageCache create() {
            return new WinImageCache();
        }

        public Image tryProcessImage(int w, int h, SchemaBinary data) {
            //test if is in cache
            var image = gc.tryGet(data);

            if (image == null) {
                image = tryInsertImage(w, h, data);
            }

            return (Image)image.tryGetValue();
        }

        private Cacheable tryInsertImage(int w, int h, SchemaBinary binaryData) {
            SchemaBinary imagedata = binaryData;
            sbyte[] sn = imagedata.get();
            byte[] data = new byte[sn.Length];

            for (int i = 0; i < data.Length; i++) {
                data[i] = (byte)sn[i];
            }

            Image loaded = tryGetImage(data);

            // The size is estimated at four bytes per pixel; for example, 100 by 50 counts as
            // 20000 bytes against the budget.
            var cacheable = new ImageCacheEntry(loaded, h * w * 4);
            return gc.tryPut(binaryData, cacheable);
        }

        private Image tryGetImage(byte[] data) {
            Image img = null;

            MemoryStream ms = new MemoryStream(data);

            try {
                try{
                    img = Image.FromStream(ms);
                }catch(Exception){
                    return null;
                }
            }
            finally {
                // The stream is closed only when loading fails, because GDI+ needs the stream
                // behind an Image from FromStream to stay open for the image's lifetime.
                if (ms != null && img == null)
                    try {
                        ms.Close();
                    } catch (IOException) {
                    }
            }

            return img;
        }

        class ImageCacheEntry : Cacheable {
            Image imOrNull;
            int size;

            public ImageCacheEntry(Image imOrNull, int size) {
                this.imOrNull = imOrNull;
                this.size = size;
            }

            public int getSize() {
                return size;
            }

            public object tryGetValue() {
                return imOrNull;
            }

            /// <summary>
            /// Frees the GDI+ image; a failed load has nothing to free.
            /// </summary>
            public void dispose() {
                if (imOrNull != null) imOrNull.Dispose();
            }
        }
    }
}
