/*
 * Holds one immutable record of an entity reference, an attribute reference, a value expression, a
 * data type and an optional format. create checks that the first four are non-null. Each setX
 * returns a new instance with one field replaced and leaves the receiver unchanged. Equality
 * compares all five fields through their own eq methods in declaration order. The hash is computed
 * lazily from the same five fields and cached in the only mutable field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFExpr : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the hash, and also the value stored when the mixed hash comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -1794668506;

    /// <summary>
    /// Cached hash, where zero means not yet computed; this is why GetHashCode never stores zero.
    /// </summary>
    private int hash;

    private readonly EntityRef entity;

    private readonly AttrRef attr;

    private readonly ValueExpr expr;

    private readonly DataType type;

    /// <summary>
    /// The only field allowed to be null: tryGetFormat and setFormat pass null through, and
    /// equality and hashing handle a null format separately.
    /// </summary>
    private readonly elmevio.ufn.intf.types.ExprFormat format;

    /// <summary>
    /// Performs no checks itself; only create and the setters call it, and they do the non-null
    /// checks first.
    /// </summary>
    private UFExpr(EntityRef entity, AttrRef attr, ValueExpr expr, DataType type, elmevio.ufn.intf.types.ExprFormat format) {
      hash = 0;
      this.entity = entity;
      this.attr = attr;
      this.expr = expr;
      this.type = type;
      this.format = format;
    }

    /// <summary>
    /// Rejects a null entity, attr, expr or type through SchemaException.ensure before
    /// constructing; formatOrNull may be null.
    /// </summary>
    public static elmevio.ufn.intf.types.UFExpr create(EntityRef entity, AttrRef attr, ValueExpr expr, DataType type, elmevio.ufn.intf.types.ExprFormat formatOrNull) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(attr != null);
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      return new UFExpr(entity, attr, expr, type, formatOrNull);
    }

    public virtual EntityRef getEntity() {
      return entity;
    }

    public virtual AttrRef getAttr() {
      return attr;
    }

    public virtual ValueExpr getExpr() {
      return expr;
    }

    public virtual DataType getType() {
      return type;
    }

    public virtual elmevio.ufn.intf.types.ExprFormat tryGetFormat() {
      return format;
    }

    public virtual elmevio.ufn.intf.types.UFExpr setEntity(EntityRef entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new UFExpr(entity, attr, expr, type, format);
    }

    public virtual elmevio.ufn.intf.types.UFExpr setAttr(AttrRef attr) {
      schema.runtime.err.SchemaException.ensure(attr != null);
      return new UFExpr(entity, attr, expr, type, format);
    }

    public virtual elmevio.ufn.intf.types.UFExpr setExpr(ValueExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new UFExpr(entity, attr, expr, type, format);
    }

    public virtual elmevio.ufn.intf.types.UFExpr setType(DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new UFExpr(entity, attr, expr, type, format);
    }

    /// <summary>
    /// Unlike the other setters this accepts null, which clears the format on the returned copy.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFExpr setFormat(elmevio.ufn.intf.types.ExprFormat formatOrNull) {
      return new UFExpr(entity, attr, expr, type, formatOrNull);
    }

    /// <summary>
    /// Anything that is not a UFExpr, including null, is unequal; otherwise the typed eq decides.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is UFExpr && eq((UFExpr) obj);
    }

    public virtual bool eq(UFExpr obj) {
      if (obj == null) {
        return false;
      }
      // The same reference short-circuits the field-by-field comparison.
      if ((object) this == (object) obj) {
        return true;
      }
      // The && chain stops at the first field that differs, so later and possibly costlier
      // comparisons are skipped.
      return eqEntity(this, obj) && eqAttr(this, obj) && eqExpr(this, obj) && eqType(this, obj) && eqFormat(this, obj);
    }

    /// <summary>
    /// Each eqX helper treats two nulls as equal and a single null as unequal, then defers to the
    /// field type's own eq.
    /// </summary>
    private static bool eqEntity(elmevio.ufn.intf.types.UFExpr o1, elmevio.ufn.intf.types.UFExpr o2) {
      EntityRef entity1 = o1.getEntity();
      EntityRef entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && entity1.eq(entity2);
    }

    private static bool eqAttr(elmevio.ufn.intf.types.UFExpr o1, elmevio.ufn.intf.types.UFExpr o2) {
      AttrRef attr1 = o1.getAttr();
      AttrRef attr2 = o2.getAttr();
      if (attr1 == null) {
        return attr2 == null;
      }
      return attr2 != null && attr1.eq(attr2);
    }

    private static bool eqExpr(elmevio.ufn.intf.types.UFExpr o1, elmevio.ufn.intf.types.UFExpr o2) {
      ValueExpr expr1 = o1.getExpr();
      ValueExpr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqType(elmevio.ufn.intf.types.UFExpr o1, elmevio.ufn.intf.types.UFExpr o2) {
      DataType type1 = o1.getType();
      DataType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    private static bool eqFormat(elmevio.ufn.intf.types.UFExpr o1, elmevio.ufn.intf.types.UFExpr o2) {
      elmevio.ufn.intf.types.ExprFormat format1 = o1.tryGetFormat();
      elmevio.ufn.intf.types.ExprFormat format2 = o2.tryGetFormat();
      if (format1 == null) {
        return format2 == null;
      }
      return format2 != null && format1.eq(format2);
    }

    /// <summary>
    /// Renders {entity=..., attr=..., expr=..., type=..., format=...} using each field's own string
    /// form, so a missing format shows as null.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entity=");
      buffer.append((object) getEntity());
      buffer.append(", ");
      buffer.append("attr=");
      buffer.append((object) getAttr());
      buffer.append(", ");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append(", ");
      buffer.append("format=");
      buffer.append((object) tryGetFormat());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs each field's hash, offset by its own constant, into the seed; a null format contributes
    /// just its constant, so hashing never dereferences it.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= entity.GetHashCode() + 1672228147;
        h ^= attr.GetHashCode() + -606193855;
        h ^= expr.GetHashCode() + -606070971;
        h ^= type.GetHashCode() + -605623158;
        h ^= format != null ? format.GetHashCode() + 1701724487 : 1701724487;
        // A zero result is replaced by the seed so that the cache test above does not treat it as
        // uncomputed and recompute on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
