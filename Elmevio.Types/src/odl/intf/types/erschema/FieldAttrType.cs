/*
 * Immutable record pairing a required DataType with an optional flag. create and setType reject a
 * null type, the setters return new copies, and the hash is computed once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FieldAttrType : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1015158725;

    /// <summary>
    /// Lazily filled hash cache, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.datatypes.DataType type;

    private readonly bool optional;

    private FieldAttrType(elmevio.odl.intf.types.datatypes.DataType type, bool optional) {
      hash = 0;
      this.type = type;
      this.optional = optional;
    }

    /// <summary>
    /// Entry point for new values; outside the class, the private constructor is reached only
    /// through here and the setters.
    /// </summary>
    public static elmevio.odl.intf.types.erschema.FieldAttrType create(elmevio.odl.intf.types.datatypes.DataType type, bool optional) {
      schema.runtime.err.SchemaException.ensure(type != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new FieldAttrType(type, optional);
    }

    public virtual elmevio.odl.intf.types.datatypes.DataType getType() {
      return type;
    }

    public virtual bool getOptional() {
      return optional;
    }

    public virtual elmevio.odl.intf.types.erschema.FieldAttrType setType(elmevio.odl.intf.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new FieldAttrType(type, optional);
    }

    public virtual elmevio.odl.intf.types.erschema.FieldAttrType setOptional(bool optional) {
      schema.runtime.err.SchemaException.ensure(true);
      return new FieldAttrType(type, optional);
    }

    public override bool Equals(object obj) {
      return obj is FieldAttrType && eq((FieldAttrType) obj);
    }

    public virtual bool eq(FieldAttrType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The DataType, compared through its own eq, and the flag must both match.
      return eqType(this, obj) && eqOptional(this, obj);
    }

    private static bool eqType(elmevio.odl.intf.types.erschema.FieldAttrType o1, elmevio.odl.intf.types.erschema.FieldAttrType o2) {
      elmevio.odl.intf.types.datatypes.DataType type1 = o1.getType();
      elmevio.odl.intf.types.datatypes.DataType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    private static bool eqOptional(elmevio.odl.intf.types.erschema.FieldAttrType o1, elmevio.odl.intf.types.erschema.FieldAttrType o2) {
      return o1.getOptional() == o2.getOptional();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append(", ");
      buffer.append("optional=");
      // Output looks like {type=..., optional=false}.
      buffer.append(getOptional());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Mixes in the type's hash offset by a constant; this relies on type being non-null, which
        // create and setType ensure.
        h ^= type.GetHashCode() + -605623158;
        // The flag contributes one of two fixed values, so false and true give different hashes
        // for the same type.
        h ^= !optional ? 1578401615 : -1578401616;
        // A zero result is swapped for TYPE_HASH to keep 0 free as the not-computed marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
