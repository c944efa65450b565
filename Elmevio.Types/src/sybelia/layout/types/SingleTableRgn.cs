/*
 * Records a table region with a RowItemPos for the next row and a flag for whether that row
 * continues on a new page. The constructor is private, and create requires non-null table and
 * next. Each set method yields a new instance with one field replaced. eq tests identity and then
 * each field in turn. GetHashCode combines the three fields once and keeps the result in the hash
 * field.
 */
using System;
using System.Text;

using schema.runtime.datatypes;

using schema.runtime.err;

namespace elmevio.sybelia.layout.types {

public class SingleTableRgn: ImmObject {

    private const int TYPE_HASH    = -1586121037;
    private int       hash         = 0;
    private readonly  elmevio.sybelia.sybelia_doc.TableRgn      table;
    private readonly  RowItemPos                         next;
    private readonly  bool                               nextFromNewPage;

     private SingleTableRgn(elmevio.sybelia.sybelia_doc.TableRgn table, RowItemPos next, bool nextFromNewPage) {
      this.table = table;this.next = next;this.nextFromNewPage = nextFromNewPage;
    }

    /// <summary>
    /// This is the only way for callers to obtain an instance; a null table or next fails the
    /// ensure checks, and the flag needs no check.
    /// </summary>
    public static  SingleTableRgn create(elmevio.sybelia.sybelia_doc.TableRgn table, RowItemPos next, bool nextFromNewPage) {
      SchemaException.ensure(table        != null);
      SchemaException.ensure(next         != null);
      SchemaException.ensure((true));
      SingleTableRgn result = new SingleTableRgn(table, next, nextFromNewPage);
      return result;
    }

    public virtual  elmevio.sybelia.sybelia_doc.TableRgn      getTable() {
      return table;
    }
    public virtual  RowItemPos       getNext() {
      return next;
    }
    public virtual  bool      getNextFromNewPage() {
      return nextFromNewPage;
    }
    public virtual  SingleTableRgn setTable(elmevio.sybelia.sybelia_doc.TableRgn table) {
      SchemaException.ensure(table        != null);
      SingleTableRgn result = new SingleTableRgn(table, this.next, this.nextFromNewPage);
      return result;
    }
    /// <summary>
    /// Replaces next in a fresh copy and keeps the same table and flag; the original remains usable
    /// unchanged.
    /// </summary>
    public virtual  SingleTableRgn setNext(RowItemPos next) {
      SchemaException.ensure(next         != null);
      SingleTableRgn result = new SingleTableRgn(this.table, next, this.nextFromNewPage);
      return result;
    }
    public virtual  SingleTableRgn setNextFromNewPage(bool nextFromNewPage) {
      /* Because its a boolean, theres nothing more to check. */
      SchemaException.ensure((true));
      SingleTableRgn result = new SingleTableRgn(this.table, this.next, nextFromNewPage);
      return result;
    }
    public  override  bool       Equals(Object obj) { 
      // Anything that is not a SingleTableRgn, including null, is unequal.
      bool result =  (obj is SingleTableRgn)&&(this.eq((SingleTableRgn)obj));
      return result;
    }

    public virtual  bool      eq(SingleTableRgn obj) {
      if (obj == null) {
        return false;
      }
      if (this == obj) {
        return true;
      }
      bool result = 
      eqTable(this, obj)&&(eqNext(this, obj)&&(eqNextFromNewPage(this, obj)));
      return result;
    }

    private static  bool      eqTable(SingleTableRgn o1, SingleTableRgn o2) {
      // Equal when both are null, unequal when only one is null, and otherwise TableRgn.eq
      // compares by value.
      bool result = o1.getTable() == null? o2.getTable() == null: o2.getTable() != null && o1.getTable().eq(o2.getTable());
      return result;
    }
    private static  bool      eqNext(SingleTableRgn o1, SingleTableRgn o2) {
      bool result = o1.getNext() == null? o2.getNext() == null: o2.getNext() != null && o1.getNext().eq(o2.getNext());
      return result;
    }
    private static  bool      eqNextFromNewPage(SingleTableRgn o1, SingleTableRgn o2) {
      bool result = o1.getNextFromNewPage() ==  o2.getNextFromNewPage();
      return result;
    }
    public override  String     ToString() {
      StringBuilder buf = new StringBuilder();
      buf.Append("{");
      buf.Append("table=");
      buf.Append(getTable());
      buf.Append(", ");
      buf.Append("next=");
      buf.Append(getNext());
      buf.Append(", ");
      buf.Append("nextFromNewPage=");
      // Prints the flag as lowercase true or false inside the braces.
      buf.Append(getNextFromNewPage() ? "true" : "false");
      buf.Append("}");
      return buf.ToString();
    }
    public override  int        GetHashCode() {
      // The hash is recomputed only while the cached field still holds 0.
      if (hash == 0) {
        int hash = TYPE_HASH;
        hash = hash^(table.GetHashCode() + -1595176834);
        hash = hash^(next.GetHashCode() + -605820861);
        // Each flag value contributes its own constant, so two regions that differ only in the
        // flag get distinct hashes.
        hash = hash^((nextFromNewPage)?-1097521918:1097521917);
        // A computed 0 is swapped for TYPE_HASH (-1586121037) so that 0 keeps meaning not yet
        // cached.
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
