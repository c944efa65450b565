/*
 * Collects the images of one document, giving each distinct blob one PDF object number and writing
 * each image object once. addImage returns an existing number for a blob already seen, and write
 * emits all collected images in the map's iteration order.
 */
using com.ms.vjsharp.lang;
using elmevio.pdfgenerator.references;
using elmevio.pdfgenerator.utils;
using ocean.common;
using schema.runtime.datatypes;
using java.lang;
using java.util;


namespace elmevio.pdfgenerator.images {
  public class Images {
    
    private readonly HashMap images; //SchemaBinary (blob) => Image
    private readonly RefNumberGenerator refNumGen;

    private readonly Monitor @lock;


    //--------------------------------------------------------------------

    public Images(RefNumberGenerator refNumGen) {
      images = new HashMap();
      @lock = new Monitor();
      this.refNumGen = refNumGen;
    }

    //--------------------------------------------------------------------

    public virtual int addImage(int height, int width, SchemaBinary imageBlob) {
      lock(@lock) {
        // Blobs are matched by SchemaBinary's equals and hashCode. A repeated blob keeps its first
        // height and width even if new ones are passed, and no new number is drawn from refNumGen.
        Image i = (Image) images.get(imageBlob);
        if (i != null)
          return i.getRefNumber();
        else {
          int refNumber = refNumGen.getRefNumber();
          i = new Image(refNumber, height, width, imageBlob);
          images.put(imageBlob, i);
          return refNumber;
        }
      }
    }

    public virtual SimpleReference[] write(TextFileWriter writer, Encryptor encrOrNull) {
      lock(@lock) {
        ArrayList refList = new ArrayList();

        Iterator it = images.values().iterator();
        while (it.hasNext()) {
          Image i = (Image) it.next();
          SimpleReference iRef = i.write(writer, encrOrNull);
          refList.add(iRef);
        }

        return (SimpleReference[]) refList.toArray(new SimpleReference[refList.size()]);
      }
    }
  }
}
