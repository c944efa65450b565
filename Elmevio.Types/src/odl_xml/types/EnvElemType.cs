/*
 * Two-case tagged value holding either an EnvEntity (variant 0) or a StringOrNull scalar (variant
 * 1) in one object field, and a non-null value is required at construction. The static create
 * methods pick the tag, isEntity and isScalar test it, and the as-methods check it through
 * SchemaException.ensure before casting. Equality compares the tag and then the value with Equals.
 * The hash mixes the tag and the value and is cached after first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EnvElemType : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1947305814;

    private int hash;

    /// <summary>
    /// Tag for the case held, 0 for entity and 1 for scalar; only the factory methods set it.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private EnvElemType(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl_xml.types.EnvElemType createEntity(elmevio.odl_xml.types.EnvEntity value) {
      return new EnvElemType(0, value);
    }

    public static elmevio.odl_xml.types.EnvElemType createScalar(elmevio.odl_xml.types.StringOrNull value) {
      return new EnvElemType(1, value);
    }

    /// <summary>
    /// Shorthand that builds the EnvEntity from its two strings first, so the null checks in
    /// EnvEntity.create apply to both.
    /// </summary>
    public static elmevio.odl_xml.types.EnvElemType mkEntity(string key, string entity) {
      return createEntity(elmevio.odl_xml.types.EnvEntity.create(key, entity));
    }

    public virtual bool isEntity() {
      return variant == 0;
    }

    public virtual elmevio.odl_xml.types.EnvEntity asEntity() {
      schema.runtime.err.SchemaException.ensure(isEntity());
      return (elmevio.odl_xml.types.EnvEntity) value;
    }

    public virtual bool isScalar() {
      return variant == 1;
    }

    public virtual elmevio.odl_xml.types.StringOrNull asScalar() {
      schema.runtime.err.SchemaException.ensure(isScalar());
      return (elmevio.odl_xml.types.StringOrNull) value;
    }

    /// <summary>
    /// Checks only the tag and extracts nothing; matchUnpack also runs the casting accessor.
    /// </summary>
    public virtual void match() {
      if (!isEntity() && !isScalar()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Runs the accessor for the case the tag names, so a value whose type does not fit its tag
    /// fails here at the cast.
    /// </summary>
    public virtual void matchUnpack() {
      if (isEntity()) {
        asEntity();
      } else if (isScalar()) {
        asScalar();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isEntity()) {
        name = new java.lang.StringBuffer().append("entity(").append((object) asEntity()).append(")").ToString();
      } else if (isScalar()) {
        name = new java.lang.StringBuffer().append("scalar(").append((object) asScalar()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(EnvElemType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is EnvElemType && eq((EnvElemType) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed depends on the tag: variant 0 gives 0*(-79)+1601 = 1601 and variant 1 gives
        // 1*(-78)+1601 = 1523. The two cases therefore start from different values before the
        // value hash is XORed in.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero result is replaced by TYPE_HASH, so a cached 0 always means "not computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
