/*
 * Represents an immutable command value that pairs a user id string with a GroupByExpr, both
 * required. Construction goes through create or the two setters. Each checks its arguments with
 * SchemaException.ensure and returns a new instance, copying the field it does not replace.
 * Equality checks the id first with StringImpl.equals and then the expression with its own eq. The
 * combined hash is computed once and cached.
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
  public class ChangeBaseRefGroupByExprCmd : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 691786145;

    /// <summary>
    /// Cached hash, where zero means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly string userId;

    private readonly GroupByExpr gbExpr;

    /// <summary>
    /// Stores its arguments without checking them; the null checks happen in create and the
    /// setters.
    /// </summary>
    private ChangeBaseRefGroupByExprCmd(string userId, GroupByExpr gbExpr) {
      hash = 0;
      this.userId = userId;
      this.gbExpr = gbExpr;
    }

    public static elmevio.logic.intf.types.ChangeBaseRefGroupByExprCmd create(string userId, GroupByExpr gbExpr) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      schema.runtime.err.SchemaException.ensure(gbExpr != null);
      return new ChangeBaseRefGroupByExprCmd(userId, gbExpr);
    }

    public virtual string getUserId() {
      return userId;
    }

    public virtual GroupByExpr getGbExpr() {
      return gbExpr;
    }

    /// <summary>
    /// Returns a copy with the new id and the same group-by expression. The receiver is left
    /// untouched.
    /// </summary>
    public virtual elmevio.logic.intf.types.ChangeBaseRefGroupByExprCmd setUserId(string userId) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      return new ChangeBaseRefGroupByExprCmd(userId, gbExpr);
    }

    public virtual elmevio.logic.intf.types.ChangeBaseRefGroupByExprCmd setGbExpr(GroupByExpr gbExpr) {
      schema.runtime.err.SchemaException.ensure(gbExpr != null);
      return new ChangeBaseRefGroupByExprCmd(userId, gbExpr);
    }

    public override bool Equals(object obj) {
      return obj is ChangeBaseRefGroupByExprCmd && eq((ChangeBaseRefGroupByExprCmd) obj);
    }

    public virtual bool eq(ChangeBaseRefGroupByExprCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Short-circuits, so the expression is compared only when the ids match.
      return eqUserId(this, obj) && eqGbExpr(this, obj);
    }

    private static bool eqUserId(elmevio.logic.intf.types.ChangeBaseRefGroupByExprCmd o1, elmevio.logic.intf.types.ChangeBaseRefGroupByExprCmd o2) {
      string userId1 = o1.getUserId();
      string userId2 = o2.getUserId();
      if (userId1 == null) {
        return userId2 == null;
      }
      // The id is compared with StringImpl.equals, paired with StringImpl.hashCode in GetHashCode
      // so that ids which compare equal also hash equal.
      return userId2 != null && com.ms.vjsharp.lang.StringImpl.equals(userId1, (object) userId2);
    }

    private static bool eqGbExpr(elmevio.logic.intf.types.ChangeBaseRefGroupByExprCmd o1, elmevio.logic.intf.types.ChangeBaseRefGroupByExprCmd o2) {
      GroupByExpr gbExpr1 = o1.getGbExpr();
      GroupByExpr gbExpr2 = o2.getGbExpr();
      if (gbExpr1 == null) {
        return gbExpr2 == null;
      }
      return gbExpr2 != null && gbExpr1.eq(gbExpr2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("userId=");
      buffer.append(getUserId());
      buffer.append(", ");
      buffer.append("gbExpr=");
      buffer.append((object) getGbExpr());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Both fields are dereferenced without a null check, which relies on create and the setters
    /// having rejected null.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
        // The expression gets an offset distinct from the id's 2134472598, so the two parts are
        // not mixed symmetrically.
        h ^= gbExpr.GetHashCode() + 1717018304;
        // A computed zero is swapped for TYPE_HASH so the cache test above treats the hash as
        // filled.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
