using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TypesFixerMsgType : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -898786446;

    private static readonly TypesFixerMsgType CONST_INCORRECT = new TypesFixerMsgType(0);

    private readonly int variant;

    private TypesFixerMsgType(int variant) {
      this.variant = variant;
    }

    public static elmevio.odl.intf.types.fixer.TypesFixerMsgType createIncorrect() {
      return CONST_INCORRECT;
    }

    public virtual void match() {
      if (!isIncorrect()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isIncorrect() {
      return variant == 0;
    }

    public override string ToString() {
      string name;
      if (isIncorrect()) {
        name = "incorrect";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(TypesFixerMsgType obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is TypesFixerMsgType && eq((TypesFixerMsgType) obj);
    }

    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
