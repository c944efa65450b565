/*
 * Pairs a Path with a FillColor in an immutable value. create, setPath and setFill check their
 * reference arguments with ensure, and each setter returns a fresh instance with one field
 * swapped. Equality and hashing are built from the two components, and the hash is computed on
 * first use and then reused.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DrawBgPath : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1405365390;

    /// <summary>
    /// Holds the hash once computed; the value 0 marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.renderschema.Path path;

    private readonly elmevio.renderschema.FillColor fill;

    private DrawBgPath(elmevio.renderschema.Path path, elmevio.renderschema.FillColor fill) {
      hash = 0;
      this.path = path;
      this.fill = fill;
    }

    public static elmevio.renderschema.DrawBgPath create(elmevio.renderschema.Path path, elmevio.renderschema.FillColor fill) {
      schema.runtime.err.SchemaException.ensure(path != null);
      schema.runtime.err.SchemaException.ensure(fill != null);
      return new DrawBgPath(path, fill);
    }

    public virtual elmevio.renderschema.Path getPath() {
      return path;
    }

    public virtual elmevio.renderschema.FillColor getFill() {
      return fill;
    }

    /// <summary>
    /// The receiver is left as it is, so callers must keep the returned DrawBgPath.
    /// </summary>
    public virtual elmevio.renderschema.DrawBgPath setPath(elmevio.renderschema.Path path) {
      schema.runtime.err.SchemaException.ensure(path != null);
      return new DrawBgPath(path, fill);
    }

    public virtual elmevio.renderschema.DrawBgPath setFill(elmevio.renderschema.FillColor fill) {
      schema.runtime.err.SchemaException.ensure(fill != null);
      return new DrawBgPath(path, fill);
    }

    public override bool Equals(object obj) {
      return obj is DrawBgPath && eq((DrawBgPath) obj);
    }

    public virtual bool eq(DrawBgPath obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqPath(this, obj) && eqFill(this, obj);
    }

    /// <summary>
    /// Nulls are handled symmetrically: null equals only null. Two non-null paths are compared with
    /// Path.eq rather than by reference.
    /// </summary>
    private static bool eqPath(elmevio.renderschema.DrawBgPath o1, elmevio.renderschema.DrawBgPath o2) {
      elmevio.renderschema.Path path1 = o1.getPath();
      elmevio.renderschema.Path path2 = o2.getPath();
      if (path1 == null) {
        return path2 == null;
      }
      return path2 != null && path1.eq(path2);
    }

    private static bool eqFill(elmevio.renderschema.DrawBgPath o1, elmevio.renderschema.DrawBgPath o2) {
      elmevio.renderschema.FillColor fill1 = o1.getFill();
      elmevio.renderschema.FillColor fill2 = o2.getFill();
      if (fill1 == null) {
        return fill2 == null;
      }
      return fill2 != null && fill1.eq(fill2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("path=");
      buffer.append((object) getPath());
      buffer.append(", ");
      buffer.append("fill=");
      buffer.append((object) getFill());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Each field's hash is offset by a fixed constant and XORed into TYPE_HASH. A zero result is
      // swapped for TYPE_HASH so that 0 still means not computed. Without this, an object that
      // hashed to 0 would be rehashed on every call.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= path.GetHashCode() + -605765259;
        h ^= fill.GetHashCode() + -606055725;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
