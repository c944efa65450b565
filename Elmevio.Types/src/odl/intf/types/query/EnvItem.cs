/*
 * Two-case union: entity (tag 0) wraps an EntityType and value (tag 1) wraps a DataItem, and both
 * payloads must be non-null. mkEntity and mkValue build the payload from its parts and then call
 * the matching create factory. isX/asX read a value back, and each as call requires its own tag.
 * match checks that the tag is known, and matchUnpack also reads the payload. Equality compares
 * the tag and then payload Equals, and the hash is computed once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EnvItem : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 73716096;

    private int hash;

    /// <summary>
    /// Tag values are 0 entity and 1 value. Only the private constructor sets the tag, and it is
    /// called solely by the two create factories.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Both variants carry a payload, so null is refused for either one and no payload-free
    /// instance exists.
    /// </summary>
    private EnvItem(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.EnvItem createEntity(elmevio.odl.intf.types.query.EntityType value) {
      return new EnvItem(0, value);
    }

    public static elmevio.odl.intf.types.query.EnvItem createValue(elmevio.odl.intf.types.query.DataItem value) {
      return new EnvItem(1, value);
    }

    public static elmevio.odl.intf.types.query.EnvItem mkEntity(elmevio.odl.intf.types.query.EntityRefOption entity, bool iterate) {
      return createEntity(elmevio.odl.intf.types.query.EntityType.create(entity, iterate));
    }

    /// <summary>
    /// Builds the DataItem from type, isList and detailType first, then wraps it as tag 1.
    /// </summary>
    public static elmevio.odl.intf.types.query.EnvItem mkValue(elmevio.odl.intf.types.datatypes.DataType type, bool isList, elmevio.odl.intf.types.query.EntityRefOption detailType) {
      return createValue(elmevio.odl.intf.types.query.DataItem.create(type, isList, detailType));
    }

    public virtual bool isEntity() {
      return variant == 0;
    }

    public virtual elmevio.odl.intf.types.query.EntityType asEntity() {
      schema.runtime.err.SchemaException.ensure(isEntity());
      return (elmevio.odl.intf.types.query.EntityType) value;
    }

    public virtual bool isValue() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.query.DataItem asValue() {
      schema.runtime.err.SchemaException.ensure(isValue());
      return (elmevio.odl.intf.types.query.DataItem) value;
    }

    public virtual void match() {
      if (!isEntity() && !isValue()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Dispatches on the tag and reads the payload through the checked accessor. A tag other than 0
    /// or 1 raises Err.errM.
    /// </summary>
    public virtual void matchUnpack() {
      if (isEntity()) {
        asEntity();
      } else if (isValue()) {
        asValue();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Prints entity(...) or value(...) around the payload's own text.
    /// </summary>
    public override string ToString() {
      string name;
      if (isEntity()) {
        name = new java.lang.StringBuffer().append("entity(").append((object) asEntity()).append(")").ToString();
      } else if (isValue()) {
        name = new java.lang.StringBuffer().append("value(").append((object) asValue()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(EnvItem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is EnvItem && eq((EnvItem) obj);
    }

    /// <summary>
    /// The seed is 1601 for entity and 1523 for value. Because of the constructor's non-null check,
    /// the payload hash is XORed in, and TYPE_HASH comes into play only as the replacement for a
    /// zero result.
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
