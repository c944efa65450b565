/*
 * Reads image files from disk through System.Drawing for the program's image interface.
 * tryGetImageSize loads a file only to read its pixel size. tryReadData loads it again, redraws it
 * onto a 32-bit ARGB bitmap and returns it PNG-encoded as signed bytes in a SchemaBinary.
 * getSupportedExts lists the file extensions of all installed GDI+ image decoders. A file that
 * GDI+ cannot decode comes back as null.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

using elmevio.ui.framework.types;
using elmevio.ui.compLib.types;
using elmevio.ui.elmevioCompLib.@base;
using schema.runtime.datatypes;
using Image = System.Drawing.Image;

namespace elmevio.ui.elmevioCompLib.dotnet.image {
    
    public class NetImageIO : MyImageIO {
        private NetImageIO() 
        { 
        }

        public static MyImageIO create()
        {
            return new NetImageIO();
        }

        /// <summary>
        /// Reads 4096-byte chunks until Read returns 0, which marks the end of the stream,
        /// gathering them in a SimpleByteBuffer; a failing read gives null and not a partial
        /// result.
        /// </summary>
        private byte[] tryReadWholeStream(Stream stream)
        {
            SimpleByteBuffer result = new SimpleByteBuffer();
            byte[] buff = new byte[4096];
            int toRead = buff.Length;
            int read = -1;
            do
            {
                try
                {
                    read = stream.Read(buff, 0, toRead);
                }
                catch (Exception)                 
                {
                    return null;
                }

                result.append(buff, read);
            }
            while (read > 0);

            return result.toByteArray();
        }

        public Dim tryGetImageSize(FSPath path) {
            int w = 0;
            int h = 0;

            Image img;
            try{
                img = Image.FromFile(path.getPath(), true);
            }catch(OutOfMemoryException){
                return null;
            }

            if (img == null) return null;

            w = img.Width;
            h = img.Height;

            // Only the size is needed, so the image is released at once instead of keeping the
            // file locked.
            img.Dispose();

            return Dim.create(w, h);
        }

        /// <summary>
        /// A growable byte array that starts at 16 bytes and doubles until the appended data fits.
        /// For example, with 16 of 16 bytes used, appending 20 grows it to 32 and then to 64, since
        /// 32 leaves only 16 free.
        /// </summary>
        public class SimpleByteBuffer 
        {
            private int buffSize;
            private int dataSize;
            private byte[] data;

            public SimpleByteBuffer()
            {
                buffSize = 16;
                dataSize = 0;
                data = new byte[buffSize];
            }

            public void append(byte[] bytes, int count) 
            {
                // A negative count adds nothing, and a count beyond the source array is cut to its
                // length.
                if (count < 0) return;

                if (count > bytes.Length) count = bytes.Length;

                while (buffSize - dataSize < count) 
                {
                    extend();
                }

                Array.Copy(bytes, 0, data, dataSize, count);
                dataSize += count;
            }

            void extend()
            {
                var tmp = new byte[buffSize*2];
                Array.Copy(data, 0, tmp, 0, dataSize);
                buffSize <<= 1;
                data = tmp;
            }

            public byte[] toByteArray() 
            {
                // Returns a copy trimmed to the used bytes, so the caller never sees spare
                // capacity.
                byte[] result = new byte[dataSize];

                Array.Copy(data, 0, result, 0, dataSize);

                return result;
            }
        }

        private byte[] tryConvert(Bitmap bmp)
        {
            var stream = new MemoryStream();

            // Drawing onto a fresh 32-bit ARGB bitmap gives one pixel format before PNG encoding,
            // whatever format the source file used.
            Bitmap b = new Bitmap(bmp.Width, bmp.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            Graphics g = Graphics.FromImage(b);
            g.DrawImage(bmp, 0, 0, bmp.Width, bmp.Height);
            
            b.Save(stream, ImageFormat.Png);
            b.Dispose();
            stream.Seek(0, SeekOrigin.Begin);

            byte[] res = stream.ToArray();

            try
            {
                stream.Close();
            }
            catch (Exception)
            {
                return null;
            }

            return res;
        }

        public SchemaBinary tryReadData(FSPath path) {
            Bitmap bmp;

            try{
                bmp = new Bitmap(path.getPath());
            }catch(OutOfMemoryException){
                return null;
            }

            var imagedata = tryConvert(bmp);
            bmp.Dispose();

            if (imagedata == null) return null;

            sbyte[] data = new sbyte[imagedata.Length];
            
            for (int i = 0; i < imagedata.Length; i++) {
                data[i] = (sbyte)imagedata[i];
            }

            return SchemaBinary.create(data);
        }

        public Extensions getSupportedExts() {
            System.Drawing.Imaging.ImageCodecInfo[] info = ImageCodecInfo.GetImageDecoders();

            Extensions result = new Extensions();

            System.Collections.Hashtable setOfExtensions = new System.Collections.Hashtable();

            for (int i = 0; i < info.Length; i++) {
                var codec_info = info[i];
                var exts = codec_info.FilenameExtension.ToLower();

                //parse extensions
                for (int j = 0; j < exts.Length - 2; ) {
                    var pointm = exts.IndexOf(";", j);
                    string newExt = "";

                    if (pointm > 0) {
                        newExt = exts.Substring(j + 2, pointm - j - 2);
                        j = pointm + 1;
                    } else {
                        newExt = exts.Substring(j + 2);
                        j = exts.Length;
                    }
                    
                    setOfExtensions.Add(newExt, newExt);
                }
            }

            System.Collections.IEnumerator iterator = setOfExtensions.Values.GetEnumerator();

            while(iterator.MoveNext()){
                result = result.add((string)iterator.Current);
            }

            return result;
        }
    }
}
