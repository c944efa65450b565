/*
 * Holds an immutable pair of report carets that mark a beginning and an end. Instances are made
 * through create and changed only by setters that return new instances. Every path that builds one
 * checks the new caret for null with SchemaException.ensure and takes the other caret from an
 * existing instance. Equality compares both carets with their own eq. The hash mixes both caret
 * hashes, is computed on first request and is then cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CaretPos : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 58254321;

    /// <summary>
    /// Cached hash. The value 0 means it is not yet computed, which is why GetHashCode never stores
    /// 0.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.selAndPtrs.RSCaret beg;

    private readonly elmevio.reportschema.selAndPtrs.RSCaret end;

    private CaretPos(elmevio.reportschema.selAndPtrs.RSCaret beg, elmevio.reportschema.selAndPtrs.RSCaret end) {
      hash = 0;
      this.beg = beg;
      this.end = end;
    }

    /// <summary>
    /// Both carets are checked for null. No ordering between beg and end is enforced, so a
    /// beginning after the end is accepted.
    /// </summary>
    public static elmevio.sybelia.intf.types.CaretPos create(elmevio.reportschema.selAndPtrs.RSCaret beg, elmevio.reportschema.selAndPtrs.RSCaret end) {
      schema.runtime.err.SchemaException.ensure(beg != null);
      schema.runtime.err.SchemaException.ensure(end != null);
      return new CaretPos(beg, end);
    }

    public virtual elmevio.reportschema.selAndPtrs.RSCaret getBeg() {
      return beg;
    }

    public virtual elmevio.reportschema.selAndPtrs.RSCaret getEnd() {
      return end;
    }

    /// <summary>
    /// Returns a copy with the new beginning and the current end, and leaves the receiver
    /// untouched.
    /// </summary>
    public virtual elmevio.sybelia.intf.types.CaretPos setBeg(elmevio.reportschema.selAndPtrs.RSCaret beg) {
      schema.runtime.err.SchemaException.ensure(beg != null);
      return new CaretPos(beg, end);
    }

    public virtual elmevio.sybelia.intf.types.CaretPos setEnd(elmevio.reportschema.selAndPtrs.RSCaret end) {
      schema.runtime.err.SchemaException.ensure(end != null);
      return new CaretPos(beg, end);
    }

    public override bool Equals(object obj) {
      return obj is CaretPos && eq((CaretPos) obj);
    }

    public virtual bool eq(CaretPos obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Carets are compared with RSCaret.eq, and the end is only compared when the beginnings
      // match. The null branches in eqBeg and eqEnd handle a null on either side.
      return eqBeg(this, obj) && eqEnd(this, obj);
    }

    private static bool eqBeg(elmevio.sybelia.intf.types.CaretPos o1, elmevio.sybelia.intf.types.CaretPos o2) {
      elmevio.reportschema.selAndPtrs.RSCaret beg1 = o1.getBeg();
      elmevio.reportschema.selAndPtrs.RSCaret beg2 = o2.getBeg();
      if (beg1 == null) {
        return beg2 == null;
      }
      return beg2 != null && beg1.eq(beg2);
    }

    private static bool eqEnd(elmevio.sybelia.intf.types.CaretPos o1, elmevio.sybelia.intf.types.CaretPos o2) {
      elmevio.reportschema.selAndPtrs.RSCaret end1 = o1.getEnd();
      elmevio.reportschema.selAndPtrs.RSCaret end2 = o2.getEnd();
      if (end1 == null) {
        return end2 == null;
      }
      return end2 != null && end1.eq(end2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("beg=");
      buffer.append((object) getBeg());
      buffer.append(", ");
      buffer.append("end=");
      buffer.append((object) getEnd());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each caret hash, each offset by its own constant. If the
    /// result comes out as 0, TYPE_HASH is stored instead, so the next call sees a filled cache
    /// rather than recomputing.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= beg.GetHashCode() + 1227371828;
        h ^= end.GetHashCode() + 1227374987;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
