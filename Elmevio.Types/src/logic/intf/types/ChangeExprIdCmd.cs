/*
 * Holds an immutable command value made of two required strings, a user id and an expression id.
 * create and both setters require non-null values, and each setter returns a new instance.
 * Equality compares the strings with StringImpl.equals. The hash combines their StringImpl hashes
 * and is cached after the first call.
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
  public class ChangeExprIdCmd : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Starting value for the hash; the exprId constant also appears in another command type, so
    /// this value tells the types apart.
    /// </summary>
    private const int TYPE_HASH = -789359814;

    /// <summary>
    /// Hash cache, where 0 means not computed yet.
    /// </summary>
    private int hash;

    private readonly string userId;

    private readonly string exprId;

    /// <summary>
    /// Private, so every instance comes from create or a setter, which check both strings first.
    /// </summary>
    private ChangeExprIdCmd(string userId, string exprId) {
      hash = 0;
      this.userId = userId;
      this.exprId = exprId;
    }

    /// <summary>
    /// Unlike the optional expression id in other commands, exprId is mandatory here.
    /// </summary>
    public static elmevio.logic.intf.types.ChangeExprIdCmd create(string userId, string exprId) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      schema.runtime.err.SchemaException.ensure(exprId != null);
      return new ChangeExprIdCmd(userId, exprId);
    }

    public virtual string getUserId() {
      return userId;
    }

    public virtual string getExprId() {
      return exprId;
    }

    public virtual elmevio.logic.intf.types.ChangeExprIdCmd setUserId(string userId) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      return new ChangeExprIdCmd(userId, exprId);
    }

    public virtual elmevio.logic.intf.types.ChangeExprIdCmd setExprId(string exprId) {
      schema.runtime.err.SchemaException.ensure(exprId != null);
      return new ChangeExprIdCmd(userId, exprId);
    }

    public override bool Equals(object obj) {
      return obj is ChangeExprIdCmd && eq((ChangeExprIdCmd) obj);
    }

    public virtual bool eq(ChangeExprIdCmd obj) {
      if (obj == null) {
        return false;
      }
      // The object casts give a plain reference comparison, so an instance equals itself at once.
      if ((object) this == (object) obj) {
        return true;
      }
      // Both strings are compared and hashed through StringImpl, which keeps eq and GetHashCode
      // consistent with each other.
      return eqUserId(this, obj) && eqExprId(this, obj);
    }

    private static bool eqUserId(elmevio.logic.intf.types.ChangeExprIdCmd o1, elmevio.logic.intf.types.ChangeExprIdCmd o2) {
      string userId1 = o1.getUserId();
      string userId2 = o2.getUserId();
      if (userId1 == null) {
        return userId2 == null;
      }
      return userId2 != null && com.ms.vjsharp.lang.StringImpl.equals(userId1, (object) userId2);
    }

    private static bool eqExprId(elmevio.logic.intf.types.ChangeExprIdCmd o1, elmevio.logic.intf.types.ChangeExprIdCmd o2) {
      string exprId1 = o1.getExprId();
      string exprId2 = o2.getExprId();
      if (exprId1 == null) {
        return exprId2 == null;
      }
      return exprId2 != null && com.ms.vjsharp.lang.StringImpl.equals(exprId1, (object) exprId2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("userId=");
      buffer.append(getUserId());
      buffer.append(", ");
      buffer.append("exprId=");
      buffer.append(getExprId());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// h starts at TYPE_HASH, and each string's hash plus its constant is XORed in.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(exprId) + 1681351488;
        // An exactly-zero result is replaced by TYPE_HASH, so 0 stays reserved for not computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
