/*
 * Two-valued status, ok (variant 0) or wrong (variant 1). Instances come from the two shared
 * static fields, since the private constructor is called nowhere else. The is-methods and eq
 * compare the variant number. The hash is computed on each call with the same formula that
 * SQLEntityStatus uses, but with a different TYPE_HASH.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SQLFuncStatus : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 854464548;

    private static readonly SQLFuncStatus CONST_OK = new SQLFuncStatus(0);

    private static readonly SQLFuncStatus CONST_WRONG = new SQLFuncStatus(1);

    /// <summary>
    /// Variant tag: 0 ok, 1 wrong.
    /// </summary>
    private readonly int variant;

    private SQLFuncStatus(int variant) {
      this.variant = variant;
    }

    public static elmevio.odl.intf.types.erschema.SQLFuncStatus createOk() {
      return CONST_OK;
    }

    public static elmevio.odl.intf.types.erschema.SQLFuncStatus createWrong() {
      return CONST_WRONG;
    }

    public virtual void match() {
      // Throws via Err.errM when the variant is neither ok nor wrong.
      if (!isOk() && !isWrong()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isOk() {
      return variant == 0;
    }

    public virtual bool isWrong() {
      return variant == 1;
    }

    public override string ToString() {
      string name;
      if (isOk()) {
        name = "ok";
      } else if (isWrong()) {
        name = "wrong";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(SQLFuncStatus obj) {
      if (obj == null) {
        return false;
      }
      // Equality is by variant number alone.
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is SQLFuncStatus && eq((SQLFuncStatus) obj);
    }

    public override int GetHashCode() {
      // Parsed as (variant*(variant-79)+1601) ^ TYPE_HASH, so ok hashes to 1601 ^ TYPE_HASH and
      // wrong to 1523 ^ TYPE_HASH.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
