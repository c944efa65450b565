/*
 * Models a colour as either a string value (variant 0) or the shared transparent marker (variant
 * 1). createColor wraps the given string in a new instance, while createTransparent always returns
 * the same constant with a null value. Equality compares the variant and the string content, and
 * the hash is cached after first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConvertColor : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 905252240;

    private int hash;

    /// <summary>
    /// Single transparent instance whose value is null; the null branches in eq and GetHashCode
    /// cover it.
    /// </summary>
    private static readonly ConvertColor CONST_TRANSPARENT = new ConvertColor(1);

    private readonly int variant;

    private readonly object value;

    private ConvertColor(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private ConvertColor(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// A null string fails the constructor check; any other string is stored without further
    /// validation.
    /// </summary>
    public static elmevio.convertschema.ConvertColor createColor(string value) {
      return new ConvertColor(0, value);
    }

    public static elmevio.convertschema.ConvertColor createTransparent() {
      return CONST_TRANSPARENT;
    }

    public virtual bool isColor() {
      return variant == 0;
    }

    /// <summary>
    /// Fails through ensure for transparent, so test isColor first.
    /// </summary>
    public virtual string asColor() {
      schema.runtime.err.SchemaException.ensure(isColor());
      return (string) value;
    }

    public virtual bool isTransparent() {
      return variant == 1;
    }

    public virtual void match() {
      if (!isColor() && !isTransparent()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isColor()) {
        asColor();
      } else if (isTransparent()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isColor()) {
        // Gives color(x) for a colour string x; the transparent case gives the bare word
        // transparent.
        name = new java.lang.StringBuffer().append("color(").append(asColor()).append(")").ToString();
      } else if (isTransparent()) {
        name = "transparent";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ConvertColor obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // String payloads compare by content through string.Equals, so two createColor calls with
      // the same text produce equal colours.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ConvertColor && eq((ConvertColor) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // Strings are hashed with StringImpl.hashCode rather than .NET's GetHashCode;
          // transparent, which has no value, mixes in TYPE_HASH instead.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
