/*
 * Holds an immutable pairing of an entity name with a single PKColumn value, kept in the field
 * pkCols. create and both setters require both values to be non-null, and the setters return new
 * instances. Equality compares the name as a string and the column through PKColumn.eq, and the
 * hash is computed once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityXMLMapping : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1866412314;

    private int hash;

    private readonly string entityName;

    /// <summary>
    /// Holds one PKColumn object, not a collection; equality and hashing treat it as a single
    /// value.
    /// </summary>
    private readonly elmevio.odl.intf.types.erschema.PKColumn pkCols;

    private EntityXMLMapping(string entityName, elmevio.odl.intf.types.erschema.PKColumn pkCols) {
      hash = 0;
      this.entityName = entityName;
      this.pkCols = pkCols;
    }

    public static elmevio.odl.intf.types.erschema.EntityXMLMapping create(string entityName, elmevio.odl.intf.types.erschema.PKColumn pkCols) {
      schema.runtime.err.SchemaException.ensure(entityName != null);
      schema.runtime.err.SchemaException.ensure(pkCols != null);
      return new EntityXMLMapping(entityName, pkCols);
    }

    public virtual string getEntityName() {
      return entityName;
    }

    public virtual elmevio.odl.intf.types.erschema.PKColumn getPkCols() {
      return pkCols;
    }

    public virtual elmevio.odl.intf.types.erschema.EntityXMLMapping setEntityName(string entityName) {
      schema.runtime.err.SchemaException.ensure(entityName != null);
      return new EntityXMLMapping(entityName, pkCols);
    }

    /// <summary>
    /// Builds a new mapping that keeps the current name and takes the given column.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.EntityXMLMapping setPkCols(elmevio.odl.intf.types.erschema.PKColumn pkCols) {
      schema.runtime.err.SchemaException.ensure(pkCols != null);
      return new EntityXMLMapping(entityName, pkCols);
    }

    public override bool Equals(object obj) {
      return obj is EntityXMLMapping && eq((EntityXMLMapping) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true. Otherwise the name is compared first,
    /// and the column only when the names match.
    /// </summary>
    public virtual bool eq(EntityXMLMapping obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntityName(this, obj) && eqPkCols(this, obj);
    }

    private static bool eqEntityName(elmevio.odl.intf.types.erschema.EntityXMLMapping o1, elmevio.odl.intf.types.erschema.EntityXMLMapping o2) {
      string entityName1 = o1.getEntityName();
      string entityName2 = o2.getEntityName();
      if (entityName1 == null) {
        return entityName2 == null;
      }
      return entityName2 != null && com.ms.vjsharp.lang.StringImpl.equals(entityName1, (object) entityName2);
    }

    /// <summary>
    /// Two nulls count as equal and one null as unequal; only when both columns are present does
    /// PKColumn.eq decide.
    /// </summary>
    private static bool eqPkCols(elmevio.odl.intf.types.erschema.EntityXMLMapping o1, elmevio.odl.intf.types.erschema.EntityXMLMapping o2) {
      elmevio.odl.intf.types.erschema.PKColumn pkCols1 = o1.getPkCols();
      elmevio.odl.intf.types.erschema.PKColumn pkCols2 = o2.getPkCols();
      if (pkCols1 == null) {
        return pkCols2 == null;
      }
      return pkCols2 != null && pkCols1.eq(pkCols2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entityName=");
      buffer.append(getEntityName());
      buffer.append(", ");
      buffer.append("pkCols=");
      buffer.append((object) getPkCols());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed on the first call and cached in hash. A result of 0 is replaced by TYPE_HASH, so
    /// after computing, the value 0 is never stored.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entityName) + 717310558;
        h ^= pkCols.GetHashCode() + 1982923998;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
