/*
 * Holds a color string paired with an int alpha as an immutable value. create and the setters
 * check that color is non-null and then return a new instance, so an existing object never
 * changes. Equality compares color by string content and then alpha by value, and the hash is
 * computed once from both fields and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AlphaColor : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 754619589;

    private int hash;

    /// <summary>
    /// color is never null, because create and setColor reject a null before the constructor runs.
    /// </summary>
    private readonly string color;

    private readonly int alpha;

    private AlphaColor(string color, int alpha) {
      hash = 0;
      this.color = color;
      this.alpha = alpha;
    }

    /// <summary>
    /// Only color is checked here, and any int is accepted for alpha, including negative values.
    /// </summary>
    public static elmevio.renderschema.AlphaColor create(string color, int alpha) {
      schema.runtime.err.SchemaException.ensure(color != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new AlphaColor(color, alpha);
    }

    public virtual string getColor() {
      return color;
    }

    public virtual int getAlpha() {
      return alpha;
    }

    public virtual elmevio.renderschema.AlphaColor setColor(string color) {
      schema.runtime.err.SchemaException.ensure(color != null);
      return new AlphaColor(color, alpha);
    }

    public virtual elmevio.renderschema.AlphaColor setAlpha(int alpha) {
      schema.runtime.err.SchemaException.ensure(true);
      return new AlphaColor(color, alpha);
    }

    public override bool Equals(object obj) {
      return obj is AlphaColor && eq((AlphaColor) obj);
    }

    public virtual bool eq(AlphaColor obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Color is compared first, and && skips the alpha check when the colors differ.
      return eqColor(this, obj) && eqAlpha(this, obj);
    }

    private static bool eqColor(elmevio.renderschema.AlphaColor o1, elmevio.renderschema.AlphaColor o2) {
      string color1 = o1.getColor();
      string color2 = o2.getColor();
      if (color1 == null) {
        return color2 == null;
      }
      return color2 != null && com.ms.vjsharp.lang.StringImpl.equals(color1, (object) color2);
    }

    private static bool eqAlpha(elmevio.renderschema.AlphaColor o1, elmevio.renderschema.AlphaColor o2) {
      return o1.getAlpha() == o2.getAlpha();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("color=");
      buffer.append(getColor());
      buffer.append(", ");
      buffer.append("alpha=");
      buffer.append(getAlpha());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// The hash is built on first use and kept in hash, since the fields cannot change after
    /// construction.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(color) + -1610449901;
        h ^= alpha + -1612382706;
        // A computed 0 is replaced by TYPE_HASH, because 0 in hash means the hash has not been
        // computed yet.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
