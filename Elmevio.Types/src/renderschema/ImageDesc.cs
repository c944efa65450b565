/*
 * Describes an image as an integer width and height plus the DrawCmds used to draw it, in one
 * immutable value. Only drawCmds is checked for null, and each setter returns a new instance with
 * the other fields reused. Equality compares width, height and drawCmds in that order. The hash
 * code mixes all three, is computed on first request, and is kept in the hash field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ImageDesc : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// This seeds the hash mix. It is stored in place of a zero result.
    /// </summary>
    private const int TYPE_HASH = 1125324396;

    /// <summary>
    /// Caches the hash code. Zero marks it as not computed.
    /// </summary>
    private int hash;

    private readonly int width;

    private readonly int height;

    private readonly elmevio.renderschema.DrawCmds drawCmds;

    private ImageDesc(int width, int height, elmevio.renderschema.DrawCmds drawCmds) {
      hash = 0;
      this.width = width;
      this.height = height;
      this.drawCmds = drawCmds;
    }

    /// <summary>
    /// The two ensure(true) calls always pass, so zero and negative sizes are accepted. Only a null
    /// drawCmds fails.
    /// </summary>
    public static elmevio.renderschema.ImageDesc create(int width, int height, elmevio.renderschema.DrawCmds drawCmds) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(drawCmds != null);
      return new ImageDesc(width, height, drawCmds);
    }

    public virtual int getWidth() {
      return width;
    }

    public virtual int getHeight() {
      return height;
    }

    public virtual elmevio.renderschema.DrawCmds getDrawCmds() {
      return drawCmds;
    }

    /// <summary>
    /// Any int passes here, including 0 or a negative value. The returned copy keeps the same
    /// height and drawCmds.
    /// </summary>
    public virtual elmevio.renderschema.ImageDesc setWidth(int width) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ImageDesc(width, height, drawCmds);
    }

    public virtual elmevio.renderschema.ImageDesc setHeight(int height) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ImageDesc(width, height, drawCmds);
    }

    public virtual elmevio.renderschema.ImageDesc setDrawCmds(elmevio.renderschema.DrawCmds drawCmds) {
      schema.runtime.err.SchemaException.ensure(drawCmds != null);
      return new ImageDesc(width, height, drawCmds);
    }

    public override bool Equals(object obj) {
      return obj is ImageDesc && eq((ImageDesc) obj);
    }

    public virtual bool eq(ImageDesc obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The integer sizes are compared first, so differing sizes skip the DrawCmds comparison.
      return eqWidth(this, obj) && eqHeight(this, obj) && eqDrawCmds(this, obj);
    }

    private static bool eqWidth(elmevio.renderschema.ImageDesc o1, elmevio.renderschema.ImageDesc o2) {
      return o1.getWidth() == o2.getWidth();
    }

    private static bool eqHeight(elmevio.renderschema.ImageDesc o1, elmevio.renderschema.ImageDesc o2) {
      return o1.getHeight() == o2.getHeight();
    }

    private static bool eqDrawCmds(elmevio.renderschema.ImageDesc o1, elmevio.renderschema.ImageDesc o2) {
      elmevio.renderschema.DrawCmds drawCmds1 = o1.getDrawCmds();
      elmevio.renderschema.DrawCmds drawCmds2 = o2.getDrawCmds();
      if (drawCmds1 == null) {
        return drawCmds2 == null;
      }
      return drawCmds2 != null && drawCmds1.eq(drawCmds2);
    }

    /// <summary>
    /// Gives text of the form {width=..., height=..., drawCmds=...}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("width=");
      buffer.append(getWidth());
      buffer.append(", ");
      buffer.append("height=");
      buffer.append(getHeight());
      buffer.append(", ");
      buffer.append("drawCmds=");
      buffer.append((object) getDrawCmds());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Uses only readonly fields, so the cached value always matches a fresh computation.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The sum wraps in the default unchecked context. For example, width int.MaxValue plus a
        // positive offset becomes negative rather than throwing.
        h ^= width + -1592165770;
        h ^= height + 1749473911;
        h ^= drawCmds.GetHashCode() + 1968192301;
        // If the three XORs cancel to 0, TYPE_HASH is stored instead, so the zero sentinel does
        // not force a recomputation on each call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
