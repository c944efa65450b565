/*
 * Two-case tagged value. Variant 0 means all attributes and carries no payload; variant 1 carries
 * an AttrRefs list naming some attributes. The private constructors are reached only through
 * createAll, which returns the one shared CONST_ALL instance, and createSome, which passes its
 * list to the non-null check in the two-argument constructor. Callers test isAll or isSome before
 * calling asSome, which fails its ensure check in the all case.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AttrPrivileges : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1262184659;

    private int hash;

    /// <summary>
    /// Shared instance for the payload-free case, so every createAll call returns the same object.
    /// </summary>
    private static readonly AttrPrivileges CONST_ALL = new AttrPrivileges(0);

    private readonly int variant;

    /// <summary>
    /// Holds the AttrRefs payload for variant 1 and is null for variant 0.
    /// </summary>
    private readonly object value;

    private AttrPrivileges(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private AttrPrivileges(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.erschema.AttrPrivileges createAll() {
      return CONST_ALL;
    }

    public static elmevio.odl.intf.types.erschema.AttrPrivileges createSome(elmevio.odl.intf.types.erschema.AttrRefs value) {
      return new AttrPrivileges(1, value);
    }

    public virtual bool isAll() {
      return variant == 0;
    }

    public virtual bool isSome() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.erschema.AttrRefs asSome() {
      schema.runtime.err.SchemaException.ensure(isSome());
      return (elmevio.odl.intf.types.erschema.AttrRefs) value;
    }

    public virtual void match() {
      if (!isAll() && !isSome()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isAll()) {
      } else if (isSome()) {
        asSome();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isAll()) {
        name = "all";
      } else if (isSome()) {
        name = new java.lang.StringBuffer().append("some(").append((object) asSome()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(AttrPrivileges obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The payload is compared with AttrRefs.Equals. The all case has no payload and matches on
      // the variant alone.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is AttrPrivileges && eq((AttrPrivileges) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed depends on the variant. Variant 0 gives 1601, and variant 1 gives 1*(1-79)+1601
        // = 1523, so the two cases start apart before the payload is mixed in.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          // The all case XORs TYPE_HASH, so CONST_ALL hashes to 1601 ^ TYPE_HASH.
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
