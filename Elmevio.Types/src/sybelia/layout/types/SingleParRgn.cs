/*
 * Bundles a paragraph region with an LParLinePtr for the line that follows, and keeps both in
 * readonly fields. create and the two set methods reject null arguments. Each set method produces
 * a new object that copies the field it does not change. eq compares par and next by their own eq
 * after a null check and an identity check. GetHashCode lazily fills and reuses the hash field.
 */
using System;
using System.Text;

using schema.runtime.datatypes;

using schema.runtime.err;

namespace elmevio.sybelia.layout.types {

public class SingleParRgn: ImmObject {

    private const int TYPE_HASH    = 1868640000;
    private int       hash         = 0;
    private readonly  elmevio.sybelia.sybelia_doc.ParRgn        par;
    private readonly  LParLinePtr                        next;

     private SingleParRgn(elmevio.sybelia.sybelia_doc.ParRgn par, LParLinePtr next) {
      this.par = par;this.next = next;
    }

    /// <summary>
    /// The private constructor leaves this as the only entry point for callers, and it requires
    /// non-null par and next.
    /// </summary>
    public static  SingleParRgn create(elmevio.sybelia.sybelia_doc.ParRgn par, LParLinePtr next) {
      SchemaException.ensure(par          != null);
      SchemaException.ensure(next         != null);
      SingleParRgn result = new SingleParRgn(par, next);
      return result;
    }

    public virtual  elmevio.sybelia.sybelia_doc.ParRgn       getPar() {
      return par;
    }
    public virtual  LParLinePtr      getNext() {
      return next;
    }
    /// <summary>
    /// Yields a new SingleParRgn with par swapped in and next kept; callers must use the return
    /// value.
    /// </summary>
    public virtual  SingleParRgn setPar(elmevio.sybelia.sybelia_doc.ParRgn par) {
      SchemaException.ensure(par          != null);
      SingleParRgn result = new SingleParRgn(par, this.next);
      return result;
    }
    public virtual  SingleParRgn setNext(LParLinePtr next) {
      SchemaException.ensure(next         != null);
      SingleParRgn result = new SingleParRgn(this.par, next);
      return result;
    }
    public  override  bool       Equals(Object obj) { 
      bool result =  (obj is SingleParRgn)&&(this.eq((SingleParRgn)obj));
      return result;
    }

    public virtual  bool      eq(SingleParRgn obj) {
      if (obj == null) {
        return false;
      }
      // Returns early when both sides are the same object.
      if (this == obj) {
        return true;
      }
      bool result = 
      eqPar(this, obj)&&(eqNext(this, obj));
      return result;
    }

    private static  bool      eqPar(SingleParRgn o1, SingleParRgn o2) {
      // Both null compare equal and one null compares unequal; otherwise ParRgn.eq decides.
      bool result = o1.getPar() == null? o2.getPar() == null: o2.getPar() != null && o1.getPar().eq(o2.getPar());
      return result;
    }
    private static  bool      eqNext(SingleParRgn o1, SingleParRgn o2) {
      bool result = o1.getNext() == null? o2.getNext() == null: o2.getNext() != null && o1.getNext().eq(o2.getNext());
      return result;
    }
    public override  String     ToString() {
      StringBuilder buf = new StringBuilder();
      buf.Append("{");
      buf.Append("par=");
      // Renders as {par=..., next=...}, using each field's own ToString.
      buf.Append(getPar());
      buf.Append(", ");
      buf.Append("next=");
      buf.Append(getNext());
      buf.Append("}");
      return buf.ToString();
    }
    public override  int        GetHashCode() {
      // The hash is computed only while the cached field is still 0.
      if (hash == 0) {
        int hash = TYPE_HASH;
        hash = hash^(par.GetHashCode() + 1227385169);
        hash = hash^(next.GetHashCode() + -605820861);
        // Replacing a computed 0 with TYPE_HASH (1868640000) keeps 0 reserved to mean not
        // computed.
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
