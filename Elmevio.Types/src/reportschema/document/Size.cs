/*
 * Immutable width and height pair of Length values, with non-null checks in create and the
 * setters, value equality through Length.eq, a cached hash and a {width=..., height=...} text
 * form. Unlike the schema struct types here, it has no traverser or builder, so it is made only
 * through create and the setters.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Size : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2577441;

    private int hash;

    private readonly elmevio.reportschema.@base.Length width;

    private readonly elmevio.reportschema.@base.Length height;

    /// <summary>
    /// Does no checks; create, setWidth and setHeight check for null first, so both fields are
    /// always set.
    /// </summary>
    private Size(elmevio.reportschema.@base.Length width, elmevio.reportschema.@base.Length height) {
      hash = 0;
      this.width = width;
      this.height = height;
    }

    public static elmevio.reportschema.document.Size create(elmevio.reportschema.@base.Length width, elmevio.reportschema.@base.Length height) {
      schema.runtime.err.SchemaException.ensure(width != null);
      schema.runtime.err.SchemaException.ensure(height != null);
      return new Size(width, height);
    }

    public virtual elmevio.reportschema.@base.Length getWidth() {
      return width;
    }

    public virtual elmevio.reportschema.@base.Length getHeight() {
      return height;
    }

    /// <summary>
    /// Returns a new Size with the width replaced. The height Length is reused, and this instance
    /// is left unchanged.
    /// </summary>
    public virtual elmevio.reportschema.document.Size setWidth(elmevio.reportschema.@base.Length width) {
      schema.runtime.err.SchemaException.ensure(width != null);
      return new Size(width, height);
    }

    public virtual elmevio.reportschema.document.Size setHeight(elmevio.reportschema.@base.Length height) {
      schema.runtime.err.SchemaException.ensure(height != null);
      return new Size(width, height);
    }

    public override bool Equals(object obj) {
      return obj is Size && eq((Size) obj);
    }

    public virtual bool eq(Size obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Both lengths must match by Length.eq. Width is compared first, and a mismatch there skips
      // the height comparison.
      return eqWidth(this, obj) && eqHeight(this, obj);
    }

    private static bool eqWidth(elmevio.reportschema.document.Size o1, elmevio.reportschema.document.Size o2) {
      elmevio.reportschema.@base.Length width1 = o1.getWidth();
      elmevio.reportschema.@base.Length width2 = o2.getWidth();
      if (width1 == null) {
        return width2 == null;
      }
      return width2 != null && width1.eq(width2);
    }

    private static bool eqHeight(elmevio.reportschema.document.Size o1, elmevio.reportschema.document.Size o2) {
      elmevio.reportschema.@base.Length height1 = o1.getHeight();
      elmevio.reportschema.@base.Length height2 = o2.getHeight();
      if (height1 == null) {
        return height2 == null;
      }
      return height2 != null && height1.eq(height2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("width=");
      buffer.append((object) getWidth());
      buffer.append(", ");
      buffer.append("height=");
      buffer.append((object) getHeight());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each Length hash is offset by its own constant before the XOR, because + binds tighter
        // than ^, and the sums wrap on overflow; a width hash of 0 XORs in -1592165770 unchanged.
        h ^= width.GetHashCode() + -1592165770;
        h ^= height.GetHashCode() + 1749473911;
        // 0 is the uncomputed marker, so a zero result is stored as TYPE_HASH instead. Caching
        // holds because both fields are readonly.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
