/*
 * Represents a table cell region with an RSLinePtrOption for the next line and a flag for whether
 * that next part begins on a new page. Instances are built only through create, which requires
 * non-null cell and next. Each set method returns a new instance with one field changed and the
 * others copied. eq compares the three fields in order, cell then next then the flag, and stops at
 * the first mismatch. GetHashCode mixes all three fields and caches the result.
 */
using System;
using System.Text;

using schema.runtime.datatypes;

using schema.runtime.err;
using elmevio.reportschema;

namespace elmevio.sybelia.layout.types {

public class SingleTCellRgn: ImmObject {

    private const int TYPE_HASH    = 1939635595;
    private int       hash         = 0;
    private readonly  elmevio.sybelia.sybelia_doc.TCellRgn      cell;
    /// <summary>
    /// The RSLinePtrOption type comes from the elmevio.reportschema namespace imported above, and
    /// it must still be non-null here.
    /// </summary>
    private readonly  RSLinePtrOption                    next;
    private readonly  bool                               nextFromNewPage;

     private SingleTCellRgn(elmevio.sybelia.sybelia_doc.TCellRgn cell, RSLinePtrOption next, bool nextFromNewPage) {
      this.cell = cell;this.next = next;this.nextFromNewPage = nextFromNewPage;
    }

    /// <summary>
    /// SchemaException.ensure rejects a null cell or next; the flag has no restriction.
    /// </summary>
    public static  SingleTCellRgn create(elmevio.sybelia.sybelia_doc.TCellRgn cell, RSLinePtrOption next, bool nextFromNewPage) {
      SchemaException.ensure(cell         != null);
      SchemaException.ensure(next         != null);
      SchemaException.ensure((true));
      SingleTCellRgn result = new SingleTCellRgn(cell, next, nextFromNewPage);
      return result;
    }

    public virtual  elmevio.sybelia.sybelia_doc.TCellRgn      getCell() {
      return cell;
    }
    public virtual  RSLinePtrOption      getNext() {
      return next;
    }
    public virtual  bool      getNextFromNewPage() {
      return nextFromNewPage;
    }
    public virtual  SingleTCellRgn setCell(elmevio.sybelia.sybelia_doc.TCellRgn cell) {
      SchemaException.ensure(cell         != null);
      SingleTCellRgn result = new SingleTCellRgn(cell, this.next, this.nextFromNewPage);
      return result;
    }
    /// <summary>
    /// A new instance carries the supplied next together with the current cell and flag; this
    /// instance is unchanged.
    /// </summary>
    public virtual  SingleTCellRgn setNext(RSLinePtrOption next) {
      SchemaException.ensure(next         != null);
      SingleTCellRgn result = new SingleTCellRgn(this.cell, next, this.nextFromNewPage);
      return result;
    }
    public virtual  SingleTCellRgn setNextFromNewPage(bool nextFromNewPage) {
      /* Because its a boolean, theres nothing more to check. */
      SchemaException.ensure((true));
      SingleTCellRgn result = new SingleTCellRgn(this.cell, this.next, nextFromNewPage);
      return result;
    }
    public  override  bool       Equals(Object obj) { 
      // A non-SingleTCellRgn or a null argument gives false, and no cast is attempted.
      bool result =  (obj is SingleTCellRgn)&&(this.eq((SingleTCellRgn)obj));
      return result;
    }

    public virtual  bool      eq(SingleTCellRgn obj) {
      if (obj == null) {
        return false;
      }
      if (this == obj) {
        return true;
      }
      // The && chain evaluates lazily, so a mismatched cell skips the comparisons of next and the
      // flag.
      bool result = 
      eqCell(this, obj)&&(eqNext(this, obj)&&(eqNextFromNewPage(this, obj)));
      return result;
    }

    private static  bool      eqCell(SingleTCellRgn o1, SingleTCellRgn o2) {
      // Null on both sides counts as equal; otherwise TCellRgn.eq compares by value.
      bool result = o1.getCell() == null? o2.getCell() == null: o2.getCell() != null && o1.getCell().eq(o2.getCell());
      return result;
    }
    private static  bool      eqNext(SingleTCellRgn o1, SingleTCellRgn o2) {
      bool result = o1.getNext() == null? o2.getNext() == null: o2.getNext() != null && o1.getNext().eq(o2.getNext());
      return result;
    }
    private static  bool      eqNextFromNewPage(SingleTCellRgn o1, SingleTCellRgn o2) {
      bool result = o1.getNextFromNewPage() ==  o2.getNextFromNewPage();
      return result;
    }
    public override  String     ToString() {
      StringBuilder buf = new StringBuilder();
      buf.Append("{");
      buf.Append("cell=");
      buf.Append(getCell());
      buf.Append(", ");
      buf.Append("next=");
      buf.Append(getNext());
      buf.Append(", ");
      buf.Append("nextFromNewPage=");
      // The output looks like {cell=..., next=..., nextFromNewPage=false}.
      buf.Append(getNextFromNewPage() ? "true" : "false");
      buf.Append("}");
      return buf.ToString();
    }
    public override  int        GetHashCode() {
      if (hash == 0) {
        int hash = TYPE_HASH;
        hash = hash^(cell.GetHashCode() + -606148942);
        hash = hash^(next.GetHashCode() + -605820861);
        // True and false add different constants, so flipping only the flag changes the hash.
        hash = hash^((nextFromNewPage)?-1097521918:1097521917);
        // A computed 0 becomes TYPE_HASH (1939635595), so the cache check never mistakes a real
        // result for an empty slot.
        this.hash = (hash != 0)? hash : TYPE_HASH;
      }
      return hash;
    }
    public virtual  object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
}
}
