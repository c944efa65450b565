/*
 * Represents an immutable three-case value with no payload: lexical, numbers or datetime, each
 * held as one shared instance that its factory returns. The cases differ only by their variant
 * number, so equality and the hash depend on that number alone.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SortKind : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1726220914;

    private static readonly SortKind CONST_LEXICAL = new SortKind(0);

    private static readonly SortKind CONST_NUMBERS = new SortKind(1);

    private static readonly SortKind CONST_DATETIME = new SortKind(2);

    private readonly int variant;

    private SortKind(int variant) {
      this.variant = variant;
    }

    public static elmevio.odl.intf.types.query.SortKind createLexical() {
      return CONST_LEXICAL;
    }

    public static elmevio.odl.intf.types.query.SortKind createNumbers() {
      return CONST_NUMBERS;
    }

    public static elmevio.odl.intf.types.query.SortKind createDatetime() {
      return CONST_DATETIME;
    }

    /// <summary>
    /// The private constructor is only ever called with 0, 1 or 2, so this throw through Err.errM
    /// is reached only if another variant appears.
    /// </summary>
    public virtual void match() {
      if (!isLexical() && !isNumbers() && !isDatetime()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isLexical() {
      return variant == 0;
    }

    public virtual bool isNumbers() {
      return variant == 1;
    }

    public virtual bool isDatetime() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isLexical()) {
        name = "lexical";
      } else if (isNumbers()) {
        name = "numbers";
      } else if (isDatetime()) {
        name = "datetime";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(SortKind obj) {
      if (obj == null) {
        return false;
      }
      // Compares variant numbers rather than references, so the result does not depend on which
      // instance is passed.
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is SortKind && eq((SortKind) obj);
    }

    public override int GetHashCode() {
      // Addition binds tighter than XOR, so the base is computed first. For numbers this is
      // 1*(1-79)+1601 = 1523, which is then XORed with TYPE_HASH.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
