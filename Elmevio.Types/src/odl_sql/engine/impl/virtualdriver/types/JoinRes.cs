/*
 * Pairs an ExtSqlRowsetElem rowset with a ColsChangeMap as one immutable value. create and the two
 * set methods reject nulls, and each set method returns a new JoinRes carrying one replaced part.
 * eq compares the parts through their own eq methods. GetHashCode XORs their hashes with per-field
 * offsets into the type constant and caches the result in the mutable hash field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.engine.impl.virtualdriver.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class JoinRes : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 233960182;

    /// <summary>
    /// Lazily computed hash, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly ExtSqlRowsetElem rowset;

    private readonly ColsChangeMap colsChangeMap;

    private JoinRes(ExtSqlRowsetElem rowset, ColsChangeMap colsChangeMap) {
      hash = 0;
      this.rowset = rowset;
      this.colsChangeMap = colsChangeMap;
    }

    /// <summary>
    /// Both parts must be present, since GetHashCode calls GetHashCode on each without a null
    /// check.
    /// </summary>
    public static elmevio.odl_sql.engine.impl.virtualdriver.types.JoinRes create(ExtSqlRowsetElem rowset, ColsChangeMap colsChangeMap) {
      schema.runtime.err.SchemaException.ensure(rowset != null);
      schema.runtime.err.SchemaException.ensure(colsChangeMap != null);
      return new JoinRes(rowset, colsChangeMap);
    }

    public virtual ExtSqlRowsetElem getRowset() {
      return rowset;
    }

    public virtual ColsChangeMap getColsChangeMap() {
      return colsChangeMap;
    }

    /// <summary>
    /// Only the rowset is swapped; the copy shares this instance's column map.
    /// </summary>
    public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.JoinRes setRowset(ExtSqlRowsetElem rowset) {
      schema.runtime.err.SchemaException.ensure(rowset != null);
      return new JoinRes(rowset, colsChangeMap);
    }

    public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.JoinRes setColsChangeMap(ColsChangeMap colsChangeMap) {
      schema.runtime.err.SchemaException.ensure(colsChangeMap != null);
      return new JoinRes(rowset, colsChangeMap);
    }

    public override bool Equals(object obj) {
      return obj is JoinRes && eq((JoinRes) obj);
    }

    public virtual bool eq(JoinRes obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Because && short-circuits, the column maps are compared only when the rowsets are equal.
      return eqRowset(this, obj) && eqColsChangeMap(this, obj);
    }

    private static bool eqRowset(elmevio.odl_sql.engine.impl.virtualdriver.types.JoinRes o1, elmevio.odl_sql.engine.impl.virtualdriver.types.JoinRes o2) {
      ExtSqlRowsetElem rowset1 = o1.getRowset();
      ExtSqlRowsetElem rowset2 = o2.getRowset();
      if (rowset1 == null) {
        return rowset2 == null;
      }
      return rowset2 != null && rowset1.eq(rowset2);
    }

    private static bool eqColsChangeMap(elmevio.odl_sql.engine.impl.virtualdriver.types.JoinRes o1, elmevio.odl_sql.engine.impl.virtualdriver.types.JoinRes o2) {
      ColsChangeMap colsChangeMap1 = o1.getColsChangeMap();
      ColsChangeMap colsChangeMap2 = o2.getColsChangeMap();
      // A null column map equals only another null one, a case create and the setters never
      // produce.
      if (colsChangeMap1 == null) {
        return colsChangeMap2 == null;
      }
      return colsChangeMap2 != null && colsChangeMap1.eq(colsChangeMap2);
    }

    /// <summary>
    /// Builds "{rowset=..., colsChangeMap=...}" from each part's own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("rowset=");
      buffer.append((object) getRowset());
      buffer.append(", ");
      buffer.append("colsChangeMap=");
      buffer.append((object) getColsChangeMap());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each part gets its own offset before the XOR, so swapping values between the two fields
        // would not hash alike by construction.
        h ^= rowset.GetHashCode() + 2045429144;
        h ^= colsChangeMap.GetHashCode() + 1035365001;
        // A zero mix is mapped to TYPE_HASH so the cache marker stays unambiguous.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
