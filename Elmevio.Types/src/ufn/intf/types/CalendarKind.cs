/*
 * Represents a calendar choice, either Gregorian (variant 0) or Persian (variant 1), through two
 * shared instances returned by createGregorian and createPersian. Equality compares only the
 * variant. The hash is recomputed on every call, since there is no cache field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CalendarKind : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -188600302;

    private static readonly CalendarKind CONST_GREGORIAN = new CalendarKind(0);

    private static readonly CalendarKind CONST_PERSIAN = new CalendarKind(1);

    private readonly int variant;

    private CalendarKind(int variant) {
      this.variant = variant;
    }

    public static elmevio.ufn.intf.types.CalendarKind createGregorian() {
      return CONST_GREGORIAN;
    }

    public static elmevio.ufn.intf.types.CalendarKind createPersian() {
      return CONST_PERSIAN;
    }

    /// <summary>
    /// Throws through Err.errM when the variant is neither known tag.
    /// </summary>
    public virtual void match() {
      if (!isGregorian() && !isPersian()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isGregorian() {
      return variant == 0;
    }

    public virtual bool isPersian() {
      return variant == 1;
    }

    public override string ToString() {
      string name;
      if (isGregorian()) {
        name = "gregorian";
      } else if (isPersian()) {
        name = "persian";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(CalendarKind obj) {
      if (obj == null) {
        return false;
      }
      // Compares the tag alone, so any two instances with the same variant are equal.
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is CalendarKind && eq((CalendarKind) obj);
    }

    public override int GetHashCode() {
      // C# precedence makes this (variant * (variant - 79) + 1601) ^ TYPE_HASH. For example,
      // Gregorian gives 1601 ^ TYPE_HASH and Persian gives 1523 ^ TYPE_HASH.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
