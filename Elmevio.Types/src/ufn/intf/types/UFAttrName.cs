/*
 * Immutable value that pairs an entity reference, an attribute reference, a name and an optional
 * expression format. Instances come only from create, which requires the first three to be
 * non-null. Each set method copies the other fields into a fresh instance, so an existing object
 * never changes and its cached hash stays valid. eq compares all four fields through null-aware
 * helpers, and GetHashCode mixes the same four fields.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFAttrName : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Starting value of the hash mix, and also the value stored when the mix comes out as exactly
    /// 0.
    /// </summary>
    private const int TYPE_HASH = -873089587;

    /// <summary>
    /// Lazily computed hash, where 0 means not yet computed; GetHashCode fills it on its first
    /// call.
    /// </summary>
    private int hash;

    private readonly EntityRef ent;

    private readonly AttrRef attr;

    private readonly string name;

    private readonly elmevio.ufn.intf.types.ExprFormat format;

    /// <summary>
    /// Private, so every instance is built through create or a set method and so passes their
    /// checks; each new instance starts with an empty hash cache.
    /// </summary>
    private UFAttrName(EntityRef ent, AttrRef attr, string name, elmevio.ufn.intf.types.ExprFormat format) {
      hash = 0;
      this.ent = ent;
      this.attr = attr;
      this.name = name;
      this.format = format;
    }

    /// <summary>
    /// SchemaException.ensure checks that entity, attribute and name are non-null; only the format
    /// is allowed to be null.
    /// </summary>
    public static elmevio.ufn.intf.types.UFAttrName create(EntityRef ent, AttrRef attr, string name, elmevio.ufn.intf.types.ExprFormat formatOrNull) {
      schema.runtime.err.SchemaException.ensure(ent != null);
      schema.runtime.err.SchemaException.ensure(attr != null);
      schema.runtime.err.SchemaException.ensure(name != null);
      return new UFAttrName(ent, attr, name, formatOrNull);
    }

    public virtual EntityRef getEnt() {
      return ent;
    }

    public virtual AttrRef getAttr() {
      return attr;
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.ufn.intf.types.ExprFormat tryGetFormat() {
      return format;
    }

    /// <summary>
    /// Returns a copy with the new entity and the other three fields unchanged, leaving this object
    /// as it is; the copy computes its own hash.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFAttrName setEnt(EntityRef ent) {
      schema.runtime.err.SchemaException.ensure(ent != null);
      return new UFAttrName(ent, attr, name, format);
    }

    public virtual elmevio.ufn.intf.types.UFAttrName setAttr(AttrRef attr) {
      schema.runtime.err.SchemaException.ensure(attr != null);
      return new UFAttrName(ent, attr, name, format);
    }

    public virtual elmevio.ufn.intf.types.UFAttrName setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new UFAttrName(ent, attr, name, format);
    }

    /// <summary>
    /// The only setter without a check, so passing null gives a copy with no format.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFAttrName setFormat(elmevio.ufn.intf.types.ExprFormat formatOrNull) {
      return new UFAttrName(ent, attr, name, formatOrNull);
    }

    public override bool Equals(object obj) {
      return obj is UFAttrName && eq((UFAttrName) obj);
    }

    /// <summary>
    /// Returns early for null and for the same instance, then needs all four fields to match; the
    /// &amp;&amp; chain stops at the first field that differs.
    /// </summary>
    public virtual bool eq(UFAttrName obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEnt(this, obj) && eqAttr(this, obj) && eqName(this, obj) && eqFormat(this, obj);
    }

    private static bool eqEnt(elmevio.ufn.intf.types.UFAttrName o1, elmevio.ufn.intf.types.UFAttrName o2) {
      EntityRef ent1 = o1.getEnt();
      EntityRef ent2 = o2.getEnt();
      if (ent1 == null) {
        return ent2 == null;
      }
      return ent2 != null && ent1.eq(ent2);
    }

    private static bool eqAttr(elmevio.ufn.intf.types.UFAttrName o1, elmevio.ufn.intf.types.UFAttrName o2) {
      AttrRef attr1 = o1.getAttr();
      AttrRef attr2 = o2.getAttr();
      if (attr1 == null) {
        return attr2 == null;
      }
      return attr2 != null && attr1.eq(attr2);
    }

    private static bool eqName(elmevio.ufn.intf.types.UFAttrName o1, elmevio.ufn.intf.types.UFAttrName o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    /// <summary>
    /// Format is the field that may be null, so two objects with no format count as equal here,
    /// while one with a format and one without do not.
    /// </summary>
    private static bool eqFormat(elmevio.ufn.intf.types.UFAttrName o1, elmevio.ufn.intf.types.UFAttrName o2) {
      elmevio.ufn.intf.types.ExprFormat format1 = o1.tryGetFormat();
      elmevio.ufn.intf.types.ExprFormat format2 = o2.tryGetFormat();
      if (format1 == null) {
        return format2 == null;
      }
      return format2 != null && format1.eq(format2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ent=");
      buffer.append((object) getEnt());
      buffer.append(", ");
      buffer.append("attr=");
      buffer.append((object) getAttr());
      buffer.append(", ");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("format=");
      buffer.append((object) tryGetFormat());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once and cached; ent, attr and name are dereferenced without a null test because
    /// create and the setters keep them non-null.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= ent.GetHashCode() + 1227375003;
        h ^= attr.GetHashCode() + -606193855;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        // A null format adds only the constant, while a present format has its own hash added to
        // the constant first.
        h ^= format != null ? format.GetHashCode() + 1701724487 : 1701724487;
        // A mix of exactly 0 is swapped for the seed, because a stored 0 would look uncomputed and
        // force a recompute on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
