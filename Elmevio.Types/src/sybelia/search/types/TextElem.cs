/*
 * Holds an immutable pair of integers, parPos and charPos. create accepts any int values. Each
 * setter returns a new instance with one field replaced. eq compares both fields numerically.
 * GetHashCode mixes them with a separate offset per field once and caches the result in hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.search.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TextElem : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -939439492;

    /// <summary>
    /// Zero means not yet computed, so a computed zero is never stored here.
    /// </summary>
    private int hash;

    private readonly int parPos;

    private readonly int charPos;

    private TextElem(int parPos, int charPos) {
      hash = 0;
      this.parPos = parPos;
      this.charPos = charPos;
    }

    /// <summary>
    /// No range check is applied, so negative positions are stored as given.
    /// </summary>
    public static elmevio.sybelia.search.types.TextElem create(int parPos, int charPos) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new TextElem(parPos, charPos);
    }

    public virtual int getParPos() {
      return parPos;
    }

    public virtual int getCharPos() {
      return charPos;
    }

    /// <summary>
    /// Returns a copy with a new parPos. charPos is carried over.
    /// </summary>
    public virtual elmevio.sybelia.search.types.TextElem setParPos(int parPos) {
      schema.runtime.err.SchemaException.ensure(true);
      return new TextElem(parPos, charPos);
    }

    public virtual elmevio.sybelia.search.types.TextElem setCharPos(int charPos) {
      schema.runtime.err.SchemaException.ensure(true);
      return new TextElem(parPos, charPos);
    }

    public override bool Equals(object obj) {
      return obj is TextElem && eq((TextElem) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true. Otherwise parPos is compared first, then
    /// charPos.
    /// </summary>
    public virtual bool eq(TextElem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqParPos(this, obj) && eqCharPos(this, obj);
    }

    private static bool eqParPos(elmevio.sybelia.search.types.TextElem o1, elmevio.sybelia.search.types.TextElem o2) {
      return o1.getParPos() == o2.getParPos();
    }

    private static bool eqCharPos(elmevio.sybelia.search.types.TextElem o1, elmevio.sybelia.search.types.TextElem o2) {
      return o1.getCharPos() == o2.getCharPos();
    }

    /// <summary>
    /// Produces text such as {parPos=2, charPos=15}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("parPos=");
      buffer.append(getParPos());
      buffer.append(", ");
      buffer.append("charPos=");
      buffer.append(getCharPos());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The additions wrap on overflow in C#'s default unchecked context, so large positions
        // still yield a value.
        h ^= parPos + 1975059267;
        h ^= charPos + -1664630834;
        // A zero mix is replaced by TYPE_HASH to keep the cache sentinel meaningful.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
