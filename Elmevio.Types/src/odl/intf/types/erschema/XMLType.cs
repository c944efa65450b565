/*
 * Enumerates seven XML simple types as fixed singleton instances, one per variant number from 0
 * (string) to 6 (integer). Each create method returns its shared constant, and eq still compares
 * variant numbers rather than references. The is* tests and ToString map variant numbers to names.
 * The hash is derived directly from the variant with no caching, since the object holds nothing
 * else.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XMLType : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1226800175;

    /// <summary>
    /// The constructor is private and only these seven constants call it, so they are the only
    /// instances of the type.
    /// </summary>
    private static readonly XMLType CONST_STRING = new XMLType(0);

    private static readonly XMLType CONST_DATE = new XMLType(1);

    private static readonly XMLType CONST_TIME = new XMLType(2);

    private static readonly XMLType CONST_DATETIME = new XMLType(3);

    private static readonly XMLType CONST_DECIMAL = new XMLType(4);

    private static readonly XMLType CONST_BOOLEAN = new XMLType(5);

    private static readonly XMLType CONST_INTEGER = new XMLType(6);

    private readonly int variant;

    private XMLType(int variant) {
      this.variant = variant;
    }

    public static elmevio.odl.intf.types.erschema.XMLType createString() {
      return CONST_STRING;
    }

    public static elmevio.odl.intf.types.erschema.XMLType createDate() {
      return CONST_DATE;
    }

    public static elmevio.odl.intf.types.erschema.XMLType createTime() {
      return CONST_TIME;
    }

    public static elmevio.odl.intf.types.erschema.XMLType createDateTime() {
      return CONST_DATETIME;
    }

    public static elmevio.odl.intf.types.erschema.XMLType createDecimal() {
      return CONST_DECIMAL;
    }

    public static elmevio.odl.intf.types.erschema.XMLType createBoolean() {
      return CONST_BOOLEAN;
    }

    public static elmevio.odl.intf.types.erschema.XMLType createInteger() {
      return CONST_INTEGER;
    }

    /// <summary>
    /// Throws through Err.errM for any variant outside 0..6.
    /// </summary>
    public virtual void match() {
      if (!isString() && !isDate() && !isTime() && !isDateTime() && !isDecimal() && !isBoolean() && !isInteger()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isString() {
      return variant == 0;
    }

    public virtual bool isDate() {
      return variant == 1;
    }

    public virtual bool isTime() {
      return variant == 2;
    }

    public virtual bool isDateTime() {
      return variant == 3;
    }

    public virtual bool isDecimal() {
      return variant == 4;
    }

    public virtual bool isBoolean() {
      return variant == 5;
    }

    public virtual bool isInteger() {
      return variant == 6;
    }

    /// <summary>
    /// Names use the XSD spelling, including the camel-case dateTime.
    /// </summary>
    public override string ToString() {
      string name;
      if (isString()) {
        name = "string";
      } else if (isDate()) {
        name = "date";
      } else if (isTime()) {
        name = "time";
      } else if (isDateTime()) {
        name = "dateTime";
      } else if (isDecimal()) {
        name = "decimal";
      } else if (isBoolean()) {
        name = "boolean";
      } else if (isInteger()) {
        name = "integer";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares only the variant number, so two XMLType objects of the same kind are equal
    /// regardless of reference identity.
    /// </summary>
    public virtual bool eq(XMLType obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is XMLType && eq((XMLType) obj);
    }

    public override int GetHashCode() {
      // Evaluates as (variant*(variant-79)+1601) ^ TYPE_HASH, because + binds tighter than ^. For
      // example, string gives 1601 ^ TYPE_HASH and integer gives 6*(-73)+1601 = 1163, then 1163 ^
      // TYPE_HASH.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
