/*
 * Holds an immutable triple of column name, input value and data type. create and each setter
 * check their argument for null and then build a fresh PK, so an instance never changes after
 * construction apart from its lazily cached hash. eq compares all three parts and GetHashCode
 * mixes the same three parts, so both look at the same data. Pks stores these objects keyed by
 * their column name.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.ui.appLogic.dialog.types;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ui.appLogic.mgrs.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PK : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Starting value for the hash mix. It is also stored instead of a computed 0, because 0 marks
    /// the cache as empty.
    /// </summary>
    private const int TYPE_HASH = 2555;

    /// <summary>
    /// Lazily computed hash, where 0 means not computed yet. GetHashCode fills it on first use,
    /// which is why it cannot be readonly.
    /// </summary>
    private int hash;

    private readonly string colname;

    private readonly StringInput value;

    private readonly DataType type;

    /// <summary>
    /// Performs no checks itself; create and the setters validate their arguments before calling
    /// it.
    /// </summary>
    private PK(string colname, StringInput value, DataType type) {
      hash = 0;
      this.colname = colname;
      this.value = value;
      this.type = type;
    }

    public static elmevio.ui.appLogic.mgrs.types.PK create(string colname, StringInput value, DataType type) {
      schema.runtime.err.SchemaException.ensure(colname != null);
      schema.runtime.err.SchemaException.ensure(value != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      return new PK(colname, value, type);
    }

    public virtual string getColname() {
      return colname;
    }

    public virtual StringInput getValue() {
      return value;
    }

    public virtual DataType getType() {
      return type;
    }

    /// <summary>
    /// Like setValue and setType, this builds a copy with one part replaced and leaves the receiver
    /// untouched. A null argument fails the ensure before any object is built.
    /// </summary>
    public virtual elmevio.ui.appLogic.mgrs.types.PK setColname(string colname) {
      schema.runtime.err.SchemaException.ensure(colname != null);
      return new PK(colname, value, type);
    }

    public virtual elmevio.ui.appLogic.mgrs.types.PK setValue(StringInput value) {
      schema.runtime.err.SchemaException.ensure(value != null);
      return new PK(colname, value, type);
    }

    public virtual elmevio.ui.appLogic.mgrs.types.PK setType(DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new PK(colname, value, type);
    }

    public override bool Equals(object obj) {
      return obj is PK && eq((PK) obj);
    }

    /// <summary>
    /// Null gives false, and the same reference gives true without comparing parts. Otherwise the
    /// name, value and type must all match, checked in that order and stopping at the first
    /// mismatch.
    /// </summary>
    public virtual bool eq(PK obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqColname(this, obj) && eqValue(this, obj) && eqType(this, obj);
    }

    /// <summary>
    /// For instances built through create and the setters both names are non-null, so the
    /// StringImpl.equals call decides the result.
    /// </summary>
    private static bool eqColname(elmevio.ui.appLogic.mgrs.types.PK o1, elmevio.ui.appLogic.mgrs.types.PK o2) {
      string colname1 = o1.getColname();
      string colname2 = o2.getColname();
      if (colname1 == null) {
        return colname2 == null;
      }
      return colname2 != null && com.ms.vjsharp.lang.StringImpl.equals(colname1, (object) colname2);
    }

    private static bool eqValue(elmevio.ui.appLogic.mgrs.types.PK o1, elmevio.ui.appLogic.mgrs.types.PK o2) {
      StringInput value1 = o1.getValue();
      StringInput value2 = o2.getValue();
      if (value1 == null) {
        return value2 == null;
      }
      return value2 != null && value1.eq(value2);
    }

    private static bool eqType(elmevio.ui.appLogic.mgrs.types.PK o1, elmevio.ui.appLogic.mgrs.types.PK o2) {
      DataType type1 = o1.getType();
      DataType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    /// <summary>
    /// Produces {colname=..., value=..., type=...}, using each part's own string form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("colname=");
      buffer.append(getColname());
      buffer.append(", ");
      buffer.append("value=");
      buffer.append((object) getValue());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once and then cached. It starts from TYPE_HASH and XORs in each part's hash, each
    /// offset by its own constant. The fields are read directly, relying on create and the setters
    /// having rejected nulls.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(colname) + -1454170949;
        h ^= value.GetHashCode() + -1593319903;
        h ^= type.GetHashCode() + -605623158;
        // If the XOR lands exactly on 0, TYPE_HASH is stored instead; storing 0 would leave the
        // cache looking empty and force a recomputation on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
