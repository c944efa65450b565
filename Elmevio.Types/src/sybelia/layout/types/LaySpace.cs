/*
 * Holds an immutable layout space: width w and height h as longs, plus the flag isEmptyPage.
 * create and each of the three set methods build a fresh instance. Each setter copies the two
 * fields it does not replace. eq compares all three fields by value, and ToString lists them in
 * declaration order.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.layout.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class LaySpace : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1252644382;

    private int hash;

    /// <summary>
    /// Width. create applies no range check, so any long is stored, including zero and negatives.
    /// </summary>
    private readonly long w;

    /// <summary>
    /// Height, held under the same rule as w: there is no range check.
    /// </summary>
    private readonly long h;

    private readonly bool isEmptyPage;

    /// <summary>
    /// The constructor is private, so instances come only from create or the setters.
    /// </summary>
    private LaySpace(long w, long h, bool isEmptyPage) {
      hash = 0;
      this.w = w;
      this.h = h;
      this.isEmptyPage = isEmptyPage;
    }

    public static elmevio.sybelia.layout.types.LaySpace create(long w, long h, bool isEmptyPage) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new LaySpace(w, h, isEmptyPage);
    }

    public virtual long getW() {
      return w;
    }

    public virtual long getH() {
      return h;
    }

    public virtual bool getIsEmptyPage() {
      return isEmptyPage;
    }

    /// <summary>
    /// Returns a copy with only the width changed. Height and flag keep their values.
    /// </summary>
    public virtual elmevio.sybelia.layout.types.LaySpace setW(long w) {
      schema.runtime.err.SchemaException.ensure(true);
      return new LaySpace(w, h, isEmptyPage);
    }

    public virtual elmevio.sybelia.layout.types.LaySpace setH(long h) {
      schema.runtime.err.SchemaException.ensure(true);
      return new LaySpace(w, h, isEmptyPage);
    }

    /// <summary>
    /// Returns a copy in which only the flag differs. w and h are kept.
    /// </summary>
    public virtual elmevio.sybelia.layout.types.LaySpace setIsEmptyPage(bool isEmptyPage) {
      schema.runtime.err.SchemaException.ensure(true);
      return new LaySpace(w, h, isEmptyPage);
    }

    public override bool Equals(object obj) {
      return obj is LaySpace && eq((LaySpace) obj);
    }

    /// <summary>
    /// A null argument gives false, and the same reference gives true before any field is read.
    /// </summary>
    public virtual bool eq(LaySpace obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Short-circuits in the order width, height, flag, so the first field that differs ends the
      // comparison.
      return eqW(this, obj) && eqH(this, obj) && eqIsEmptyPage(this, obj);
    }

    private static bool eqW(elmevio.sybelia.layout.types.LaySpace o1, elmevio.sybelia.layout.types.LaySpace o2) {
      return o1.getW() == o2.getW();
    }

    private static bool eqH(elmevio.sybelia.layout.types.LaySpace o1, elmevio.sybelia.layout.types.LaySpace o2) {
      return o1.getH() == o2.getH();
    }

    private static bool eqIsEmptyPage(elmevio.sybelia.layout.types.LaySpace o1, elmevio.sybelia.layout.types.LaySpace o2) {
      return o1.getIsEmptyPage() == o2.getIsEmptyPage();
    }

    /// <summary>
    /// Produces text such as {w=100, h=50, isEmptyPage=false}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("w=");
      buffer.append(getW());
      buffer.append(", ");
      buffer.append("h=");
      buffer.append(getH());
      buffer.append(", ");
      buffer.append("isEmptyPage=");
      buffer.append(getIsEmptyPage());
      buffer.append("}");
      return buffer.ToString();
    }
  }
}
