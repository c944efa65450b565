/*
 * An immutable record that pairs an entity reference, a value expression and its data type, plus
 * an optional attribute reference and an optional name. create rejects a null entity, expression
 * or type. Each setX returns a fresh copy with one field changed, checks the same three required
 * fields, and accepts null for the two optional ones. eq compares the fields in a fixed order
 * through null-aware helpers, and compares the name as a string. GetHashCode caches a combined
 * hash in the one mutable field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFPotExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -299145703;

    /// <summary>
    /// Cached hash, 0 until the first GetHashCode call.
    /// </summary>
    private int hash;

    private readonly EntityRef entity;

    private readonly ValueExpr expr;

    private readonly DataType type;

    private readonly AttrRef attr;

    /// <summary>
    /// Optional; compared and hashed through StringImpl, so equal strings match even when they are
    /// different references.
    /// </summary>
    private readonly string name;

    /// <summary>
    /// Does no validation; create and the setters make sure entity, expr and type are non-null
    /// before they call it.
    /// </summary>
    private UFPotExpr(EntityRef entity, ValueExpr expr, DataType type, AttrRef attr, string name) {
      hash = 0;
      this.entity = entity;
      this.expr = expr;
      this.type = type;
      this.attr = attr;
      this.name = name;
    }

    /// <summary>
    /// Fails at the first null among entity, expr and type; attrOrNull and nameOrNull are stored as
    /// given.
    /// </summary>
    public static elmevio.ufn.intf.types.UFPotExpr create(EntityRef entity, ValueExpr expr, DataType type, AttrRef attrOrNull, string nameOrNull) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      return new UFPotExpr(entity, expr, type, attrOrNull, nameOrNull);
    }

    public virtual EntityRef getEntity() {
      return entity;
    }

    public virtual ValueExpr getExpr() {
      return expr;
    }

    public virtual DataType getType() {
      return type;
    }

    public virtual AttrRef tryGetAttr() {
      return attr;
    }

    public virtual string tryGetName() {
      return name;
    }

    public virtual elmevio.ufn.intf.types.UFPotExpr setEntity(EntityRef entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new UFPotExpr(entity, expr, type, attr, name);
    }

    public virtual elmevio.ufn.intf.types.UFPotExpr setExpr(ValueExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new UFPotExpr(entity, expr, type, attr, name);
    }

    public virtual elmevio.ufn.intf.types.UFPotExpr setType(DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new UFPotExpr(entity, expr, type, attr, name);
    }

    /// <summary>
    /// Passing null drops the attribute from the returned copy.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFPotExpr setAttr(AttrRef attrOrNull) {
      return new UFPotExpr(entity, expr, type, attrOrNull, name);
    }

    public virtual elmevio.ufn.intf.types.UFPotExpr setName(string nameOrNull) {
      return new UFPotExpr(entity, expr, type, attr, nameOrNull);
    }

    public override bool Equals(object obj) {
      return obj is UFPotExpr && eq((UFPotExpr) obj);
    }

    public virtual bool eq(UFPotExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Stops at the first field that differs, checking in the order entity, expr, type, attr,
      // name.
      return eqEntity(this, obj) && eqExpr(this, obj) && eqType(this, obj) && eqAttr(this, obj) && eqName(this, obj);
    }

    private static bool eqEntity(elmevio.ufn.intf.types.UFPotExpr o1, elmevio.ufn.intf.types.UFPotExpr o2) {
      EntityRef entity1 = o1.getEntity();
      EntityRef entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && entity1.eq(entity2);
    }

    private static bool eqExpr(elmevio.ufn.intf.types.UFPotExpr o1, elmevio.ufn.intf.types.UFPotExpr o2) {
      ValueExpr expr1 = o1.getExpr();
      ValueExpr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqType(elmevio.ufn.intf.types.UFPotExpr o1, elmevio.ufn.intf.types.UFPotExpr o2) {
      DataType type1 = o1.getType();
      DataType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    private static bool eqAttr(elmevio.ufn.intf.types.UFPotExpr o1, elmevio.ufn.intf.types.UFPotExpr o2) {
      AttrRef attr1 = o1.tryGetAttr();
      AttrRef attr2 = o2.tryGetAttr();
      if (attr1 == null) {
        return attr2 == null;
      }
      return attr2 != null && attr1.eq(attr2);
    }

    /// <summary>
    /// Two absent names are equal and an absent name never equals a present one; otherwise the
    /// characters are compared through StringImpl.equals.
    /// </summary>
    private static bool eqName(elmevio.ufn.intf.types.UFPotExpr o1, elmevio.ufn.intf.types.UFPotExpr o2) {
      string name1 = o1.tryGetName();
      string name2 = o2.tryGetName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entity=");
      buffer.append((object) getEntity());
      buffer.append(", ");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append(", ");
      buffer.append("attr=");
      buffer.append((object) tryGetAttr());
      buffer.append(", ");
      buffer.append("name=");
      buffer.append(tryGetName());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once and cached; it calls GetHashCode on entity, expr and type directly, which
    /// relies on them being non-null.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= entity.GetHashCode() + 1672228147;
        h ^= expr.GetHashCode() + -606070971;
        h ^= type.GetHashCode() + -605623158;
        // An absent attr adds only its constant, so here a missing attr and one whose hash is 0
        // look the same.
        h ^= attr != null ? attr.GetHashCode() + -606193855 : -606193855;
        h ^= name != null ? com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061 : -605825061;
        // A combined value of 0 is stored as TYPE_HASH so that the cache is seen as filled on
        // later calls.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
