/*
 * Immutable record of two flags, an ISIndexedTables and an ISColumns, with copy-on-write setters
 * that each return a new instance. create and the setters require the two object fields to be
 * non-null, while the flags take either value. Equality compares all four fields, delegating to
 * each object's eq. The hash combines all four fields with fixed per-field offsets and is cached
 * after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.metadata.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ParameterTableResult : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 939971138;

    /// <summary>
    /// 0 means the hash has not been computed yet, and each new instance starts there.
    /// </summary>
    private int hash;

    private readonly bool returnArgs;

    private readonly bool addTable;

    private readonly ISIndexedTables indexed;

    private readonly ISColumns tableColumns;

    private ParameterTableResult(bool returnArgs, bool addTable, ISIndexedTables indexed, ISColumns tableColumns) {
      hash = 0;
      this.returnArgs = returnArgs;
      this.addTable = addTable;
      this.indexed = indexed;
      this.tableColumns = tableColumns;
    }

    /// <summary>
    /// Only indexed and tableColumns are checked; a null for either is refused through
    /// SchemaException.ensure before any instance is built.
    /// </summary>
    public static elmevio.odl_sql.metadata.types.ParameterTableResult create(bool returnArgs, bool addTable, ISIndexedTables indexed, ISColumns tableColumns) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(indexed != null);
      schema.runtime.err.SchemaException.ensure(tableColumns != null);
      return new ParameterTableResult(returnArgs, addTable, indexed, tableColumns);
    }

    public virtual bool getReturnArgs() {
      return returnArgs;
    }

    public virtual bool getAddTable() {
      return addTable;
    }

    public virtual ISIndexedTables getIndexed() {
      return indexed;
    }

    public virtual ISColumns getTableColumns() {
      return tableColumns;
    }

    public virtual elmevio.odl_sql.metadata.types.ParameterTableResult setReturnArgs(bool returnArgs) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ParameterTableResult(returnArgs, addTable, indexed, tableColumns);
    }

    public virtual elmevio.odl_sql.metadata.types.ParameterTableResult setAddTable(bool addTable) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ParameterTableResult(returnArgs, addTable, indexed, tableColumns);
    }

    /// <summary>
    /// Copies the two flags and tableColumns from this instance and swaps in the new indexed value,
    /// which must be non-null.
    /// </summary>
    public virtual elmevio.odl_sql.metadata.types.ParameterTableResult setIndexed(ISIndexedTables indexed) {
      schema.runtime.err.SchemaException.ensure(indexed != null);
      return new ParameterTableResult(returnArgs, addTable, indexed, tableColumns);
    }

    public virtual elmevio.odl_sql.metadata.types.ParameterTableResult setTableColumns(ISColumns tableColumns) {
      schema.runtime.err.SchemaException.ensure(tableColumns != null);
      return new ParameterTableResult(returnArgs, addTable, indexed, tableColumns);
    }

    public override bool Equals(object obj) {
      return obj is ParameterTableResult && eq((ParameterTableResult) obj);
    }

    public virtual bool eq(ParameterTableResult obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Flags are compared before the two object fields, and && stops at the first mismatch. So
      // the object eq calls only run when both flags already match.
      return eqReturnArgs(this, obj) && eqAddTable(this, obj) && eqIndexed(this, obj) && eqTableColumns(this, obj);
    }

    private static bool eqReturnArgs(elmevio.odl_sql.metadata.types.ParameterTableResult o1, elmevio.odl_sql.metadata.types.ParameterTableResult o2) {
      return o1.getReturnArgs() == o2.getReturnArgs();
    }

    private static bool eqAddTable(elmevio.odl_sql.metadata.types.ParameterTableResult o1, elmevio.odl_sql.metadata.types.ParameterTableResult o2) {
      return o1.getAddTable() == o2.getAddTable();
    }

    /// <summary>
    /// Null-tolerant comparison: two nulls count as equal and one null as unequal; otherwise
    /// ISIndexedTables.eq decides.
    /// </summary>
    private static bool eqIndexed(elmevio.odl_sql.metadata.types.ParameterTableResult o1, elmevio.odl_sql.metadata.types.ParameterTableResult o2) {
      ISIndexedTables indexed1 = o1.getIndexed();
      ISIndexedTables indexed2 = o2.getIndexed();
      if (indexed1 == null) {
        return indexed2 == null;
      }
      return indexed2 != null && indexed1.eq(indexed2);
    }

    private static bool eqTableColumns(elmevio.odl_sql.metadata.types.ParameterTableResult o1, elmevio.odl_sql.metadata.types.ParameterTableResult o2) {
      ISColumns tableColumns1 = o1.getTableColumns();
      ISColumns tableColumns2 = o2.getTableColumns();
      if (tableColumns1 == null) {
        return tableColumns2 == null;
      }
      return tableColumns2 != null && tableColumns1.eq(tableColumns2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("returnArgs=");
      buffer.append(getReturnArgs());
      buffer.append(", ");
      buffer.append("addTable=");
      buffer.append(getAddTable());
      buffer.append(", ");
      buffer.append("indexed=");
      buffer.append((object) getIndexed());
      buffer.append(", ");
      buffer.append("tableColumns=");
      buffer.append((object) getTableColumns());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each flag XORs in one of two different constants, so toggling returnArgs or addTable
        // changes the hash even when everything else is the same.
        h ^= !returnArgs ? 757822594 : -757822595;
        h ^= !addTable ? -1549026558 : 1549026557;
        // indexed and tableColumns are dereferenced without a null check. Every constructor call
        // passes values that create or a setter has checked, or that were copied from a checked
        // instance.
        h ^= indexed.GetHashCode() + -460379743;
        h ^= tableColumns.GetHashCode() + -315376257;
        // A zero result falls back to TYPE_HASH so the cache marker stays unambiguous.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
