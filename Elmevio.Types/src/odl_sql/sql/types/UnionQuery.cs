/*
 * Describes a union of two query expressions together with a MultiKind, as an immutable value.
 * create checks all three parts for null. Each setter checks its one argument and builds a fresh
 * instance with the other two parts copied over, so the original stays as it was. Equality
 * compares query1, query2 and multi in that order through their own eq and stops at the first
 * mismatch. The hash is derived from all three parts and cached in the hash field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.engine.impl.virtualdriver.types;

namespace elmevio.odl_sql.sql.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UnionQuery : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 492476249;

    /// <summary>
    /// Cached hash, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly QueryExpr query1;

    private readonly QueryExpr query2;

    private readonly MultiKind multi;

    /// <summary>
    /// Performs no checks. It is reached only from create and the setters, which reject null or
    /// reuse fields that are already non-null.
    /// </summary>
    private UnionQuery(QueryExpr query1, QueryExpr query2, MultiKind multi) {
      hash = 0;
      this.query1 = query1;
      this.query2 = query2;
      this.multi = multi;
    }

    public static elmevio.odl_sql.sql.types.UnionQuery create(QueryExpr query1, QueryExpr query2, MultiKind multi) {
      schema.runtime.err.SchemaException.ensure(query1 != null);
      schema.runtime.err.SchemaException.ensure(query2 != null);
      schema.runtime.err.SchemaException.ensure(multi != null);
      return new UnionQuery(query1, query2, multi);
    }

    public virtual QueryExpr getQuery1() {
      return query1;
    }

    public virtual QueryExpr getQuery2() {
      return query2;
    }

    public virtual MultiKind getMulti() {
      return multi;
    }

    public virtual elmevio.odl_sql.sql.types.UnionQuery setQuery1(QueryExpr query1) {
      schema.runtime.err.SchemaException.ensure(query1 != null);
      return new UnionQuery(query1, query2, multi);
    }

    public virtual elmevio.odl_sql.sql.types.UnionQuery setQuery2(QueryExpr query2) {
      schema.runtime.err.SchemaException.ensure(query2 != null);
      return new UnionQuery(query1, query2, multi);
    }

    public virtual elmevio.odl_sql.sql.types.UnionQuery setMulti(MultiKind multi) {
      schema.runtime.err.SchemaException.ensure(multi != null);
      return new UnionQuery(query1, query2, multi);
    }

    public override bool Equals(object obj) {
      return obj is UnionQuery && eq((UnionQuery) obj);
    }

    public virtual bool eq(UnionQuery obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The && chain stops at the first part that differs, so later parts are compared only when
      // earlier ones match.
      return eqQuery1(this, obj) && eqQuery2(this, obj) && eqMulti(this, obj);
    }

    /// <summary>
    /// Null-tolerant compare, where two nulls count as equal and a single null does not.
    /// </summary>
    private static bool eqQuery1(elmevio.odl_sql.sql.types.UnionQuery o1, elmevio.odl_sql.sql.types.UnionQuery o2) {
      QueryExpr query11 = o1.getQuery1();
      QueryExpr query12 = o2.getQuery1();
      if (query11 == null) {
        return query12 == null;
      }
      return query12 != null && query11.eq(query12);
    }

    private static bool eqQuery2(elmevio.odl_sql.sql.types.UnionQuery o1, elmevio.odl_sql.sql.types.UnionQuery o2) {
      QueryExpr query21 = o1.getQuery2();
      QueryExpr query22 = o2.getQuery2();
      if (query21 == null) {
        return query22 == null;
      }
      return query22 != null && query21.eq(query22);
    }

    private static bool eqMulti(elmevio.odl_sql.sql.types.UnionQuery o1, elmevio.odl_sql.sql.types.UnionQuery o2) {
      MultiKind multi1 = o1.getMulti();
      MultiKind multi2 = o2.getMulti();
      if (multi1 == null) {
        return multi2 == null;
      }
      return multi2 != null && multi1.eq(multi2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("query1=");
      // Prints as {query1=..., query2=..., multi=...}, using each part's own ToString.
      buffer.append((object) getQuery1());
      buffer.append(", ");
      buffer.append("query2=");
      buffer.append((object) getQuery2());
      buffer.append(", ");
      buffer.append("multi=");
      buffer.append((object) getMulti());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The two query slots use offsets that differ by one. The same QueryExpr therefore adds
        // different amounts in each slot, and a union with its operands swapped can hash
        // differently.
        h ^= query1.GetHashCode() + 2021804473;
        h ^= query2.GetHashCode() + 2021804474;
        // Dereferences multi without a check, relying on create and setMulti rejecting null.
        h ^= multi.GetHashCode() + -1601035799;
        // A zero result becomes TYPE_HASH to keep the cache meaningful.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
