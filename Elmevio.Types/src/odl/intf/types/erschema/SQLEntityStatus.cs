/*
 * Three-valued status with the values ok, wrong and notChecked. The private constructor is called
 * only by the three static fields, so the factories always return one of these shared instances.
 * The is-methods test the variant number, and eq compares it. GetHashCode is computed on each call
 * instead of being cached, since it is a small formula over the variant.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SQLEntityStatus : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1648203133;

    private static readonly SQLEntityStatus CONST_OK = new SQLEntityStatus(0);

    private static readonly SQLEntityStatus CONST_WRONG = new SQLEntityStatus(1);

    private static readonly SQLEntityStatus CONST_NOTCHECKED = new SQLEntityStatus(2);

    /// <summary>
    /// Variant tag: 0 ok, 1 wrong, 2 notChecked.
    /// </summary>
    private readonly int variant;

    private SQLEntityStatus(int variant) {
      this.variant = variant;
    }

    public static elmevio.odl.intf.types.erschema.SQLEntityStatus createOk() {
      return CONST_OK;
    }

    public static elmevio.odl.intf.types.erschema.SQLEntityStatus createWrong() {
      return CONST_WRONG;
    }

    public static elmevio.odl.intf.types.erschema.SQLEntityStatus createNotChecked() {
      return CONST_NOTCHECKED;
    }

    public virtual void match() {
      // Throws via Err.errM when the variant is none of the three known values.
      if (!isOk() && !isWrong() && !isNotChecked()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isOk() {
      return variant == 0;
    }

    public virtual bool isWrong() {
      return variant == 1;
    }

    public virtual bool isNotChecked() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isOk()) {
        name = "ok";
      } else if (isWrong()) {
        name = "wrong";
      } else if (isNotChecked()) {
        name = "notChecked";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(SQLEntityStatus obj) {
      if (obj == null) {
        return false;
      }
      // Compares variants, so equality does not depend on sharing the same instance.
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is SQLEntityStatus && eq((SQLEntityStatus) obj);
    }

    public override int GetHashCode() {
      // Since ^ binds looser than +, this is (variant*(variant-79)+1601) ^ TYPE_HASH. For example,
      // ok gives 1601 ^ TYPE_HASH, wrong gives 1523 ^ TYPE_HASH and notChecked gives 1447 ^
      // TYPE_HASH.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
