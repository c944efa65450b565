/*
 * Pairs a TableSource with the StmtEnv it belongs to, as an immutable value. create and both
 * setters reject a null argument and build a new instance, leaving the receiver unchanged, so
 * callers must keep the returned object. Equality delegates to each part's own eq. The hash mixes
 * the two parts' hashes with fixed offsets and is cached after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.engine.impl.virtualdriver.types;

namespace elmevio.odl_sql.sql.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TableSourceWithEnv : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -181724002;

    /// <summary>
    /// Cached hash, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly TableSource tableSource;

    private readonly elmevio.odl_sql.engine.impl.virtualdriver.types.StmtEnv env;

    /// <summary>
    /// Performs no checks of its own. Every call reaches it through create or a setter, and those
    /// have already rejected null or pass along a field that is already non-null.
    /// </summary>
    private TableSourceWithEnv(TableSource tableSource, elmevio.odl_sql.engine.impl.virtualdriver.types.StmtEnv env) {
      hash = 0;
      this.tableSource = tableSource;
      this.env = env;
    }

    public static elmevio.odl_sql.sql.types.TableSourceWithEnv create(TableSource tableSource, elmevio.odl_sql.engine.impl.virtualdriver.types.StmtEnv env) {
      schema.runtime.err.SchemaException.ensure(tableSource != null);
      schema.runtime.err.SchemaException.ensure(env != null);
      return new TableSourceWithEnv(tableSource, env);
    }

    public virtual TableSource getTableSource() {
      return tableSource;
    }

    public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.StmtEnv getEnv() {
      return env;
    }

    /// <summary>
    /// Only tableSource is replaced, and env is carried over unchanged.
    /// </summary>
    public virtual elmevio.odl_sql.sql.types.TableSourceWithEnv setTableSource(TableSource tableSource) {
      schema.runtime.err.SchemaException.ensure(tableSource != null);
      return new TableSourceWithEnv(tableSource, env);
    }

    public virtual elmevio.odl_sql.sql.types.TableSourceWithEnv setEnv(elmevio.odl_sql.engine.impl.virtualdriver.types.StmtEnv env) {
      schema.runtime.err.SchemaException.ensure(env != null);
      return new TableSourceWithEnv(tableSource, env);
    }

    public override bool Equals(object obj) {
      return obj is TableSourceWithEnv && eq((TableSourceWithEnv) obj);
    }

    public virtual bool eq(TableSourceWithEnv obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The identity check above is only a shortcut. Otherwise both parts must match under their
      // own eq, and the env compare is skipped when the table sources already differ.
      return eqTableSource(this, obj) && eqEnv(this, obj);
    }

    private static bool eqTableSource(elmevio.odl_sql.sql.types.TableSourceWithEnv o1, elmevio.odl_sql.sql.types.TableSourceWithEnv o2) {
      TableSource tableSource1 = o1.getTableSource();
      TableSource tableSource2 = o2.getTableSource();
      if (tableSource1 == null) {
        return tableSource2 == null;
      }
      return tableSource2 != null && tableSource1.eq(tableSource2);
    }

    private static bool eqEnv(elmevio.odl_sql.sql.types.TableSourceWithEnv o1, elmevio.odl_sql.sql.types.TableSourceWithEnv o2) {
      elmevio.odl_sql.engine.impl.virtualdriver.types.StmtEnv env1 = o1.getEnv();
      elmevio.odl_sql.engine.impl.virtualdriver.types.StmtEnv env2 = o2.getEnv();
      if (env1 == null) {
        return env2 == null;
      }
      return env2 != null && env1.eq(env2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("tableSource=");
      // The parts are printed through StringBuffer.append(object), giving text shaped like
      // {tableSource=..., env=...}.
      buffer.append((object) getTableSource());
      buffer.append(", ");
      buffer.append("env=");
      buffer.append((object) getEnv());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Both fields are dereferenced without null checks, relying on create and the setters
        // never storing null. Each part adds its own constant before the XOR.
        h ^= tableSource.GetHashCode() + -244578759;
        h ^= env.GetHashCode() + 1227375005;
        // A zero result becomes TYPE_HASH so the cached value is never mistaken for "not
        // computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
