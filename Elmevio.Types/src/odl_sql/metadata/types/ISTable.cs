/*
 * Holds a table's qualified name, its column list and a flag marking it as a return table, all in
 * readonly fields set once by the constructor. Callers build it through create, which rejects a
 * null name or column list. Each set method checks its argument the same way and returns a fresh
 * ISTable with one field replaced. Equality compares the three fields in turn, using the eq
 * methods of ISQName and ISColumns, and GetHashCode mixes the same fields so that equal tables
 * hash alike.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.metadata.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ISTable : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1474925372;

    /// <summary>
    /// Cached hash code; zero means it has not been computed yet, which is why GetHashCode never
    /// stores zero.
    /// </summary>
    private int hash;

    private readonly ISQName name;

    private readonly ISColumns columns;

    private readonly bool isReturnTable;

    /// <summary>
    /// Private, so every instance passes the null checks in create or a set method first; the
    /// constructor stores its arguments without checking them.
    /// </summary>
    private ISTable(ISQName name, ISColumns columns, bool isReturnTable) {
      hash = 0;
      this.name = name;
      this.columns = columns;
      this.isReturnTable = isReturnTable;
    }

    public static elmevio.odl_sql.metadata.types.ISTable create(ISQName name, ISColumns columns, bool isReturnTable) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(columns != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new ISTable(name, columns, isReturnTable);
    }

    public virtual ISQName getName() {
      return name;
    }

    public virtual ISColumns getColumns() {
      return columns;
    }

    public virtual bool getIsReturnTable() {
      return isReturnTable;
    }

    /// <summary>
    /// Returns a new table that carries over the other two fields; the receiver keeps its old name.
    /// </summary>
    public virtual elmevio.odl_sql.metadata.types.ISTable setName(ISQName name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new ISTable(name, columns, isReturnTable);
    }

    public virtual elmevio.odl_sql.metadata.types.ISTable setColumns(ISColumns columns) {
      schema.runtime.err.SchemaException.ensure(columns != null);
      return new ISTable(name, columns, isReturnTable);
    }

    public virtual elmevio.odl_sql.metadata.types.ISTable setIsReturnTable(bool isReturnTable) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ISTable(name, columns, isReturnTable);
    }

    public override bool Equals(object obj) {
      // A null or non-ISTable obj fails the is test, so eq is only reached with a real ISTable.
      return obj is ISTable && eq((ISTable) obj);
    }

    public virtual bool eq(ISTable obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares fields in declaration order, and the && chain stops at the first mismatch.
      return eqName(this, obj) && eqColumns(this, obj) && eqIsReturnTable(this, obj);
    }

    private static bool eqName(elmevio.odl_sql.metadata.types.ISTable o1, elmevio.odl_sql.metadata.types.ISTable o2) {
      ISQName name1 = o1.getName();
      ISQName name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && name1.eq(name2);
    }

    private static bool eqColumns(elmevio.odl_sql.metadata.types.ISTable o1, elmevio.odl_sql.metadata.types.ISTable o2) {
      ISColumns columns1 = o1.getColumns();
      ISColumns columns2 = o2.getColumns();
      if (columns1 == null) {
        return columns2 == null;
      }
      return columns2 != null && columns1.eq(columns2);
    }

    private static bool eqIsReturnTable(elmevio.odl_sql.metadata.types.ISTable o1, elmevio.odl_sql.metadata.types.ISTable o2) {
      return o1.getIsReturnTable() == o2.getIsReturnTable();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append((object) getName());
      buffer.append(", ");
      buffer.append("columns=");
      buffer.append((object) getColumns());
      buffer.append(", ");
      buffer.append("isReturnTable=");
      buffer.append(getIsReturnTable());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once and cached. Starting from TYPE_HASH, each field's hash plus its own constant
    /// is XORed in, and the flag picks one of two constants. A zero result is replaced by
    /// TYPE_HASH, so the check at the top finds a stored value on later calls.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= name.GetHashCode() + -605825061;
        h ^= columns.GetHashCode() + -1453950835;
        h ^= !isReturnTable ? 1575615067 : -1575615068;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
