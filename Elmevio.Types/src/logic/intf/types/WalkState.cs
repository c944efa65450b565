/*
 * Immutable two-case value: either the initial state, which carries no data, or preserveX, which
 * carries a long boxed as java.lang.Long. createInitial always returns the single shared
 * CONST_INITIAL instance, while createPreserveX builds a new object on each call. Callers test the
 * case with the is methods and read the long through asPreserveX, which checks the case first.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class WalkState : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -871163864;

    private int hash;

    private static readonly WalkState CONST_INITIAL = new WalkState(0);

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Used only for the data-less initial case, so value stays null; the two-argument constructor
    /// below requires a non-null value instead.
    /// </summary>
    private WalkState(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private WalkState(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.logic.intf.types.WalkState createInitial() {
      return CONST_INITIAL;
    }

    public static elmevio.logic.intf.types.WalkState createPreserveX(long value) {
      return new WalkState(1, new java.lang.Long(value));
    }

    public virtual bool isInitial() {
      return variant == 0;
    }

    public virtual bool isPreserveX() {
      return variant == 1;
    }

    /// <summary>
    /// Unboxes the stored Long; on the initial state the ensure check fails first.
    /// </summary>
    public virtual long asPreserveX() {
      schema.runtime.err.SchemaException.ensure(isPreserveX());
      return ((java.lang.Long) value).longValue();
    }

    public virtual void match() {
      if (!isInitial() && !isPreserveX()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isInitial()) {
      } else if (isPreserveX()) {
        asPreserveX();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isInitial()) {
        name = "initial";
      } else if (isPreserveX()) {
        name = new java.lang.StringBuffer().append("preserveX(").append(asPreserveX()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Two initial states are normally the same shared instance and pass the identity check; two
    /// preserveX states compare their boxed longs with Equals.
    /// </summary>
    public virtual bool eq(WalkState obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is WalkState && eq((WalkState) obj);
    }

    /// <summary>
    /// The initial state has a null value, so its hash is the seed 0*(0-79)+1601 = 1601 XOR
    /// TYPE_HASH; preserveX starts from 1*(-78)+1601 = 1523 and XORs in the Long's hash.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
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
