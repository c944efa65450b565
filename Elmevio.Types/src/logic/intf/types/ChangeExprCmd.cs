/*
 * Holds an immutable command value that carries a user id, an ERSchema, an expression string, an
 * optional expression id and a UFNames value. create and the setters require every field except
 * the expression id to be non-null. Each setter returns a new instance with one field replaced.
 * Equality walks the five fields in declaration order and stops at the first mismatch. The hash
 * mixes all five fields and is cached after the first call.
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
  /// <summary>
  /// Inside this class the field named schema hides the schema namespace, so runtime types are
  /// reached through global::.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ChangeExprCmd : global::schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Starting value for the hash; the userId, exprId and ufn constants below also appear in other
    /// command types, so this value is what separates them.
    /// </summary>
    private const int TYPE_HASH = -1489093355;

    /// <summary>
    /// Hash cache, where 0 means not computed yet.
    /// </summary>
    private int hash;

    private readonly string userId;

    private readonly ERSchema schema;

    private readonly string expr;

    /// <summary>
    /// Optional: null when no expression id is given, and the only field here that may be null.
    /// </summary>
    private readonly string exprId;

    private readonly UFNames ufn;

    /// <summary>
    /// Private, so every instance passes through create or a setter, which check their arguments
    /// first.
    /// </summary>
    private ChangeExprCmd(string userId, ERSchema schema, string expr, string exprId, UFNames ufn) {
      hash = 0;
      this.userId = userId;
      this.schema = schema;
      this.expr = expr;
      this.exprId = exprId;
      this.ufn = ufn;
    }

    /// <summary>
    /// exprIdOrNull is passed on without a check, unlike the other four arguments.
    /// </summary>
    public static elmevio.logic.intf.types.ChangeExprCmd create(string userId, ERSchema schema, string expr, string exprIdOrNull, UFNames ufn) {
      global::schema.runtime.err.SchemaException.ensure(userId != null);
      global::schema.runtime.err.SchemaException.ensure(schema != null);
      global::schema.runtime.err.SchemaException.ensure(expr != null);
      global::schema.runtime.err.SchemaException.ensure(ufn != null);
      return new ChangeExprCmd(userId, schema, expr, exprIdOrNull, ufn);
    }

    public virtual string getUserId() {
      return userId;
    }

    public virtual ERSchema getSchema() {
      return schema;
    }

    public virtual string getExpr() {
      return expr;
    }

    /// <summary>
    /// Returns null when the command has no expression id, so callers must handle that case.
    /// </summary>
    public virtual string tryGetExprId() {
      return exprId;
    }

    public virtual UFNames getUfn() {
      return ufn;
    }

    public virtual elmevio.logic.intf.types.ChangeExprCmd setUserId(string userId) {
      global::schema.runtime.err.SchemaException.ensure(userId != null);
      return new ChangeExprCmd(userId, schema, expr, exprId, ufn);
    }

    public virtual elmevio.logic.intf.types.ChangeExprCmd setSchema(ERSchema schema) {
      global::schema.runtime.err.SchemaException.ensure(schema != null);
      return new ChangeExprCmd(userId, schema, expr, exprId, ufn);
    }

    public virtual elmevio.logic.intf.types.ChangeExprCmd setExpr(string expr) {
      global::schema.runtime.err.SchemaException.ensure(expr != null);
      return new ChangeExprCmd(userId, schema, expr, exprId, ufn);
    }

    /// <summary>
    /// Accepts null, which gives a copy without an expression id; every other setter rejects null.
    /// </summary>
    public virtual elmevio.logic.intf.types.ChangeExprCmd setExprId(string exprIdOrNull) {
      return new ChangeExprCmd(userId, schema, expr, exprIdOrNull, ufn);
    }

    public virtual elmevio.logic.intf.types.ChangeExprCmd setUfn(UFNames ufn) {
      global::schema.runtime.err.SchemaException.ensure(ufn != null);
      return new ChangeExprCmd(userId, schema, expr, exprId, ufn);
    }

    public override bool Equals(object obj) {
      return obj is ChangeExprCmd && eq((ChangeExprCmd) obj);
    }

    public virtual bool eq(ChangeExprCmd obj) {
      if (obj == null) {
        return false;
      }
      // The object casts force a reference comparison, so comparing an instance with itself skips
      // all field checks.
      if ((object) this == (object) obj) {
        return true;
      }
      // The && chain stops at the first differing field, in the order userId, schema, expr,
      // exprId, ufn.
      return eqUserId(this, obj) && eqSchema(this, obj) && eqExpr(this, obj) && eqExprId(this, obj) && eqUfn(this, obj);
    }

    private static bool eqUserId(elmevio.logic.intf.types.ChangeExprCmd o1, elmevio.logic.intf.types.ChangeExprCmd o2) {
      string userId1 = o1.getUserId();
      string userId2 = o2.getUserId();
      if (userId1 == null) {
        return userId2 == null;
      }
      return userId2 != null && com.ms.vjsharp.lang.StringImpl.equals(userId1, (object) userId2);
    }

    private static bool eqSchema(elmevio.logic.intf.types.ChangeExprCmd o1, elmevio.logic.intf.types.ChangeExprCmd o2) {
      ERSchema schema1 = o1.getSchema();
      ERSchema schema2 = o2.getSchema();
      if (schema1 == null) {
        return schema2 == null;
      }
      // Uses ERSchema.eq, so distinct but equal schemas count as the same.
      return schema2 != null && schema1.eq(schema2);
    }

    private static bool eqExpr(elmevio.logic.intf.types.ChangeExprCmd o1, elmevio.logic.intf.types.ChangeExprCmd o2) {
      string expr1 = o1.getExpr();
      string expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && com.ms.vjsharp.lang.StringImpl.equals(expr1, (object) expr2);
    }

    private static bool eqExprId(elmevio.logic.intf.types.ChangeExprCmd o1, elmevio.logic.intf.types.ChangeExprCmd o2) {
      string exprId1 = o1.tryGetExprId();
      string exprId2 = o2.tryGetExprId();
      // Two commands without an expression id are equal on this field, but one with an id and one
      // without never are.
      if (exprId1 == null) {
        return exprId2 == null;
      }
      return exprId2 != null && com.ms.vjsharp.lang.StringImpl.equals(exprId1, (object) exprId2);
    }

    private static bool eqUfn(elmevio.logic.intf.types.ChangeExprCmd o1, elmevio.logic.intf.types.ChangeExprCmd o2) {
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
      buffer.append("expr=");
      buffer.append(getExpr());
      buffer.append(", ");
      buffer.append("exprId=");
      buffer.append(tryGetExprId());
      buffer.append(", ");
      buffer.append("ufn=");
      buffer.append((object) getUfn());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// h starts at TYPE_HASH, and each field's hash plus its own constant is XORed in. Equal
    /// commands therefore hash alike only if ERSchema and UFNames keep their GetHashCode in line
    /// with their eq.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
        h ^= schema.GetHashCode() + 2062515953;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(expr) + -606070971;
        // A null exprId contributes its constant alone, so a command without an id hashes without
        // dereferencing the field.
        h ^= exprId != null ? com.ms.vjsharp.lang.StringImpl.hashCode(exprId) + 1681351488 : 1681351488;
        h ^= ufn.GetHashCode() + 1227390125;
        // If the XORs cancel to exactly 0, TYPE_HASH is stored instead, so 0 keeps meaning not
        // computed and the cached value is never recomputed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
