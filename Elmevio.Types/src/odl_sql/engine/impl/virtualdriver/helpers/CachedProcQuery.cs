/*
 * Pairs a query string with a SqlRowsetWithMetadata result as an immutable value, which
 * CachedProcQueries files under the query text. create and both set methods refuse nulls, and the
 * set methods return new instances. eq compares the query with StringImpl.equals and the result
 * with SqlRowsetWithMetadata.eq, and GetHashCode mixes the two fields and caches the outcome.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CachedProcQuery : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -699406352;

    private int hash;

    private readonly string query;

    /// <summary>
    /// Never null for instances built through create or setRes.
    /// </summary>
    private readonly SqlRowsetWithMetadata res;

    private CachedProcQuery(string query, SqlRowsetWithMetadata res) {
      hash = 0;
      this.query = query;
      this.res = res;
    }

    public static elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQuery create(string query, SqlRowsetWithMetadata res) {
      schema.runtime.err.SchemaException.ensure(query != null);
      schema.runtime.err.SchemaException.ensure(res != null);
      return new CachedProcQuery(query, res);
    }

    public virtual string getQuery() {
      return query;
    }

    public virtual SqlRowsetWithMetadata getRes() {
      return res;
    }

    /// <summary>
    /// Because CachedProcQueries keys entries by getQuery, the returned copy would be stored under
    /// the new text, not the old one.
    /// </summary>
    public virtual elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQuery setQuery(string query) {
      schema.runtime.err.SchemaException.ensure(query != null);
      return new CachedProcQuery(query, res);
    }

    public virtual elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQuery setRes(SqlRowsetWithMetadata res) {
      schema.runtime.err.SchemaException.ensure(res != null);
      return new CachedProcQuery(query, res);
    }

    public override bool Equals(object obj) {
      return obj is CachedProcQuery && eq((CachedProcQuery) obj);
    }

    public virtual bool eq(CachedProcQuery obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Both fields must match, and the rowset comparison runs only when the query texts are
      // equal.
      return eqQuery(this, obj) && eqRes(this, obj);
    }

    private static bool eqQuery(elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQuery o1, elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQuery o2) {
      string query1 = o1.getQuery();
      string query2 = o2.getQuery();
      if (query1 == null) {
        return query2 == null;
      }
      return query2 != null && com.ms.vjsharp.lang.StringImpl.equals(query1, (object) query2);
    }

    private static bool eqRes(elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQuery o1, elmevio.odl_sql.engine.impl.virtualdriver.helpers.CachedProcQuery o2) {
      SqlRowsetWithMetadata res1 = o1.getRes();
      SqlRowsetWithMetadata res2 = o2.getRes();
      if (res1 == null) {
        return res2 == null;
      }
      return res2 != null && res1.eq(res2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("query=");
      buffer.append(getQuery());
      buffer.append(", ");
      buffer.append("res=");
      buffer.append((object) getRes());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(query) + -1597348488;
        // This uses the rowset's own GetHashCode, so hashing agrees with eqRes as far as
        // SqlRowsetWithMetadata keeps its eq and GetHashCode in step.
        h ^= res.GetHashCode() + 1227387216;
        // Zero is the not-yet-computed marker, so a zero mix becomes TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
