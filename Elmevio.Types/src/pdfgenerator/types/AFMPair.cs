/*
 * An immutable pair of ints, x and y, with value semantics. create accepts any two ints, and setX
 * and setY return a new pair with one coordinate replaced. eq compares both coordinates, and
 * GetHashCode folds both into a lazily cached hash, where 0 means not yet computed.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.pdfgenerator.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AFMPair : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -364171326;

    /// <summary>
    /// Hash cache; 0 means not computed.
    /// </summary>
    private int hash;

    private readonly int x;

    private readonly int y;

    private AFMPair(int x, int y) {
      hash = 0;
      this.x = x;
      this.y = y;
    }

    /// <summary>
    /// Any int is accepted for both coordinates, so the ensure calls impose no range.
    /// </summary>
    public static elmevio.pdfgenerator.types.AFMPair create(int x, int y) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new AFMPair(x, y);
    }

    public virtual int getX() {
      return x;
    }

    public virtual int getY() {
      return y;
    }

    /// <summary>
    /// Returns a new pair with x changed and y kept; the receiver is unchanged.
    /// </summary>
    public virtual elmevio.pdfgenerator.types.AFMPair setX(int x) {
      schema.runtime.err.SchemaException.ensure(true);
      return new AFMPair(x, y);
    }

    public virtual elmevio.pdfgenerator.types.AFMPair setY(int y) {
      schema.runtime.err.SchemaException.ensure(true);
      return new AFMPair(x, y);
    }

    public override bool Equals(object obj) {
      return obj is AFMPair && eq((AFMPair) obj);
    }

    public virtual bool eq(AFMPair obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Equal when both coordinates match; eqY is skipped if x already differs.
      return eqX(this, obj) && eqY(this, obj);
    }

    private static bool eqX(elmevio.pdfgenerator.types.AFMPair o1, elmevio.pdfgenerator.types.AFMPair o2) {
      return o1.getX() == o2.getX();
    }

    private static bool eqY(elmevio.pdfgenerator.types.AFMPair o1, elmevio.pdfgenerator.types.AFMPair o2) {
      return o1.getY() == o2.getY();
    }

    /// <summary>
    /// Produces text such as {x=3, y=-4}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("x=");
      buffer.append(getX());
      buffer.append(", ");
      buffer.append("y=");
      buffer.append(getY());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// TYPE_HASH is XORed with x plus one offset and y plus a different offset. For x = y = 0 the
    /// result is TYPE_HASH XOR both offsets. A final 0 is replaced by TYPE_HASH so the cache
    /// sentinel is never stored.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= x + -874699480;
        h ^= y + -874699479;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
