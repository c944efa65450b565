/*
 * Immutable description of an entity: its EntityRef, a name, an optional DefaultFieldsOld value
 * held in deprecated_fields, and a required DefaultFields value. create requires ent, name and
 * defFields to be non-null and lets deprecated_fields be null. The setters keep the same rules and
 * return a new instance each time. eq compares all four fields with null-aware helpers, and
 * GetHashCode caches a mix of the same four. Instances are the elements held by UFEntityArray and
 * UFEntityDict.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFEntityName : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Starting value of the hash mix and the fallback stored when the mix is 0.
    /// </summary>
    private const int TYPE_HASH = 1659817599;

    /// <summary>
    /// Cached hash, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly EntityRef ent;

    private readonly string name;

    /// <summary>
    /// Optional, and the only field that may be null; this is why its getter is
    /// tryGetDeprecated_fields rather than a plain get.
    /// </summary>
    private readonly elmevio.ufn.intf.types.DefaultFieldsOld deprecated_fields;

    /// <summary>
    /// Required; create and setDefFields both insist on a non-null value.
    /// </summary>
    private readonly elmevio.ufn.intf.types.DefaultFields defFields;

    private UFEntityName(EntityRef ent, string name, elmevio.ufn.intf.types.DefaultFieldsOld deprecated_fields, elmevio.ufn.intf.types.DefaultFields defFields) {
      hash = 0;
      this.ent = ent;
      this.name = name;
      this.deprecated_fields = deprecated_fields;
      this.defFields = defFields;
    }

    /// <summary>
    /// Precondition: ent, name and defFields must be non-null, while deprecated_fieldsOrNull may be
    /// null.
    /// </summary>
    public static elmevio.ufn.intf.types.UFEntityName create(EntityRef ent, string name, elmevio.ufn.intf.types.DefaultFieldsOld deprecated_fieldsOrNull, elmevio.ufn.intf.types.DefaultFields defFields) {
      schema.runtime.err.SchemaException.ensure(ent != null);
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(defFields != null);
      return new UFEntityName(ent, name, deprecated_fieldsOrNull, defFields);
    }

    public virtual EntityRef getEnt() {
      return ent;
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.ufn.intf.types.DefaultFieldsOld tryGetDeprecated_fields() {
      return deprecated_fields;
    }

    public virtual elmevio.ufn.intf.types.DefaultFields getDefFields() {
      return defFields;
    }

    /// <summary>
    /// Returns a copy with the new entity and the other three fields carried over; the receiver is
    /// left as it is.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFEntityName setEnt(EntityRef ent) {
      schema.runtime.err.SchemaException.ensure(ent != null);
      return new UFEntityName(ent, name, deprecated_fields, defFields);
    }

    public virtual elmevio.ufn.intf.types.UFEntityName setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new UFEntityName(ent, name, deprecated_fields, defFields);
    }

    /// <summary>
    /// No check here, so passing null gives a copy without deprecated fields.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFEntityName setDeprecated_fields(elmevio.ufn.intf.types.DefaultFieldsOld deprecated_fieldsOrNull) {
      return new UFEntityName(ent, name, deprecated_fieldsOrNull, defFields);
    }

    public virtual elmevio.ufn.intf.types.UFEntityName setDefFields(elmevio.ufn.intf.types.DefaultFields defFields) {
      schema.runtime.err.SchemaException.ensure(defFields != null);
      return new UFEntityName(ent, name, deprecated_fields, defFields);
    }

    public override bool Equals(object obj) {
      return obj is UFEntityName && eq((UFEntityName) obj);
    }

    /// <summary>
    /// Returns early for null or the same instance, then needs entity, name, deprecated fields and
    /// default fields all to match, stopping at the first mismatch.
    /// </summary>
    public virtual bool eq(UFEntityName obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEnt(this, obj) && eqName(this, obj) && eqDeprecated_fields(this, obj) && eqDefFields(this, obj);
    }

    private static bool eqEnt(elmevio.ufn.intf.types.UFEntityName o1, elmevio.ufn.intf.types.UFEntityName o2) {
      EntityRef ent1 = o1.getEnt();
      EntityRef ent2 = o2.getEnt();
      if (ent1 == null) {
        return ent2 == null;
      }
      return ent2 != null && ent1.eq(ent2);
    }

    private static bool eqName(elmevio.ufn.intf.types.UFEntityName o1, elmevio.ufn.intf.types.UFEntityName o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    /// <summary>
    /// Both absent counts as equal, while only one absent makes the two objects differ.
    /// </summary>
    private static bool eqDeprecated_fields(elmevio.ufn.intf.types.UFEntityName o1, elmevio.ufn.intf.types.UFEntityName o2) {
      elmevio.ufn.intf.types.DefaultFieldsOld deprecated_fields1 = o1.tryGetDeprecated_fields();
      elmevio.ufn.intf.types.DefaultFieldsOld deprecated_fields2 = o2.tryGetDeprecated_fields();
      if (deprecated_fields1 == null) {
        return deprecated_fields2 == null;
      }
      return deprecated_fields2 != null && deprecated_fields1.eq(deprecated_fields2);
    }

    private static bool eqDefFields(elmevio.ufn.intf.types.UFEntityName o1, elmevio.ufn.intf.types.UFEntityName o2) {
      elmevio.ufn.intf.types.DefaultFields defFields1 = o1.getDefFields();
      elmevio.ufn.intf.types.DefaultFields defFields2 = o2.getDefFields();
      if (defFields1 == null) {
        return defFields2 == null;
      }
      return defFields2 != null && defFields1.eq(defFields2);
    }

    /// <summary>
    /// Prints each field as name=value inside braces, in the same order used by eq and GetHashCode.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ent=");
      buffer.append((object) getEnt());
      buffer.append(", ");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("deprecated_fields=");
      buffer.append((object) tryGetDeprecated_fields());
      buffer.append(", ");
      buffer.append("defFields=");
      buffer.append((object) getDefFields());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// ent, name and defFields are dereferenced without null tests because create and the setters
    /// keep them non-null.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= ent.GetHashCode() + 1227375003;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        // When deprecated_fields is null, only -951739531 is XORed in; otherwise that constant is
        // first added to the field's hash.
        h ^= deprecated_fields != null ? deprecated_fields.GetHashCode() + -951739531 : -951739531;
        h ^= defFields.GetHashCode() + -1522693170;
        // A mix of exactly 0 is replaced by TYPE_HASH, because a stored 0 would look uncomputed
        // and cause a recompute on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
