/*
 * Holds an iteration region, the position of the next item, and a flag for whether that next item
 * starts on a new page, as a value whose fields never change after construction. create checks
 * both references and builds the instance through the private constructor. Each set method copies
 * the two untouched fields into a fresh instance, so callers must keep the returned object. Equals
 * routes through eq for field-by-field comparison, and GetHashCode computes its value once and
 * caches it in the hash field.
 */
using System;
using System.Text;

using schema.runtime.datatypes;

using schema.runtime.err;

namespace elmevio.sybelia.layout.types {

public class SingleIterRgn: ImmObject {

    private const int TYPE_HASH    = 708587801;
    /// <summary>
    /// Cached hash code, where 0 means not yet computed, so GetHashCode never stores 0 here.
    /// </summary>
    private int       hash         = 0;
    private readonly  elmevio.sybelia.sybelia_doc.IterRgn       iter;
    private readonly  IterItemPos                        next;
    private readonly  bool                               nextFromNewPage;

     private SingleIterRgn(elmevio.sybelia.sybelia_doc.IterRgn iter, IterItemPos next, bool nextFromNewPage) {
      this.iter = iter;this.next = next;this.nextFromNewPage = nextFromNewPage;
    }

    /// <summary>
    /// The constructor is private, so all outside construction goes through this method, and
    /// SchemaException.ensure rejects a null iter or next.
    /// </summary>
    public static  SingleIterRgn create(elmevio.sybelia.sybelia_doc.IterRgn iter, IterItemPos next, bool nextFromNewPage) {
      SchemaException.ensure(iter         != null);
      SchemaException.ensure(next         != null);
      SchemaException.ensure((true));
      SingleIterRgn result = new SingleIterRgn(iter, next, nextFromNewPage);
      return result;
    }

    public virtual  elmevio.sybelia.sybelia_doc.IterRgn      getIter() {
      return iter;
    }
    public virtual  IterItemPos      getNext() {
      return next;
    }
    public virtual  bool      getNextFromNewPage() {
      return nextFromNewPage;
    }
    /// <summary>
    /// Builds a new instance with iter replaced and next and nextFromNewPage carried over; this
    /// object keeps its old iter.
    /// </summary>
    public virtual  SingleIterRgn setIter(elmevio.sybelia.sybelia_doc.IterRgn iter) {
      SchemaException.ensure(iter         != null);
      SingleIterRgn result = new SingleIterRgn(iter, this.next, this.nextFromNewPage);
      return result;
    }
    public virtual  SingleIterRgn setNext(IterItemPos next) {
      SchemaException.ensure(next         != null);
      SingleIterRgn result = new SingleIterRgn(this.iter, next, this.nextFromNewPage);
      return result;
    }
    public virtual  SingleIterRgn setNextFromNewPage(bool nextFromNewPage) {
      /* Because its a boolean, theres nothing more to check. */
      SchemaException.ensure((true));
      SingleIterRgn result = new SingleIterRgn(this.iter, this.next, nextFromNewPage);
      return result;
    }
    public  override  bool       Equals(Object obj) { 
      // The is test is false for null and for other types, so Equals(null) returns false without
      // reaching eq.
      bool result =  (obj is SingleIterRgn)&&(this.eq((SingleIterRgn)obj));
      return result;
    }

    public virtual  bool      eq(SingleIterRgn obj) {
      if (obj == null) {
        return false;
      }
      // The same reference skips the per-field comparisons.
      if (this == obj) {
        return true;
      }
      bool result = 
      eqIter(this, obj)&&(eqNext(this, obj)&&(eqNextFromNewPage(this, obj)));
      return result;
    }

    private static  bool      eqIter(SingleIterRgn o1, SingleIterRgn o2) {
      // Two null iters count as equal and a single null does not; otherwise the iter's own eq
      // decides, not reference identity.
      bool result = o1.getIter() == null? o2.getIter() == null: o2.getIter() != null && o1.getIter().eq(o2.getIter());
      return result;
    }
    private static  bool      eqNext(SingleIterRgn o1, SingleIterRgn o2) {
      bool result = o1.getNext() == null? o2.getNext() == null: o2.getNext() != null && o1.getNext().eq(o2.getNext());
      return result;
    }
    private static  bool      eqNextFromNewPage(SingleIterRgn o1, SingleIterRgn o2) {
      bool result = o1.getNextFromNewPage() ==  o2.getNextFromNewPage();
      return result;
    }
    public override  String     ToString() {
      StringBuilder buf = new StringBuilder();
      buf.Append("{");
      buf.Append("iter=");
      buf.Append(getIter());
      buf.Append(", ");
      buf.Append("next=");
      buf.Append(getNext());
      buf.Append(", ");
      buf.Append("nextFromNewPage=");
      // The flag prints as lowercase text, giving a result such as {iter=..., next=...,
      // nextFromNewPage=true}.
      buf.Append(getNextFromNewPage() ? "true" : "false");
      buf.Append("}");
      return buf.ToString();
    }
    public override  int        GetHashCode() {
      if (hash == 0) {
        int hash = TYPE_HASH;
        hash = hash^(iter.GetHashCode() + -605955992);
        hash = hash^(next.GetHashCode() + -605820861);
        // The flag adds one of two fixed constants, so two instances that differ only in
        // nextFromNewPage get different hashes.
        hash = hash^((nextFromNewPage)?-1097521918:1097521917);
        // A mixed result of exactly 0 is replaced with TYPE_HASH (708587801), because storing 0
        // would be read as not cached and trigger a recompute on every call.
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
