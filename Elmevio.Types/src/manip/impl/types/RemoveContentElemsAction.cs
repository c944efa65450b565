/*
 * Records the data of a content-element removal as an immutable value: an element count, two
 * optional RSContentElem values before and after, and a from/to pair of ints. create builds an
 * instance and each set method returns a copy with one field replaced, so nothing but the cached
 * hash changes after construction. Equality compares all five fields in declaration order, with
 * null-aware checks on the two optional elements. The hash mixes the same five fields.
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
  public class RemoveContentElemsAction : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -337540187;

    /// <summary>
    /// Hash cache; 0 means it has not been computed.
    /// </summary>
    private int hash;

    private readonly int elemsCount;

    /// <summary>
    /// May be null, as the OrNull parameters and the null-aware eqBefore and GetHashCode allow.
    /// </summary>
    private readonly RSContentElem before;

    private readonly RSContentElem after;

    /// <summary>
    /// from and to are stored as given; no ordering between them is required.
    /// </summary>
    private readonly int from;

    private readonly int to;

    private RemoveContentElemsAction(int elemsCount, RSContentElem before, RSContentElem after, int from, int to) {
      hash = 0;
      this.elemsCount = elemsCount;
      this.before = before;
      this.after = after;
      this.from = from;
      this.to = to;
    }

    /// <summary>
    /// before and after may be null; the count and the bounds take any int value, including
    /// negatives.
    /// </summary>
    public static elmevio.manip.impl.types.RemoveContentElemsAction create(int elemsCount, RSContentElem beforeOrNull, RSContentElem afterOrNull, int from, int to) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new RemoveContentElemsAction(elemsCount, beforeOrNull, afterOrNull, from, to);
    }

    public virtual int getElemsCount() {
      return elemsCount;
    }

    /// <summary>
    /// Returns null when no element was given.
    /// </summary>
    public virtual RSContentElem tryGetBefore() {
      return before;
    }

    public virtual RSContentElem tryGetAfter() {
      return after;
    }

    public virtual int getFrom() {
      return from;
    }

    public virtual int getTo() {
      return to;
    }

    public virtual elmevio.manip.impl.types.RemoveContentElemsAction setElemsCount(int elemsCount) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RemoveContentElemsAction(elemsCount, before, after, from, to);
    }

    /// <summary>
    /// Returns a copy; passing null clears the element in the copy.
    /// </summary>
    public virtual elmevio.manip.impl.types.RemoveContentElemsAction setBefore(RSContentElem beforeOrNull) {
      return new RemoveContentElemsAction(elemsCount, beforeOrNull, after, from, to);
    }

    public virtual elmevio.manip.impl.types.RemoveContentElemsAction setAfter(RSContentElem afterOrNull) {
      return new RemoveContentElemsAction(elemsCount, before, afterOrNull, from, to);
    }

    public virtual elmevio.manip.impl.types.RemoveContentElemsAction setFrom(int from) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RemoveContentElemsAction(elemsCount, before, after, from, to);
    }

    public virtual elmevio.manip.impl.types.RemoveContentElemsAction setTo(int to) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RemoveContentElemsAction(elemsCount, before, after, from, to);
    }

    public override bool Equals(object obj) {
      return obj is RemoveContentElemsAction && eq((RemoveContentElemsAction) obj);
    }

    public virtual bool eq(RemoveContentElemsAction obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Fields are compared in order and the first mismatch stops the chain, so the int count is
      // tested before the element eq calls.
      return eqElemsCount(this, obj) && eqBefore(this, obj) && eqAfter(this, obj) && eqFrom(this, obj) && eqTo(this, obj);
    }

    private static bool eqElemsCount(elmevio.manip.impl.types.RemoveContentElemsAction o1, elmevio.manip.impl.types.RemoveContentElemsAction o2) {
      return o1.getElemsCount() == o2.getElemsCount();
    }

    private static bool eqBefore(elmevio.manip.impl.types.RemoveContentElemsAction o1, elmevio.manip.impl.types.RemoveContentElemsAction o2) {
      RSContentElem before1 = o1.tryGetBefore();
      RSContentElem before2 = o2.tryGetBefore();
      // Null on both sides counts as equal and null on one side as unequal, so RSContentElem.eq is
      // never called with null.
      if (before1 == null) {
        return before2 == null;
      }
      return before2 != null && before1.eq(before2);
    }

    private static bool eqAfter(elmevio.manip.impl.types.RemoveContentElemsAction o1, elmevio.manip.impl.types.RemoveContentElemsAction o2) {
      RSContentElem after1 = o1.tryGetAfter();
      RSContentElem after2 = o2.tryGetAfter();
      if (after1 == null) {
        return after2 == null;
      }
      return after2 != null && after1.eq(after2);
    }

    private static bool eqFrom(elmevio.manip.impl.types.RemoveContentElemsAction o1, elmevio.manip.impl.types.RemoveContentElemsAction o2) {
      return o1.getFrom() == o2.getFrom();
    }

    private static bool eqTo(elmevio.manip.impl.types.RemoveContentElemsAction o1, elmevio.manip.impl.types.RemoveContentElemsAction o2) {
      return o1.getTo() == o2.getTo();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("elemsCount=");
      buffer.append(getElemsCount());
      buffer.append(", ");
      buffer.append("before=");
      // A null element appends as null, e.g. {elemsCount=2, before=null, after=..., from=0, to=2}.
      buffer.append((object) tryGetBefore());
      buffer.append(", ");
      buffer.append("after=");
      buffer.append((object) tryGetAfter());
      buffer.append(", ");
      buffer.append("from=");
      buffer.append(getFrom());
      buffer.append(", ");
      buffer.append("to=");
      buffer.append(getTo());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= elemsCount + -1157548549;
        // A null element contributes only its fixed offset, so null and an element whose hash is 0
        // add the same term; eq still tells them apart.
        h ^= before != null ? before.GetHashCode() + 1577617615 : 1577617615;
        h ^= after != null ? after.GetHashCode() + -1612557684 : -1612557684;
        h ^= from + -606046982;
        h ^= to + -1345880117;
        // A 0 result is stored as TYPE_HASH to keep the cache test working.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
