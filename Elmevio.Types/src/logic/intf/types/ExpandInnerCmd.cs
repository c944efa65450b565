/*
 * Holds an immutable command value that pairs a user id with an ERSchema, and both must be
 * non-null. Instances are created through create, and the setters derive copies that leave the
 * receiver unchanged. Equality compares the user id and then the schema. The cached hash mixes
 * both fields into a per-type seed.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.manip.intf.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.ufn.intf.types;
using elmevio.sybelia.intf.types;

namespace elmevio.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExpandInnerCmd : global::schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for GetHashCode. ExpandOuterCmd uses the same field constants with a different seed.
    /// </summary>
    private const int TYPE_HASH = 1954080734;

    /// <summary>
    /// Lazily computed hash, where 0 means empty.
    /// </summary>
    private int hash;

    private readonly string userId;

    private readonly ERSchema schema;

    /// <summary>
    /// Private, so create and the two setters are the only ways to build an instance. Each of them
    /// checks its non-null argument, which guarantees a non-null schema for GetHashCode.
    /// </summary>
    private ExpandInnerCmd(string userId, ERSchema schema) {
      hash = 0;
      this.userId = userId;
      this.schema = schema;
    }

    public static elmevio.logic.intf.types.ExpandInnerCmd create(string userId, ERSchema schema) {
      global::schema.runtime.err.SchemaException.ensure(userId != null);
      global::schema.runtime.err.SchemaException.ensure(schema != null);
      return new ExpandInnerCmd(userId, schema);
    }

    public virtual string getUserId() {
      return userId;
    }

    public virtual ERSchema getSchema() {
      return schema;
    }

    public virtual elmevio.logic.intf.types.ExpandInnerCmd setUserId(string userId) {
      global::schema.runtime.err.SchemaException.ensure(userId != null);
      return new ExpandInnerCmd(userId, schema);
    }

    /// <summary>
    /// Returns a copy with the schema replaced and userId kept. The receiver is not changed.
    /// </summary>
    public virtual elmevio.logic.intf.types.ExpandInnerCmd setSchema(ERSchema schema) {
      global::schema.runtime.err.SchemaException.ensure(schema != null);
      return new ExpandInnerCmd(userId, schema);
    }

    public override bool Equals(object obj) {
      return obj is ExpandInnerCmd && eq((ExpandInnerCmd) obj);
    }

    public virtual bool eq(ExpandInnerCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // ERSchema.eq is called only after the user ids have matched.
      return eqUserId(this, obj) && eqSchema(this, obj);
    }

    private static bool eqUserId(elmevio.logic.intf.types.ExpandInnerCmd o1, elmevio.logic.intf.types.ExpandInnerCmd o2) {
      string userId1 = o1.getUserId();
      string userId2 = o2.getUserId();
      if (userId1 == null) {
        return userId2 == null;
      }
      return userId2 != null && com.ms.vjsharp.lang.StringImpl.equals(userId1, (object) userId2);
    }

    /// <summary>
    /// The null guards are kept even though construction already refuses a null schema.
    /// </summary>
    private static bool eqSchema(elmevio.logic.intf.types.ExpandInnerCmd o1, elmevio.logic.intf.types.ExpandInnerCmd o2) {
      ERSchema schema1 = o1.getSchema();
      ERSchema schema2 = o2.getSchema();
      if (schema1 == null) {
        return schema2 == null;
      }
      return schema2 != null && schema1.eq(schema2);
    }

    /// <summary>
    /// Output has the form {userId=u1, schema=&lt;ERSchema text&gt;}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("userId=");
      buffer.append(getUserId());
      buffer.append(", ");
      buffer.append("schema=");
      buffer.append((object) getSchema());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
        // The schema term uses the same constant, 2062515953, as ExpandOuterCmd. The two types'
        // hashes differ only through their TYPE_HASH seeds.
        h ^= schema.GetHashCode() + 2062515953;
        // A zero result is replaced by TYPE_HASH so that the cache is not taken as empty again.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
