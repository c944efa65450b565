/*
 * Immutable record of an optional table name, a required PKColumnsCompact key, a required
 * AttrsCompact set and an isReturnEntity flag. create, setPkey and setAttrs refuse null for their
 * object arguments, while create and setTable accept a null table; this is why the getter is
 * called tryGetTable. Every setter returns a new EntityCompact that carries the other three fields
 * over. eq compares table, pkey, attrs and the flag in that order, and GetHashCode mixes the same
 * four fields and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityCompact : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed of the hash mix, and the fallback when the mix is 0.
    /// </summary>
    private const int TYPE_HASH = 632719776;

    /// <summary>
    /// 0 means not computed; set on the first GetHashCode call.
    /// </summary>
    private int hash;

    private readonly string table;

    private readonly elmevio.odl.intf.types.erschema.PKColumnsCompact pkey;

    private readonly elmevio.odl.intf.types.erschema.AttrsCompact attrs;

    private readonly bool isReturnEntity;

    private EntityCompact(string table, elmevio.odl.intf.types.erschema.PKColumnsCompact pkey, elmevio.odl.intf.types.erschema.AttrsCompact attrs, bool isReturnEntity) {
      hash = 0;
      this.table = table;
      this.pkey = pkey;
      this.attrs = attrs;
      this.isReturnEntity = isReturnEntity;
    }

    public static elmevio.odl.intf.types.erschema.EntityCompact create(string tableOrNull, elmevio.odl.intf.types.erschema.PKColumnsCompact pkey, elmevio.odl.intf.types.erschema.AttrsCompact attrs, bool isReturnEntity) {
      schema.runtime.err.SchemaException.ensure(pkey != null);
      schema.runtime.err.SchemaException.ensure(attrs != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new EntityCompact(tableOrNull, pkey, attrs, isReturnEntity);
    }

    public virtual string tryGetTable() {
      return table;
    }

    public virtual elmevio.odl.intf.types.erschema.PKColumnsCompact getPkey() {
      return pkey;
    }

    public virtual elmevio.odl.intf.types.erschema.AttrsCompact getAttrs() {
      return attrs;
    }

    public virtual bool getIsReturnEntity() {
      return isReturnEntity;
    }

    /// <summary>
    /// No null check here: passing null makes the table absent.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.EntityCompact setTable(string tableOrNull) {
      return new EntityCompact(tableOrNull, pkey, attrs, isReturnEntity);
    }

    public virtual elmevio.odl.intf.types.erschema.EntityCompact setPkey(elmevio.odl.intf.types.erschema.PKColumnsCompact pkey) {
      schema.runtime.err.SchemaException.ensure(pkey != null);
      return new EntityCompact(table, pkey, attrs, isReturnEntity);
    }

    public virtual elmevio.odl.intf.types.erschema.EntityCompact setAttrs(elmevio.odl.intf.types.erschema.AttrsCompact attrs) {
      schema.runtime.err.SchemaException.ensure(attrs != null);
      return new EntityCompact(table, pkey, attrs, isReturnEntity);
    }

    public virtual elmevio.odl.intf.types.erschema.EntityCompact setIsReturnEntity(bool isReturnEntity) {
      schema.runtime.err.SchemaException.ensure(true);
      return new EntityCompact(table, pkey, attrs, isReturnEntity);
    }

    public override bool Equals(object obj) {
      return obj is EntityCompact && eq((EntityCompact) obj);
    }

    public virtual bool eq(EntityCompact obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The && chain stops at the first field that differs.
      return eqTable(this, obj) && eqPkey(this, obj) && eqAttrs(this, obj) && eqIsReturnEntity(this, obj);
    }

    private static bool eqTable(elmevio.odl.intf.types.erschema.EntityCompact o1, elmevio.odl.intf.types.erschema.EntityCompact o2) {
      string table1 = o1.tryGetTable();
      string table2 = o2.tryGetTable();
      if (table1 == null) {
        return table2 == null;
      }
      // Table names are compared by content through StringImpl.equals; a null table equals only
      // another null table.
      return table2 != null && com.ms.vjsharp.lang.StringImpl.equals(table1, (object) table2);
    }

    private static bool eqPkey(elmevio.odl.intf.types.erschema.EntityCompact o1, elmevio.odl.intf.types.erschema.EntityCompact o2) {
      elmevio.odl.intf.types.erschema.PKColumnsCompact pkey1 = o1.getPkey();
      elmevio.odl.intf.types.erschema.PKColumnsCompact pkey2 = o2.getPkey();
      if (pkey1 == null) {
        return pkey2 == null;
      }
      return pkey2 != null && pkey1.eq(pkey2);
    }

    private static bool eqAttrs(elmevio.odl.intf.types.erschema.EntityCompact o1, elmevio.odl.intf.types.erschema.EntityCompact o2) {
      elmevio.odl.intf.types.erschema.AttrsCompact attrs1 = o1.getAttrs();
      elmevio.odl.intf.types.erschema.AttrsCompact attrs2 = o2.getAttrs();
      if (attrs1 == null) {
        return attrs2 == null;
      }
      return attrs2 != null && attrs1.eq(attrs2);
    }

    private static bool eqIsReturnEntity(elmevio.odl.intf.types.erschema.EntityCompact o1, elmevio.odl.intf.types.erschema.EntityCompact o2) {
      return o1.getIsReturnEntity() == o2.getIsReturnEntity();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("table=");
      buffer.append(tryGetTable());
      buffer.append(", ");
      buffer.append("pkey=");
      buffer.append((object) getPkey());
      buffer.append(", ");
      buffer.append("attrs=");
      buffer.append((object) getAttrs());
      buffer.append(", ");
      buffer.append("isReturnEntity=");
      buffer.append(getIsReturnEntity());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // A null table adds just the offset, so it hashes the same as a table whose StringImpl
        // hash is 0; eq still tells the two apart.
        h ^= table != null ? com.ms.vjsharp.lang.StringImpl.hashCode(table) + -1595176834 : -1595176834;
        // pkey and attrs are dereferenced without a check, relying on create and the setters
        // having refused null.
        h ^= pkey.GetHashCode() + -605756097;
        h ^= attrs.GetHashCode() + -1612140206;
        // This is the same pair of complementary flag constants that Entity uses, so flipping
        // isReturnEntity inverts every bit of the mix before the zero check.
        h ^= !isReturnEntity ? 2016324402 : -2016324403;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
