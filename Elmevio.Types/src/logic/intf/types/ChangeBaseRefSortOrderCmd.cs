/*
 * Represents an immutable command value with four required parts: a user id, an ERSchema, a
 * SortOrder and a UFNames. create and the four setters check their inputs through
 * SchemaException.ensure and return new instances. Each setter copies the three fields it does not
 * replace. Equality walks the four fields in order using StringImpl.equals for the id and each
 * other part's own eq. The hash folds all four parts together and is cached after the first call.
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
  public class ChangeBaseRefSortOrderCmd : global::schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1406985724;

    /// <summary>
    /// Cached hash, where zero means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly string userId;

    /// <summary>
    /// Inside this class, the field and the parameters named schema hide the root namespace schema.
    /// For that reason, every reference to the runtime library below is written with global:: so it
    /// resolves to the namespace rather than to this field.
    /// </summary>
    private readonly ERSchema schema;

    private readonly SortOrder order;

    private readonly UFNames ufn;

    /// <summary>
    /// Stores all four arguments without checks. create and the setters are its only callers and
    /// check for null first.
    /// </summary>
    private ChangeBaseRefSortOrderCmd(string userId, ERSchema schema, SortOrder order, UFNames ufn) {
      hash = 0;
      this.userId = userId;
      this.schema = schema;
      this.order = order;
      this.ufn = ufn;
    }

    /// <summary>
    /// Checks the id, schema, order and ufn in that order. The first failing check stops creation
    /// before any instance is built.
    /// </summary>
    public static elmevio.logic.intf.types.ChangeBaseRefSortOrderCmd create(string userId, ERSchema schema, SortOrder order, UFNames ufn) {
      global::schema.runtime.err.SchemaException.ensure(userId != null);
      global::schema.runtime.err.SchemaException.ensure(schema != null);
      global::schema.runtime.err.SchemaException.ensure(order != null);
      global::schema.runtime.err.SchemaException.ensure(ufn != null);
      return new ChangeBaseRefSortOrderCmd(userId, schema, order, ufn);
    }

    public virtual string getUserId() {
      return userId;
    }

    public virtual ERSchema getSchema() {
      return schema;
    }

    public virtual SortOrder getOrder() {
      return order;
    }

    public virtual UFNames getUfn() {
      return ufn;
    }

    public virtual elmevio.logic.intf.types.ChangeBaseRefSortOrderCmd setUserId(string userId) {
      global::schema.runtime.err.SchemaException.ensure(userId != null);
      return new ChangeBaseRefSortOrderCmd(userId, schema, order, ufn);
    }

    /// <summary>
    /// Returns a copy with the new schema and the other three parts unchanged. The receiver is left
    /// untouched.
    /// </summary>
    public virtual elmevio.logic.intf.types.ChangeBaseRefSortOrderCmd setSchema(ERSchema schema) {
      global::schema.runtime.err.SchemaException.ensure(schema != null);
      return new ChangeBaseRefSortOrderCmd(userId, schema, order, ufn);
    }

    public virtual elmevio.logic.intf.types.ChangeBaseRefSortOrderCmd setOrder(SortOrder order) {
      global::schema.runtime.err.SchemaException.ensure(order != null);
      return new ChangeBaseRefSortOrderCmd(userId, schema, order, ufn);
    }

    public virtual elmevio.logic.intf.types.ChangeBaseRefSortOrderCmd setUfn(UFNames ufn) {
      global::schema.runtime.err.SchemaException.ensure(ufn != null);
      return new ChangeBaseRefSortOrderCmd(userId, schema, order, ufn);
    }

    public override bool Equals(object obj) {
      return obj is ChangeBaseRefSortOrderCmd && eq((ChangeBaseRefSortOrderCmd) obj);
    }

    public virtual bool eq(ChangeBaseRefSortOrderCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Short-circuits in the order id, schema, order, ufn, so later parts are compared only when
      // the earlier ones match.
      return eqUserId(this, obj) && eqSchema(this, obj) && eqOrder(this, obj) && eqUfn(this, obj);
    }

    private static bool eqUserId(elmevio.logic.intf.types.ChangeBaseRefSortOrderCmd o1, elmevio.logic.intf.types.ChangeBaseRefSortOrderCmd o2) {
      string userId1 = o1.getUserId();
      string userId2 = o2.getUserId();
      if (userId1 == null) {
        return userId2 == null;
      }
      // The id is compared with StringImpl.equals. GetHashCode uses the matching
      // StringImpl.hashCode so that equal ids contribute equal hash parts.
      return userId2 != null && com.ms.vjsharp.lang.StringImpl.equals(userId1, (object) userId2);
    }

    private static bool eqSchema(elmevio.logic.intf.types.ChangeBaseRefSortOrderCmd o1, elmevio.logic.intf.types.ChangeBaseRefSortOrderCmd o2) {
      ERSchema schema1 = o1.getSchema();
      ERSchema schema2 = o2.getSchema();
      if (schema1 == null) {
        return schema2 == null;
      }
      return schema2 != null && schema1.eq(schema2);
    }

    private static bool eqOrder(elmevio.logic.intf.types.ChangeBaseRefSortOrderCmd o1, elmevio.logic.intf.types.ChangeBaseRefSortOrderCmd o2) {
      SortOrder order1 = o1.getOrder();
      SortOrder order2 = o2.getOrder();
      if (order1 == null) {
        return order2 == null;
      }
      return order2 != null && order1.eq(order2);
    }

    /// <summary>
    /// Same null handling as the other helpers: two missing values are equal, and one missing value
    /// makes the pair unequal.
    /// </summary>
    private static bool eqUfn(elmevio.logic.intf.types.ChangeBaseRefSortOrderCmd o1, elmevio.logic.intf.types.ChangeBaseRefSortOrderCmd o2) {
      UFNames ufn1 = o1.getUfn();
      UFNames ufn2 = o2.getUfn();
      if (ufn1 == null) {
        return ufn2 == null;
      }
      return ufn2 != null && ufn1.eq(ufn2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("userId=");
      buffer.append(getUserId());
      buffer.append(", ");
      buffer.append("schema=");
      buffer.append((object) getSchema());
      buffer.append(", ");
      buffer.append("order=");
      buffer.append((object) getOrder());
      buffer.append(", ");
      buffer.append("ufn=");
      buffer.append((object) getUfn());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// The hash is TYPE_HASH XORed with each part's hash plus its own offset. The four offsets
    /// differ, so parts with equal hashes do not cancel. All four fields are dereferenced directly,
    /// relying on the non-null rule kept by create and the setters.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // This id offset is the same constant used for the id in the filter and group-by command
        // types above. The type constant differs between them.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
        h ^= schema.GetHashCode() + 2062515953;
        h ^= order.GetHashCode() + -1599286274;
        h ^= ufn.GetHashCode() + 1227390125;
        // A computed zero is replaced by TYPE_HASH so the cache check above still sees the hash as
        // computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
