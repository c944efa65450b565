/*
 * Immutable pair of carets, a beginning and an end, both of which must be non-null. create and the
 * two setters enforce this with SchemaException.ensure, and each setter returns a new pair with
 * one caret replaced. Equality compares both carets with RSCaret.eq, and the hash is computed once
 * and then cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSDualCaret : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2003977434;

    /// <summary>
    /// Lazy hash cache, zero until the first GetHashCode call.
    /// </summary>
    private int hash;

    private readonly RSCaret beg;

    private readonly RSCaret end;

    private RSDualCaret(RSCaret beg, RSCaret end) {
      hash = 0;
      this.beg = beg;
      this.end = end;
    }

    public static elmevio.manip.intf.types.RSDualCaret create(RSCaret beg, RSCaret end) {
      schema.runtime.err.SchemaException.ensure(beg != null);
      schema.runtime.err.SchemaException.ensure(end != null);
      return new RSDualCaret(beg, end);
    }

    public virtual RSCaret getBeg() {
      return beg;
    }

    public virtual RSCaret getEnd() {
      return end;
    }

    /// <summary>
    /// Keeps the end and swaps in the new beginning; no ordering between beg and end is checked
    /// here.
    /// </summary>
    public virtual elmevio.manip.intf.types.RSDualCaret setBeg(RSCaret beg) {
      schema.runtime.err.SchemaException.ensure(beg != null);
      return new RSDualCaret(beg, end);
    }

    public virtual elmevio.manip.intf.types.RSDualCaret setEnd(RSCaret end) {
      schema.runtime.err.SchemaException.ensure(end != null);
      return new RSDualCaret(beg, end);
    }

    public override bool Equals(object obj) {
      return obj is RSDualCaret && eq((RSDualCaret) obj);
    }

    public virtual bool eq(RSDualCaret obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Both carets must match; a null argument gives false and the same reference gives true.
      return eqBeg(this, obj) && eqEnd(this, obj);
    }

    /// <summary>
    /// Two null carets would count as equal and one null as unequal; otherwise RSCaret.eq decides.
    /// </summary>
    private static bool eqBeg(elmevio.manip.intf.types.RSDualCaret o1, elmevio.manip.intf.types.RSDualCaret o2) {
      RSCaret beg1 = o1.getBeg();
      RSCaret beg2 = o2.getBeg();
      if (beg1 == null) {
        return beg2 == null;
      }
      return beg2 != null && beg1.eq(beg2);
    }

    private static bool eqEnd(elmevio.manip.intf.types.RSDualCaret o1, elmevio.manip.intf.types.RSDualCaret o2) {
      RSCaret end1 = o1.getEnd();
      RSCaret end2 = o2.getEnd();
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

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= beg.GetHashCode() + 1227371828;
        h ^= end.GetHashCode() + 1227374987;
        // A mixed result of 0 is stored as TYPE_HASH, so the cache stays recognisably filled.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
