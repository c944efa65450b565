/*
 * Records where one PDF object was written: its object number and the byte offset in the output.
 */
#undef DOCLOG

using com.ms.vjsharp.lang;


namespace elmevio.pdfgenerator.references {


  public class SimpleReference : PdfReference {
    
    public readonly int refNumber;

    public readonly int offset;


    public SimpleReference(int refNumber, int offset) {
      this.refNumber = refNumber;
      this.offset = offset;
    }

    public virtual int getRefNumber() {
      return refNumber;
    }

    //------------------------------------------------------

    public virtual void processRefs(int[] offsets) {
      // Object numbers start at 1, so object 1 fills slot 0; refNumber must lie between 1 and
      // offsets.Length.
      offsets[refNumber - 1] = offset;
    }
  }
}
