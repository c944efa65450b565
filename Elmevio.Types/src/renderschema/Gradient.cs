/*
 * Immutable two-color gradient over a Rect. create and the three setters each reject a null field,
 * and each setter returns a new Gradient while leaving the receiver unchanged. Equality compares
 * the two color strings by content and the rect through Rect.eq. GetHashCode combines the three
 * field hashes once and caches the result in hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Gradient : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 154295120;

    private int hash;

    private readonly string color1;

    private readonly string color2;

    private readonly elmevio.renderschema.Rect rect;

    /// <summary>
    /// Does no checks, so it is reached only from create and the setters after their ensure calls.
    /// </summary>
    private Gradient(string color1, string color2, elmevio.renderschema.Rect rect) {
      hash = 0;
      this.color1 = color1;
      this.color2 = color2;
      this.rect = rect;
    }

    public static elmevio.renderschema.Gradient create(string color1, string color2, elmevio.renderschema.Rect rect) {
      schema.runtime.err.SchemaException.ensure(color1 != null);
      schema.runtime.err.SchemaException.ensure(color2 != null);
      schema.runtime.err.SchemaException.ensure(rect != null);
      return new Gradient(color1, color2, rect);
    }

    public virtual string getColor1() {
      return color1;
    }

    public virtual string getColor2() {
      return color2;
    }

    public virtual elmevio.renderschema.Rect getRect() {
      return rect;
    }

    public virtual elmevio.renderschema.Gradient setColor1(string color1) {
      schema.runtime.err.SchemaException.ensure(color1 != null);
      return new Gradient(color1, color2, rect);
    }

    public virtual elmevio.renderschema.Gradient setColor2(string color2) {
      schema.runtime.err.SchemaException.ensure(color2 != null);
      return new Gradient(color1, color2, rect);
    }

    public virtual elmevio.renderschema.Gradient setRect(elmevio.renderschema.Rect rect) {
      schema.runtime.err.SchemaException.ensure(rect != null);
      return new Gradient(color1, color2, rect);
    }

    public override bool Equals(object obj) {
      return obj is Gradient && eq((Gradient) obj);
    }

    public virtual bool eq(Gradient obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares color1, then color2, then rect, and stops at the first difference; the identity
      // check returns before any field is read.
      return eqColor1(this, obj) && eqColor2(this, obj) && eqRect(this, obj);
    }

    private static bool eqColor1(elmevio.renderschema.Gradient o1, elmevio.renderschema.Gradient o2) {
      string color11 = o1.getColor1();
      string color12 = o2.getColor1();
      if (color11 == null) {
        return color12 == null;
      }
      return color12 != null && com.ms.vjsharp.lang.StringImpl.equals(color11, (object) color12);
    }

    private static bool eqColor2(elmevio.renderschema.Gradient o1, elmevio.renderschema.Gradient o2) {
      string color21 = o1.getColor2();
      string color22 = o2.getColor2();
      if (color21 == null) {
        return color22 == null;
      }
      return color22 != null && com.ms.vjsharp.lang.StringImpl.equals(color21, (object) color22);
    }

    /// <summary>
    /// Goes through Rect.eq, which compares x, y, w and h by value.
    /// </summary>
    private static bool eqRect(elmevio.renderschema.Gradient o1, elmevio.renderschema.Gradient o2) {
      elmevio.renderschema.Rect rect1 = o1.getRect();
      elmevio.renderschema.Rect rect2 = o2.getRect();
      if (rect1 == null) {
        return rect2 == null;
      }
      return rect2 != null && rect1.eq(rect2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("color1=");
      buffer.append(getColor1());
      buffer.append(", ");
      buffer.append("color2=");
      buffer.append(getColor2());
      buffer.append(", ");
      buffer.append("rect=");
      buffer.append((object) getRect());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// A hash of 0 marks "not computed", so a zero result is stored as TYPE_HASH. Each field hash
    /// gets its own offset before the XOR, so when both colors are "red" the two terms still differ
    /// and don't cancel to zero. The fields are dereferenced directly, relying on the non-null rule
    /// of create and the setters.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(color1) + 1615660670;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(color2) + 1615660671;
        h ^= rect.GetHashCode() + -605702348;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
