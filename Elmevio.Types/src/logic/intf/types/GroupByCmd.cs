/*
 * Carries the inputs of a group-by command as an immutable record: a user id string, the
 * GroupCmdItem to group by, a NewElemStyle and the ERSchema it applies to. create and each setter
 * run SchemaException.ensure against null for their arguments, so all four fields are set in every
 * instance, and setters return a new command instead of changing the current one. eq compares the
 * user id by string content and the other fields by their own eq, in declaration order.
 * GetHashCode folds the four field hashes into TYPE_HASH once and caches the result in hash.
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
  public class GroupByCmd : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Used in place of a computed hash of 0, so the cached 0 keeps its meaning of not yet
    /// computed.
    /// </summary>
    private const int TYPE_HASH = -1045678524;

    /// <summary>
    /// Cached hash; 0 means not computed yet, and GetHashCode writes it after construction.
    /// </summary>
    private int hash;

    private readonly string userId;

    private readonly GroupCmdItem expr;

    private readonly NewElemStyle style;

    private readonly ERSchema erSchema;

    /// <summary>
    /// No validation here; every path into it goes through create or a setter that has already
    /// checked its argument.
    /// </summary>
    private GroupByCmd(string userId, GroupCmdItem expr, NewElemStyle style, ERSchema erSchema) {
      hash = 0;
      this.userId = userId;
      this.expr = expr;
      this.style = style;
      this.erSchema = erSchema;
    }

    /// <summary>
    /// Each of the four arguments is checked for null through SchemaException.ensure, in parameter
    /// order, before the command is built.
    /// </summary>
    public static elmevio.logic.intf.types.GroupByCmd create(string userId, GroupCmdItem expr, NewElemStyle style, ERSchema erSchema) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(style != null);
      schema.runtime.err.SchemaException.ensure(erSchema != null);
      return new GroupByCmd(userId, expr, style, erSchema);
    }

    public virtual string getUserId() {
      return userId;
    }

    public virtual GroupCmdItem getExpr() {
      return expr;
    }

    public virtual NewElemStyle getStyle() {
      return style;
    }

    public virtual ERSchema getErSchema() {
      return erSchema;
    }

    /// <summary>
    /// Returns a copy with only userId replaced, so code that still holds the earlier command sees
    /// the old user id.
    /// </summary>
    public virtual elmevio.logic.intf.types.GroupByCmd setUserId(string userId) {
      schema.runtime.err.SchemaException.ensure(userId != null);
      return new GroupByCmd(userId, expr, style, erSchema);
    }

    public virtual elmevio.logic.intf.types.GroupByCmd setExpr(GroupCmdItem expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new GroupByCmd(userId, expr, style, erSchema);
    }

    public virtual elmevio.logic.intf.types.GroupByCmd setStyle(NewElemStyle style) {
      schema.runtime.err.SchemaException.ensure(style != null);
      return new GroupByCmd(userId, expr, style, erSchema);
    }

    public virtual elmevio.logic.intf.types.GroupByCmd setErSchema(ERSchema erSchema) {
      schema.runtime.err.SchemaException.ensure(erSchema != null);
      return new GroupByCmd(userId, expr, style, erSchema);
    }

    public override bool Equals(object obj) {
      return obj is GroupByCmd && eq((GroupByCmd) obj);
    }

    public virtual bool eq(GroupByCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Evaluated left to right with short-circuiting, so a userId mismatch ends the comparison
      // before expr, style or erSchema are looked at.
      return eqUserId(this, obj) && eqExpr(this, obj) && eqStyle(this, obj) && eqErSchema(this, obj);
    }

    private static bool eqUserId(elmevio.logic.intf.types.GroupByCmd o1, elmevio.logic.intf.types.GroupByCmd o2) {
      string userId1 = o1.getUserId();
      string userId2 = o2.getUserId();
      if (userId1 == null) {
        return userId2 == null;
      }
      // Compares the ids by content through the StringImpl helper, so two separately built strings
      // with the same characters count as equal.
      return userId2 != null && com.ms.vjsharp.lang.StringImpl.equals(userId1, (object) userId2);
    }

    private static bool eqExpr(elmevio.logic.intf.types.GroupByCmd o1, elmevio.logic.intf.types.GroupByCmd o2) {
      GroupCmdItem expr1 = o1.getExpr();
      GroupCmdItem expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    /// <summary>
    /// Two null styles compare equal and one null compares unequal; otherwise NewElemStyle's own eq
    /// decides.
    /// </summary>
    private static bool eqStyle(elmevio.logic.intf.types.GroupByCmd o1, elmevio.logic.intf.types.GroupByCmd o2) {
      NewElemStyle style1 = o1.getStyle();
      NewElemStyle style2 = o2.getStyle();
      if (style1 == null) {
        return style2 == null;
      }
      return style2 != null && style1.eq(style2);
    }

    private static bool eqErSchema(elmevio.logic.intf.types.GroupByCmd o1, elmevio.logic.intf.types.GroupByCmd o2) {
      ERSchema erSchema1 = o1.getErSchema();
      ERSchema erSchema2 = o2.getErSchema();
      if (erSchema1 == null) {
        return erSchema2 == null;
      }
      return erSchema2 != null && erSchema1.eq(erSchema2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("userId=");
      // The user id is appended as a string and the other fields through the object overload,
      // giving text of the form {userId=u1, expr=..., style=..., erSchema=...}.
      buffer.append(getUserId());
      buffer.append(", ");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("style=");
      buffer.append((object) getStyle());
      buffer.append(", ");
      buffer.append("erSchema=");
      buffer.append((object) getErSchema());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The user id hash comes from the StringImpl helper, and each term adds its own constant
        // before the XOR so that equal field hashes do not cancel each other.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
        h ^= expr.GetHashCode() + -606070971;
        h ^= style.GetHashCode() + -1595512223;
        h ^= erSchema.GetHashCode() + -1002148354;
        // A mix of exactly 0 is swapped for TYPE_HASH so the zero test above does not recompute
        // the hash on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
