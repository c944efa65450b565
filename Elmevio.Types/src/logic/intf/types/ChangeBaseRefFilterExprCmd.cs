/*
 * Represents an immutable command value that pairs a user id string with a ValueExpr filter, both
 * required. create and the setters reject null through SchemaException.ensure and return fresh
 * instances, so a constructed command always holds both values. Equality compares the id with
 * StringImpl.equals and the filter with its own eq. The hash combines both fields and is cached
 * after the first call.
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
  public class ChangeBaseRefFilterExprCmd : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -705202309;

    /// <summary>
    /// Cached hash, where zero means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly string userId;

    private readonly ValueExpr filter;

    /// <summary>
    /// Stores its arguments without checking them. create and the setters check for null before
    /// calling it.
    /// </summary>
    private ChangeBaseRefFilterExprCmd(string userId, ValueExpr filter) {
      hash = 0;
      this.userId = userId;
      this.filter = filter;
    }

    public static elmevio.logic.intf.types.ChangeBaseRefFilterExprCmd create(string userId, ValueExpr filter) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      schema.runtime.err.SchemaException.ensure(filter != null);
      return new ChangeBaseRefFilterExprCmd(userId, filter);
    }

    public virtual string getUserId() {
      return userId;
    }

    public virtual ValueExpr getFilter() {
      return filter;
    }

    /// <summary>
    /// Returns a copy with the new id and the same filter, leaving the receiver untouched.
    /// </summary>
    public virtual elmevio.logic.intf.types.ChangeBaseRefFilterExprCmd setUserId(string userId) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      return new ChangeBaseRefFilterExprCmd(userId, filter);
    }

    public virtual elmevio.logic.intf.types.ChangeBaseRefFilterExprCmd setFilter(ValueExpr filter) {
      schema.runtime.err.SchemaException.ensure(filter != null);
      return new ChangeBaseRefFilterExprCmd(userId, filter);
    }

    public override bool Equals(object obj) {
      return obj is ChangeBaseRefFilterExprCmd && eq((ChangeBaseRefFilterExprCmd) obj);
    }

    public virtual bool eq(ChangeBaseRefFilterExprCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares the id first and compares the filter only when the ids match.
      return eqUserId(this, obj) && eqFilter(this, obj);
    }

    private static bool eqUserId(elmevio.logic.intf.types.ChangeBaseRefFilterExprCmd o1, elmevio.logic.intf.types.ChangeBaseRefFilterExprCmd o2) {
      string userId1 = o1.getUserId();
      string userId2 = o2.getUserId();
      if (userId1 == null) {
        return userId2 == null;
      }
      // The id is compared with StringImpl.equals. GetHashCode hashes the id with the matching
      // StringImpl.hashCode, so equal ids always give equal hash parts.
      return userId2 != null && com.ms.vjsharp.lang.StringImpl.equals(userId1, (object) userId2);
    }

    private static bool eqFilter(elmevio.logic.intf.types.ChangeBaseRefFilterExprCmd o1, elmevio.logic.intf.types.ChangeBaseRefFilterExprCmd o2) {
      ValueExpr filter1 = o1.getFilter();
      ValueExpr filter2 = o2.getFilter();
      if (filter1 == null) {
        return filter2 == null;
      }
      return filter2 != null && filter1.eq(filter2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("userId=");
      buffer.append(getUserId());
      buffer.append(", ");
      buffer.append("filter=");
      buffer.append((object) getFilter());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// The hash is TYPE_HASH XOR (id hash + 2134472598) XOR (filter hash + 1696011464). Both fields
    /// are dereferenced directly, which relies on the non-null rule kept by create and the setters.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
        h ^= filter.GetHashCode() + 1696011464;
        // A computed zero is replaced by TYPE_HASH so the cached value is never zero after the
        // first call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
