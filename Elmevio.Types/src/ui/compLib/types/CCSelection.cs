/*
 * Identifies what is selected in the colour chooser as a tagged union of four variants: default, a
 * base entry, a user entry and more colours. Base and user carry an int boxed as
 * java.lang.Integer, while default and more colours are shared singletons without a payload.
 * Callers test the variant with the is* methods and read the int with asBase or asUser, which
 * check the tag first. eq, Equals and GetHashCode compare and hash the tag together with the
 * payload.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.compLib.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CCSelection : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -130157300;

    private int hash;

    private static readonly CCSelection CONST_DEFAULT = new CCSelection(0);

    private static readonly CCSelection CONST_MORECOLORS = new CCSelection(3);

    /// <summary>
    /// Tag: 0 default, 1 base, 2 user, 3 moreColors.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private CCSelection(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private CCSelection(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.ui.compLib.types.CCSelection createDefault() {
      return CONST_DEFAULT;
    }

    /// <summary>
    /// Each call builds a new instance, so base(2) created twice gives two objects that are still
    /// equal by eq.
    /// </summary>
    public static elmevio.ui.compLib.types.CCSelection createBase(int value) {
      return new CCSelection(1, new java.lang.Integer(value));
    }

    public static elmevio.ui.compLib.types.CCSelection createUser(int value) {
      return new CCSelection(2, new java.lang.Integer(value));
    }

    public static elmevio.ui.compLib.types.CCSelection createMoreColors() {
      return CONST_MORECOLORS;
    }

    public virtual bool isDefault() {
      return variant == 0;
    }

    public virtual bool isBase() {
      return variant == 1;
    }

    /// <summary>
    /// Fails the ensure check on any tag other than 1, then unboxes the Integer.
    /// </summary>
    public virtual int asBase() {
      schema.runtime.err.SchemaException.ensure(isBase());
      return ((java.lang.Integer) value).intValue();
    }

    public virtual bool isUser() {
      return variant == 2;
    }

    public virtual int asUser() {
      schema.runtime.err.SchemaException.ensure(isUser());
      return ((java.lang.Integer) value).intValue();
    }

    public virtual bool isMoreColors() {
      return variant == 3;
    }

    public virtual void match() {
      if (!isDefault() && !isBase() && !isUser() && !isMoreColors()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isDefault()) {
      } else if (isBase()) {
        asBase();
      } else if (isUser()) {
        asUser();
      } else if (isMoreColors()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isDefault()) {
        name = "default";
      } else if (isBase()) {
        // Renders for example base(2) or user(5); default and moreColors render as bare names.
        name = new java.lang.StringBuffer().append("base(").append(asBase()).append(")").ToString();
      } else if (isUser()) {
        name = new java.lang.StringBuffer().append("user(").append(asUser()).append(")").ToString();
      } else if (isMoreColors()) {
        name = "moreColors";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(CCSelection obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // base(2) and user(2) differ by tag, while two base(2) values compare their boxed Integers
      // through Equals.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is CCSelection && eq((CCSelection) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The per-tag base is 1601, 1523, 1447 and 1373 for tags 0 to 3; base and user then XOR in
        // the Integer's hash, while default and moreColors XOR in TYPE_HASH.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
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
