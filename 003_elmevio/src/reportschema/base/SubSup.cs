using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.reportschema.@base {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SubSup : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1807692786;

    private static readonly SubSup CONST_NONE = new SubSup(0);

    private static readonly SubSup CONST_SUB = new SubSup(1);

    private static readonly SubSup CONST_SUP = new SubSup(2);

    private readonly int variant;

    private SubSup(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.@base.SubSup createNone() {
      return CONST_NONE;
    }

    public static elmevio.reportschema.@base.SubSup createSub() {
      return CONST_SUB;
    }

    public static elmevio.reportschema.@base.SubSup createSup() {
      return CONST_SUP;
    }

    public virtual void match() {
      if (!isNone() && !isSub() && !isSup()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isSub() {
      return variant == 1;
    }

    public virtual bool isSup() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isSub()) {
        name = "sub";
      } else if (isSup()) {
        name = "sup";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(SubSup obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is SubSup && eq((SubSup) obj);
    }

    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
