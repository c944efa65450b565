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

    //--------------------------------------------------------------------
    public virtual SimpleReference write(TextFileWriter writer, Encryptor encrOrNull) {
      lock(@lock) {
        // The whole object is built in memory so writer.write returns the offset of its start,
        // which goes into the cross-reference table.
        ByteBufferBuilder outBuf = new ByteBufferBuilder(2048);
        // When no data is prepared, zippedLen stays 0 and an empty stream with /Length 0 is
        // written.
        ByteArrayContainer tmpUnzipContainer = tryPrepareData();

        sbyte[] tmpZipBuf = null;
        int zippedLen = 0;
        if (tmpUnzipContainer != null) {
          // The buffer is sized ahead for the worst-case deflate output of this many input bytes.
          int bufLen = ZipDeflater.countBufferSize(tmpUnzipContainer.count);
          tmpZipBuf = new sbyte[bufLen];
          ZipDeflater zipper = new ZipDeflater();
          zippedLen = zipper.deflate(tmpUnzipContainer, tmpZipBuf);
          zipper.end();
        }

        // Pixels are declared as 8-bit RGB, so the prepared data is expected to hold 3 bytes per
        // pixel, width times height pixels.
        outBuf.append(refNumber + " 0 obj\n")
          .append("<</Type /XObject\n")
          .append("/Length " + zippedLen + "\n")
          .append("/Filter /FlateDecode\n")
          .append("/BitsPerComponent 8\n")
          .append("/ColorSpace /DeviceRGB\n")
          .append("/Subtype /Image\n")
          .append("/Height " + height + "\n")
          .append("/Width " + width + "\n")
          .append(">>\n")
          .append("stream\n");

        // Encryption is keyed by object number and generation 0, matching the "refNumber 0 obj"
        // header.
        TextUtils.writeEncBytes(tmpZipBuf, zippedLen, outBuf, encrOrNull, refNumber, 0);

        outBuf.append("\nendstream\n")
          .append("endobj\n");

        int offset = writer.write(outBuf.dispose());
        return new SimpleReference(refNumber, offset);
      }
    }
  }
}
