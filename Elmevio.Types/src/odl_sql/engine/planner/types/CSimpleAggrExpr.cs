/*
 * Holds a string valref and a CAggrExprBody, and both are required. create and each setter reject
 * null and return a new object instead of changing the current one. eq first short-cuts on
 * reference identity, then compares valref by string content and body through CAggrExprBody.eq.
 * GetHashCode folds both fields into a value that is cached in hash on first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.odl_sql.engine.planner.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CSimpleAggrExpr : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the hash mix, and the fallback stored when the mix comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -356973541;

    /// <summary>
    /// 0 means the hash has not been computed yet.
    /// </summary>
    private int hash;

    private readonly string valref;

    private readonly CAggrExprBody body;

    private CSimpleAggrExpr(string valref, CAggrExprBody body) {
      hash = 0;
      this.valref = valref;
      this.body = body;
    }

    public static elmevio.odl_sql.engine.planner.types.CSimpleAggrExpr create(string valref, CAggrExprBody body) {
      // These checks let GetHashCode use valref and body without null guards.
      schema.runtime.err.SchemaException.ensure(valref != null);
      schema.runtime.err.SchemaException.ensure(body != null);
      return new CSimpleAggrExpr(valref, body);
    }

    public virtual string getValref() {
      return valref;
    }

    public virtual CAggrExprBody getBody() {
      return body;
    }

    /// <summary>
    /// Keeps the current body and replaces only valref.
    /// </summary>
    public virtual elmevio.odl_sql.engine.planner.types.CSimpleAggrExpr setValref(string valref) {
      schema.runtime.err.SchemaException.ensure(valref != null);
      return new CSimpleAggrExpr(valref, body);
    }

    public virtual elmevio.odl_sql.engine.planner.types.CSimpleAggrExpr setBody(CAggrExprBody body) {
      schema.runtime.err.SchemaException.ensure(body != null);
      return new CSimpleAggrExpr(valref, body);
    }

    public override bool Equals(object obj) {
      return obj is CSimpleAggrExpr && eq((CSimpleAggrExpr) obj);
    }

    public virtual bool eq(CSimpleAggrExpr obj) {
      if (obj == null) {
        return false;
      }
      // The same instance is equal without comparing fields.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqValref(this, obj) && eqBody(this, obj);
    }

    private static bool eqValref(elmevio.odl_sql.engine.planner.types.CSimpleAggrExpr o1, elmevio.odl_sql.engine.planner.types.CSimpleAggrExpr o2) {
      string valref1 = o1.getValref();
      string valref2 = o2.getValref();
      // valref is non-null after create, so the content comparison on the last line is what
      // normally decides the result.
      if (valref1 == null) {
        return valref2 == null;
      }
      // Compares by content rather than by reference, so equal strings built separately still
      // match.
      return valref2 != null && com.ms.vjsharp.lang.StringImpl.equals(valref1, (object) valref2);
    }

    private static bool eqBody(elmevio.odl_sql.engine.planner.types.CSimpleAggrExpr o1, elmevio.odl_sql.engine.planner.types.CSimpleAggrExpr o2) {
      CAggrExprBody body1 = o1.getBody();
      CAggrExprBody body2 = o2.getBody();
      if (body1 == null) {
        return body2 == null;
      }
      // Defers to CAggrExprBody.eq for the body comparison.
      return body2 != null && body1.eq(body2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("valref=");
      // Output looks like {valref=v, body=...}, with the body in its own ToString form.
      buffer.append(getValref());
      buffer.append(", ");
      buffer.append("body=");
      buffer.append((object) getBody());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // The lazy cache relies on a computed 0 being swapped for TYPE_HASH, so once it is filled
      // this test always skips the computation.
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field adds its own constant before the XOR, so the valref and body terms are offset
        // differently.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(valref) + 2146687778;
        h ^= body.GetHashCode() + -606169358;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
