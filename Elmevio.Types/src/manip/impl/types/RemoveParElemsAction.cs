/*
 * Holds the data of a removal action as an immutable value: a required RSParElems, ints pos, from
 * and to, and two optional RSContentElem values before and after. create and setElems refuse a
 * null RSParElems, and the other set methods copy every field but one. Equality and the cached
 * hash cover all six fields. It has the same shape as RemoveContentElemsAction but holds an
 * RSParElems and a pos where that class holds an int count.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.manip.impl.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RemoveParElemsAction : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -214833027;

    /// <summary>
    /// Cached hash, 0 meaning not computed yet.
    /// </summary>
    private int hash;

    /// <summary>
    /// Non-null for every instance, since create and setElems check it and the other set methods
    /// pass the current value on.
    /// </summary>
    private readonly RSParElems elems;

    private readonly int pos;

    private readonly int from;

    private readonly int to;

    /// <summary>
    /// Optional; null is allowed through create, setBefore and the null-aware comparisons.
    /// </summary>
    private readonly RSContentElem before;

    private readonly RSContentElem after;

    private RemoveParElemsAction(RSParElems elems, int pos, int from, int to, RSContentElem before, RSContentElem after) {
      hash = 0;
      this.elems = elems;
      this.pos = pos;
      this.from = from;
      this.to = to;
      this.before = before;
      this.after = after;
    }

    /// <summary>
    /// Only elems is validated; pos, from and to may be any int and both content elements may be
    /// null.
    /// </summary>
    public static elmevio.manip.impl.types.RemoveParElemsAction create(RSParElems elems, int pos, int from, int to, RSContentElem beforeOrNull, RSContentElem afterOrNull) {
      schema.runtime.err.SchemaException.ensure(elems != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new RemoveParElemsAction(elems, pos, from, to, beforeOrNull, afterOrNull);
    }

    public virtual RSParElems getElems() {
      return elems;
    }

    public virtual int getPos() {
      return pos;
    }

    public virtual int getFrom() {
      return from;
    }

    public virtual int getTo() {
      return to;
    }

    public virtual RSContentElem tryGetBefore() {
      return before;
    }

    public virtual RSContentElem tryGetAfter() {
      return after;
    }

    /// <summary>
    /// Copy with new elems; null is refused as in create.
    /// </summary>
    public virtual elmevio.manip.impl.types.RemoveParElemsAction setElems(RSParElems elems) {
      schema.runtime.err.SchemaException.ensure(elems != null);
      return new RemoveParElemsAction(elems, pos, from, to, before, after);
    }

    public virtual elmevio.manip.impl.types.RemoveParElemsAction setPos(int pos) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RemoveParElemsAction(elems, pos, from, to, before, after);
    }

    public virtual elmevio.manip.impl.types.RemoveParElemsAction setFrom(int from) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RemoveParElemsAction(elems, pos, from, to, before, after);
    }

    public virtual elmevio.manip.impl.types.RemoveParElemsAction setTo(int to) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RemoveParElemsAction(elems, pos, from, to, before, after);
    }

    /// <summary>
    /// Copy with before replaced; null is accepted.
    /// </summary>
    public virtual elmevio.manip.impl.types.RemoveParElemsAction setBefore(RSContentElem beforeOrNull) {
      return new RemoveParElemsAction(elems, pos, from, to, beforeOrNull, after);
    }

    public virtual elmevio.manip.impl.types.RemoveParElemsAction setAfter(RSContentElem afterOrNull) {
      return new RemoveParElemsAction(elems, pos, from, to, before, afterOrNull);
    }

    public override bool Equals(object obj) {
      return obj is RemoveParElemsAction && eq((RemoveParElemsAction) obj);
    }

    public virtual bool eq(RemoveParElemsAction obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Checks run left to right and stop at the first mismatch, starting with RSParElems.eq.
      return eqElems(this, obj) && eqPos(this, obj) && eqFrom(this, obj) && eqTo(this, obj) && eqBefore(this, obj) && eqAfter(this, obj);
    }

    private static bool eqElems(elmevio.manip.impl.types.RemoveParElemsAction o1, elmevio.manip.impl.types.RemoveParElemsAction o2) {
      RSParElems elems1 = o1.getElems();
      RSParElems elems2 = o2.getElems();
      // Handles null on either side in the same way as the element checks, though elems is
      // non-null once built through create.
      if (elems1 == null) {
        return elems2 == null;
      }
      return elems2 != null && elems1.eq(elems2);
    }

    private static bool eqPos(elmevio.manip.impl.types.RemoveParElemsAction o1, elmevio.manip.impl.types.RemoveParElemsAction o2) {
      return o1.getPos() == o2.getPos();
    }

    private static bool eqFrom(elmevio.manip.impl.types.RemoveParElemsAction o1, elmevio.manip.impl.types.RemoveParElemsAction o2) {
      return o1.getFrom() == o2.getFrom();
    }

    private static bool eqTo(elmevio.manip.impl.types.RemoveParElemsAction o1, elmevio.manip.impl.types.RemoveParElemsAction o2) {
      return o1.getTo() == o2.getTo();
    }

    private static bool eqBefore(elmevio.manip.impl.types.RemoveParElemsAction o1, elmevio.manip.impl.types.RemoveParElemsAction o2) {
      RSContentElem before1 = o1.tryGetBefore();
      RSContentElem before2 = o2.tryGetBefore();
      // Both null is a match and exactly one null a mismatch; otherwise RSContentElem.eq decides.
      if (before1 == null) {
        return before2 == null;
      }
      return before2 != null && before1.eq(before2);
    }

    private static bool eqAfter(elmevio.manip.impl.types.RemoveParElemsAction o1, elmevio.manip.impl.types.RemoveParElemsAction o2) {
      RSContentElem after1 = o1.tryGetAfter();
      RSContentElem after2 = o2.tryGetAfter();
      if (after1 == null) {
        return after2 == null;
      }
      return after2 != null && after1.eq(after2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("elems=");
      // Example output: {elems=..., pos=1, from=0, to=3, before=null, after=null}, with absent
      // elements printed as null.
      buffer.append((object) getElems());
      buffer.append(", ");
      buffer.append("pos=");
      buffer.append(getPos());
      buffer.append(", ");
      buffer.append("from=");
      buffer.append(getFrom());
      buffer.append(", ");
      buffer.append("to=");
      buffer.append(getTo());
      buffer.append(", ");
      buffer.append("before=");
      buffer.append((object) tryGetBefore());
      buffer.append(", ");
      buffer.append("after=");
      buffer.append((object) tryGetAfter());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // elems is hashed without a null test because every construction path keeps it non-null;
        // pos, from and to add fixed offsets before the XOR.
        h ^= elems.GetHashCode() + -1608699020;
        h ^= pos + 1227385604;
        h ^= from + -606046982;
        h ^= to + -1345880117;
        // A null element adds just its offset, the same term as an element whose hash is 0.
        h ^= before != null ? before.GetHashCode() + 1577617615 : 1577617615;
        h ^= after != null ? after.GetHashCode() + -1612557684 : -1612557684;
        // 0 is replaced by TYPE_HASH so the cache check keeps meaning not computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
