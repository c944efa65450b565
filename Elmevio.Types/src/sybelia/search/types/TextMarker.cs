/*
 * Holds an immutable triple of integers: begIx, endIx and elemIx. create and the three setters
 * accept any values. Each setter returns a new instance with one field replaced and the other two
 * copied. eq compares all three fields numerically in order. GetHashCode combines them with
 * per-field offsets once and caches the result in the hash field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.search.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TextMarker : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -638956569;

    /// <summary>
    /// Cached hash code, with zero standing for not yet computed.
    /// </summary>
    private int hash;

    private readonly int begIx;

    private readonly int endIx;

    private readonly int elemIx;

    private TextMarker(int begIx, int endIx, int elemIx) {
      hash = 0;
      this.begIx = begIx;
      this.endIx = endIx;
      this.elemIx = elemIx;
    }

    /// <summary>
    /// No relation between the indices is checked, so begIx may be greater than endIx and any of
    /// them may be negative.
    /// </summary>
    public static elmevio.sybelia.search.types.TextMarker create(int begIx, int endIx, int elemIx) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new TextMarker(begIx, endIx, elemIx);
    }

    public virtual int getBegIx() {
      return begIx;
    }

    public virtual int getEndIx() {
      return endIx;
    }

    public virtual int getElemIx() {
      return elemIx;
    }

    public virtual elmevio.sybelia.search.types.TextMarker setBegIx(int begIx) {
      schema.runtime.err.SchemaException.ensure(true);
      return new TextMarker(begIx, endIx, elemIx);
    }

    /// <summary>
    /// Returns a copy with a new endIx. begIx and elemIx keep their values.
    /// </summary>
    public virtual elmevio.sybelia.search.types.TextMarker setEndIx(int endIx) {
      schema.runtime.err.SchemaException.ensure(true);
      return new TextMarker(begIx, endIx, elemIx);
    }

    /// <summary>
    /// Returns a copy with a new elemIx. Both range bounds are kept.
    /// </summary>
    public virtual elmevio.sybelia.search.types.TextMarker setElemIx(int elemIx) {
      schema.runtime.err.SchemaException.ensure(true);
      return new TextMarker(begIx, endIx, elemIx);
    }

    public override bool Equals(object obj) {
      return obj is TextMarker && eq((TextMarker) obj);
    }

    /// <summary>
    /// A null argument gives false, and the same reference gives true. Otherwise the fields are
    /// compared as begIx, then endIx, then elemIx, stopping at the first difference.
    /// </summary>
    public virtual bool eq(TextMarker obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqBegIx(this, obj) && eqEndIx(this, obj) && eqElemIx(this, obj);
    }

    private static bool eqBegIx(elmevio.sybelia.search.types.TextMarker o1, elmevio.sybelia.search.types.TextMarker o2) {
      return o1.getBegIx() == o2.getBegIx();
    }

    private static bool eqEndIx(elmevio.sybelia.search.types.TextMarker o1, elmevio.sybelia.search.types.TextMarker o2) {
      return o1.getEndIx() == o2.getEndIx();
    }

    private static bool eqElemIx(elmevio.sybelia.search.types.TextMarker o1, elmevio.sybelia.search.types.TextMarker o2) {
      return o1.getElemIx() == o2.getElemIx();
    }

    /// <summary>
    /// Produces text such as {begIx=4, endIx=9, elemIx=1}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("begIx=");
      buffer.append(getBegIx());
      buffer.append(", ");
      buffer.append("endIx=");
      buffer.append(getEndIx());
      buffer.append(", ");
      buffer.append("elemIx=");
      buffer.append(getElemIx());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field gets its own offset before the XOR, so equal markers always give equal
        // hashes. The additions wrap on overflow.
        h ^= begIx + -1611677309;
        h ^= endIx + -1608641510;
        h ^= elemIx + 1669936750;
        // If the three-way mix is zero, TYPE_HASH is kept instead so that zero still marks an
        // empty cache.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
