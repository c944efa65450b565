/*
 * Holds an immutable page dimension made of a width Length, a height Length and an RSPageOrient,
 * none of which may be null. create and the three set* methods check their argument and build a
 * new object, leaving the receiver unchanged. Equality compares the three fields through each
 * field's eq, and the hash is computed lazily from the field hashes and cached. Unlike the choice
 * types alongside it, it has no schema traverser or builder.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PageDim : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Starting value for the hash, and the value stored instead when the combined hash is zero.
    /// </summary>
    private const int TYPE_HASH = 861078361;

    /// <summary>
    /// Cached hash; 0 means not computed yet. A copy made by a set* method starts again at 0.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.@base.Length width;

    private readonly elmevio.reportschema.@base.Length height;

    private readonly elmevio.reportschema.document.RSPageOrient orient;

    /// <summary>
    /// Performs no checks itself. create and the setters validate their argument first and pass on
    /// existing fields, so every field is non-null.
    /// </summary>
    private PageDim(elmevio.reportschema.@base.Length width, elmevio.reportschema.@base.Length height, elmevio.reportschema.document.RSPageOrient orient) {
      hash = 0;
      this.width = width;
      this.height = height;
      this.orient = orient;
    }

    public static elmevio.reportschema.document.PageDim create(elmevio.reportschema.@base.Length width, elmevio.reportschema.@base.Length height, elmevio.reportschema.document.RSPageOrient orient) {
      schema.runtime.err.SchemaException.ensure(width != null);
      schema.runtime.err.SchemaException.ensure(height != null);
      schema.runtime.err.SchemaException.ensure(orient != null);
      return new PageDim(width, height, orient);
    }

    public virtual elmevio.reportschema.@base.Length getWidth() {
      return width;
    }

    public virtual elmevio.reportschema.@base.Length getHeight() {
      return height;
    }

    public virtual elmevio.reportschema.document.RSPageOrient getOrient() {
      return orient;
    }

    /// <summary>
    /// Returns a new PageDim with the given width and the current height and orientation; the
    /// receiver is unchanged.
    /// </summary>
    public virtual elmevio.reportschema.document.PageDim setWidth(elmevio.reportschema.@base.Length width) {
      schema.runtime.err.SchemaException.ensure(width != null);
      return new PageDim(width, height, orient);
    }

    public virtual elmevio.reportschema.document.PageDim setHeight(elmevio.reportschema.@base.Length height) {
      schema.runtime.err.SchemaException.ensure(height != null);
      return new PageDim(width, height, orient);
    }

    public virtual elmevio.reportschema.document.PageDim setOrient(elmevio.reportschema.document.RSPageOrient orient) {
      schema.runtime.err.SchemaException.ensure(orient != null);
      return new PageDim(width, height, orient);
    }

    public override bool Equals(object obj) {
      return obj is PageDim && eq((PageDim) obj);
    }

    /// <summary>
    /// Identity short-circuits; otherwise all three fields must be eq.
    /// </summary>
    public virtual bool eq(PageDim obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqWidth(this, obj) && eqHeight(this, obj) && eqOrient(this, obj);
    }

    private static bool eqWidth(elmevio.reportschema.document.PageDim o1, elmevio.reportschema.document.PageDim o2) {
      elmevio.reportschema.@base.Length width1 = o1.getWidth();
      elmevio.reportschema.@base.Length width2 = o2.getWidth();
      if (width1 == null) {
        return width2 == null;
      }
      return width2 != null && width1.eq(width2);
    }

    private static bool eqHeight(elmevio.reportschema.document.PageDim o1, elmevio.reportschema.document.PageDim o2) {
      elmevio.reportschema.@base.Length height1 = o1.getHeight();
      elmevio.reportschema.@base.Length height2 = o2.getHeight();
      if (height1 == null) {
        return height2 == null;
      }
      return height2 != null && height1.eq(height2);
    }

    private static bool eqOrient(elmevio.reportschema.document.PageDim o1, elmevio.reportschema.document.PageDim o2) {
      elmevio.reportschema.document.RSPageOrient orient1 = o1.getOrient();
      elmevio.reportschema.document.RSPageOrient orient2 = o2.getOrient();
      if (orient1 == null) {
        return orient2 == null;
      }
      return orient2 != null && orient1.eq(orient2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("width=");
      buffer.append((object) getWidth());
      buffer.append(", ");
      buffer.append("height=");
      buffer.append((object) getHeight());
      buffer.append(", ");
      buffer.append("orient=");
      buffer.append((object) getOrient());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field hash gets its own constant added before the XOR, so equal width and height hashes
    /// do not cancel out. With the same hash x for both, x plus one constant and x plus the other
    /// still differ. A zero result is replaced by TYPE_HASH so the cache check keeps working.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= width.GetHashCode() + -1592165770;
        h ^= height.GetHashCode() + 1749473911;
        h ^= orient.GetHashCode() + 1961882005;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
