/*
 * Holds one image blob with its PDF object number and size, and writes it as a PDF image XObject.
 * On write the blob is decoded with System.Drawing, redrawn at the stored width and height as
 * 8-bit RGB, deflated, optionally encrypted, and wrapped in the object header. The returned
 * reference pairs the object number with the byte offset the writer reports.
 */
using System;

using com.ms.vjsharp.lang;

using elmevio.pdfgenerator.references;
using elmevio.pdfgenerator.utils;
using ocean.common;
using schema.runtime.datatypes;


namespace elmevio.pdfgenerator.images {


  public partial class Image {
    
    private readonly int height;
    private readonly int width;
    private readonly SchemaBinary image;

    private readonly int refNumber;

    private readonly Monitor @lock;


    //--------------------------------------------------------------------
    public Image(int refNumber, int height, int width, SchemaBinary image) {
      @lock = new Monitor();
      Err.errN(image);

      this.refNumber = refNumber;

      this.height = height;
      this.width = width;
      this.image = image;
    }

    public virtual int getRefNumber() {
      return refNumber;
    }

    /// <summary>
    /// The pixels of the stored image (PNG or any other form System.Drawing reads), scaled to
    /// width x height and laid over white, as 8-bit RGB rows from the top: 3 bytes per pixel.
    /// Null when the data cannot be decoded or the size is empty.
    /// </summary>
    private ByteArrayContainer tryPrepareData() {
      if (width <= 0 || height <= 0)
        return null;
      sbyte[] src = image.get();
      // Bitmap needs a stream of byte, so the sbyte data is copied bit for bit into an unsigned
      // array.
      byte[] bytes = new byte[src.Length];
      System.Buffer.BlockCopy(src, 0, bytes, 0, src.Length);
      System.Drawing.Bitmap decoded;
      try {
        decoded = new System.Drawing.Bitmap(new System.IO.MemoryStream(bytes));
      } catch (ArgumentException) {
        return null;
      }
      using (decoded)
      using (System.Drawing.Bitmap rgb = new System.Drawing.Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb)) {
        using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(rgb)) {
          g.Clear(System.Drawing.Color.White);
          g.DrawImage(decoded, 0, 0, width, height);
        }
        System.Drawing.Imaging.BitmapData bd = rgb.LockBits(new System.Drawing.Rectangle(0, 0, width, height),
          System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        // Stride is the padded row length GDI+ uses and can exceed width times 3; e.g. width 5
        // needs 15 bytes but the stride may be 16. The whole row is copied and only its first
        // width times 3 bytes are read.
        byte[] row = new byte[bd.Stride];
        sbyte[] data = new sbyte[width * height * 3];
        for (int y = 0; y < height; y++) {
          System.Runtime.InteropServices.Marshal.Copy(bd.Scan0 + y * bd.Stride, row, 0, bd.Stride);
          for (int x = 0; x < width; x++) {
            // GDI+ keeps 24-bit pixels as blue, green, red.
            int o = (y * width + x) * 3;
            data[o] = (sbyte) row[x * 3 + 2];
            data[o + 1] = (sbyte) row[x * 3 + 1];
            data[o + 2] = (sbyte) row[x * 3];
          }
        }
        // Unlocking before the using blocks end releases the locked bits before the bitmap is
        // disposed.
        rgb.UnlockBits(bd);
        return new ByteArrayContainer(data, 0, data.Length);
      }
    }

    //--------------------------------------------------------------------
    public virtual SimpleReference write(TextFileWriter writer, Encryptor encrOrNull) {
      lock(@lock) {
        ByteBufferBuilder outBuf = new ByteBufferBuilder(2048);
        ByteArrayContainer tmpUnzipContainer = tryPrepareData();

        sbyte[] tmpZipBuf = null;
        int zippedLen = 0;
        // When no pixel data could be prepared, tmpZipBuf stays null and zippedLen 0, and both go
        // into the Length entry and writeEncBytes as they are.
        if (tmpUnzipContainer != null) {
          // countBufferSize sizes the output buffer for the input length; deflate returns how many
          // bytes it actually wrote, and only that many are used below.
          int bufLen = ZipDeflater.countBufferSize(tmpUnzipContainer.count);
          tmpZipBuf = new sbyte[bufLen];
          ZipDeflater zipper = new ZipDeflater();
          zippedLen = zipper.deflate(tmpUnzipContainer, tmpZipBuf);
          zipper.end();
        }

        // Length comes from countEncBytes with the same encryptor, so it matches the bytes
        // writeEncBytes emits after encryption; Width and Height match the dimensions the pixels
        // were drawn at.
        outBuf.append(refNumber + " 0 obj\n")
          .append("<</Type /XObject\n")
          .append("/Length " + TextUtils.countEncBytes(zippedLen, encrOrNull) + "\n")
          .append("/Filter /FlateDecode\n")
          .append("/BitsPerComponent 8\n")
          .append("/ColorSpace /DeviceRGB\n")
          .append("/Subtype /Image\n")
          .append("/Height " + height + "\n")
          .append("/Width " + width + "\n")
          .append(">>\n")
          .append("stream\n");

        // Object number and generation 0 are passed so the encryption matches the header written
        // above.
        TextUtils.writeEncBytes(tmpZipBuf, zippedLen, outBuf, encrOrNull, refNumber, 0);

        outBuf.append("\nendstream\n")
          .append("endobj\n");

        // The writer returns the offset where this object starts, which the reference carries for
        // the cross-reference table.
        int offset = writer.write(outBuf.dispose());
        return new SimpleReference(refNumber, offset);
      }
    }
  }
}
