/*
 * Pairs a paragraph line with an LParLinePtr to what follows it, as a value whose two fields are
 * fixed at construction. create and both set methods refuse null arguments. Each set method
 * returns a new instance that reuses the other field. Equality goes through eq, which compares
 * both fields with their own eq. The hash is computed once and then served from the hash field.
 */
using System;
using System.Text;

using schema.runtime.datatypes;

using schema.runtime.err;

namespace elmevio.sybelia.layout.types {

public class SingleParLine: ImmObject {

    private const int TYPE_HASH    = 2093088429;
    private int       hash         = 0;
    private readonly  elmevio.sybelia.sybelia_doc.ParLine       line;
    private readonly  LParLinePtr                        next;

     private SingleParLine(elmevio.sybelia.sybelia_doc.ParLine line, LParLinePtr next) {
      this.line = line;this.next = next;
    }

    /// <summary>
    /// This is the only public way to build an instance, because the constructor is private; a null
    /// line or next fails SchemaException.ensure.
    /// </summary>
    public static  SingleParLine create(elmevio.sybelia.sybelia_doc.ParLine line, LParLinePtr next) {
      SchemaException.ensure(line         != null);
      SchemaException.ensure(next         != null);
      SingleParLine result = new SingleParLine(line, next);
      return result;
    }

    public virtual  elmevio.sybelia.sybelia_doc.ParLine      getLine() {
      return line;
    }
    public virtual  LParLinePtr      getNext() {
      return next;
    }
    public virtual  SingleParLine setLine(elmevio.sybelia.sybelia_doc.ParLine line) {
      SchemaException.ensure(line         != null);
      SingleParLine result = new SingleParLine(line, this.next);
      return result;
    }
    /// <summary>
    /// Returns a copy pointing at a different next, with the same line; the receiver is left as it
    /// was.
    /// </summary>
    public virtual  SingleParLine setNext(LParLinePtr next) {
      SchemaException.ensure(next         != null);
      SingleParLine result = new SingleParLine(this.line, next);
      return result;
    }
    public  override  bool       Equals(Object obj) { 
      bool result =  (obj is SingleParLine)&&(this.eq((SingleParLine)obj));
      return result;
    }

    public virtual  bool      eq(SingleParLine obj) {
      if (obj == null) {
        return false;
      }
      // Identity short-circuits before the two field comparisons run.
      if (this == obj) {
        return true;
      }
      bool result = 
      eqLine(this, obj)&&(eqNext(this, obj));
      return result;
    }

    private static  bool      eqLine(SingleParLine o1, SingleParLine o2) {
      // Treats both-null as equal and exactly-one-null as unequal, then defers to ParLine.eq for
      // value comparison.
      bool result = o1.getLine() == null? o2.getLine() == null: o2.getLine() != null && o1.getLine().eq(o2.getLine());
      return result;
    }
    private static  bool      eqNext(SingleParLine o1, SingleParLine o2) {
      bool result = o1.getNext() == null? o2.getNext() == null: o2.getNext() != null && o1.getNext().eq(o2.getNext());
      return result;
    }
    public override  String     ToString() {
      StringBuilder buf = new StringBuilder();
      buf.Append("{");
      buf.Append("line=");
      buf.Append(getLine());
      buf.Append(", ");
      buf.Append("next=");
      buf.Append(getNext());
      buf.Append("}");
      return buf.ToString();
    }
    public override  int        GetHashCode() {
      // A stored 0 means the hash has not been computed yet; the local hash below shadows the
      // field until the final assignment.
      if (hash == 0) {
        int hash = TYPE_HASH;
        hash = hash^(line.GetHashCode() + -605876924);
        // The next field uses the same offset, -605820861, that every next field in these layout
        // types uses.
        hash = hash^(next.GetHashCode() + -605820861);
        // A result of 0 is stored as TYPE_HASH instead, so the cache check above stays meaningful.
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
