/*
 * Immutable pair of an ODDLSchema and an EntsWithoutPK value that is built through create and
 * changed only by copying. create and each setter pass their non-null checks to
 * SchemaException.ensure before calling the private constructor. Each setter returns a new
 * instance that keeps the other field unchanged. Equality, hashing and the text form all work
 * field by field, delegating to each field's own eq, GetHashCode and string form.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AppODDLSchema : global::schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1252901409;

    /// <summary>
    /// Cached hash. 0 means not yet computed, which is why GetHashCode never stores 0 as a result.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.ODDLSchema schema;

    private readonly elmevio.odl.intf.types.erschema.EntsWithoutPK entsWithoutPK;

    private AppODDLSchema(elmevio.odl.intf.types.erschema.ODDLSchema schema, elmevio.odl.intf.types.erschema.EntsWithoutPK entsWithoutPK) {
      hash = 0;
      this.schema = schema;
      this.entsWithoutPK = entsWithoutPK;
    }

    public static elmevio.odl.intf.types.erschema.AppODDLSchema create(elmevio.odl.intf.types.erschema.ODDLSchema schema, elmevio.odl.intf.types.erschema.EntsWithoutPK entsWithoutPK) {
      global::schema.runtime.err.SchemaException.ensure(schema != null);
      global::schema.runtime.err.SchemaException.ensure(entsWithoutPK != null);
      return new AppODDLSchema(schema, entsWithoutPK);
    }

    public virtual elmevio.odl.intf.types.erschema.ODDLSchema getSchema() {
      return schema;
    }

    public virtual elmevio.odl.intf.types.erschema.EntsWithoutPK getEntsWithoutPK() {
      return entsWithoutPK;
    }

    /// <summary>
    /// Returns a copy with the new schema and leaves the receiver unchanged, so callers must keep
    /// the returned value.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.AppODDLSchema setSchema(elmevio.odl.intf.types.erschema.ODDLSchema schema) {
      global::schema.runtime.err.SchemaException.ensure(schema != null);
      return new AppODDLSchema(schema, entsWithoutPK);
    }

    public virtual elmevio.odl.intf.types.erschema.AppODDLSchema setEntsWithoutPK(elmevio.odl.intf.types.erschema.EntsWithoutPK entsWithoutPK) {
      global::schema.runtime.err.SchemaException.ensure(entsWithoutPK != null);
      return new AppODDLSchema(schema, entsWithoutPK);
    }

    public override bool Equals(object obj) {
      return obj is AppODDLSchema && eq((AppODDLSchema) obj);
    }

    public virtual bool eq(AppODDLSchema obj) {
      if (obj == null) {
        return false;
      }
      // The reference check short-circuits the field comparisons when both sides are the same
      // instance.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqSchema(this, obj) && eqEntsWithoutPK(this, obj);
    }

    private static bool eqSchema(elmevio.odl.intf.types.erschema.AppODDLSchema o1, elmevio.odl.intf.types.erschema.AppODDLSchema o2) {
      elmevio.odl.intf.types.erschema.ODDLSchema schema1 = o1.getSchema();
      elmevio.odl.intf.types.erschema.ODDLSchema schema2 = o2.getSchema();
      // Null-tolerant comparison: both null counts as equal and one null as unequal. Instances
      // made through create or the setters hold non-null fields here.
      if (schema1 == null) {
        return schema2 == null;
      }
      return schema2 != null && schema1.eq(schema2);
    }

    private static bool eqEntsWithoutPK(elmevio.odl.intf.types.erschema.AppODDLSchema o1, elmevio.odl.intf.types.erschema.AppODDLSchema o2) {
      elmevio.odl.intf.types.erschema.EntsWithoutPK entsWithoutPK1 = o1.getEntsWithoutPK();
      elmevio.odl.intf.types.erschema.EntsWithoutPK entsWithoutPK2 = o2.getEntsWithoutPK();
      if (entsWithoutPK1 == null) {
        return entsWithoutPK2 == null;
      }
      return entsWithoutPK2 != null && entsWithoutPK1.eq(entsWithoutPK2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("schema=");
      buffer.append((object) getSchema());
      buffer.append(", ");
      buffer.append("entsWithoutPK=");
      buffer.append((object) getEntsWithoutPK());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field's hash is shifted by its own constant before the XOR, starting from
        // TYPE_HASH. Both fields are passed through the non-null checks, so they are hashed
        // without a null test.
        h ^= schema.GetHashCode() + 2062515953;
        h ^= entsWithoutPK.GetHashCode() + -1698945685;
        // If the mix happens to be 0, TYPE_HASH is stored instead, so 0 still means uncomputed and
        // the next call returns the cached value.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
