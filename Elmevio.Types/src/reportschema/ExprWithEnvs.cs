/*
 * Immutable value pairing an ExprHolder with two QueryEnv values and an ExprDict. Construction
 * goes only through create or the set* copy methods, which check their arguments are non-null and
 * then call the private constructor, so the four readonly fields are set once and stay non-null.
 * To change a field, call a setter and use the object it returns. Equality compares the four
 * fields in declaration order through their own eq methods, and GetHashCode derives a cached value
 * from the same four fields.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema.document;

namespace elmevio.reportschema
{

    /// <summary>
    /// ExprWithEnvs[expr : expr.ExprHolder, env : QueryEnv, 
    /// folioEnv : QueryEnv, exprs : ExprDict]
    /// <p> Expression with QueryEnv for the dot expressions
    ///  in the expression and the dictionary of expressions.
    /// </summary>
    public class ExprWithEnvs : ImmObject
    {
		#region Fields
        private const int TYPE_HASH = -1871604671;
        /// <summary>
        /// Cached hash code; zero means it has not been computed yet, which is why GetHashCode
        /// never stores zero.
        /// </summary>
        private int hash;
		#endregion
		#region Instance fields
        readonly ExprHolder expr;
        readonly QueryEnv env;
        readonly QueryEnv folioEnv;
        readonly ExprDict exprs;
		#endregion

		#region Constructors
        /// <summary>
        /// Does no checks of its own; create and the setters validate before calling it.
        /// </summary>
        private ExprWithEnvs(ExprHolder expr, QueryEnv env, QueryEnv folioEnv, ExprDict exprs) 
        {
            this.hash = 0;
            this.expr = expr;
            this.env = env;
            this.folioEnv = folioEnv;
            this.exprs = exprs;
        }
		#endregion

		#region Factory methods
        /// <summary>
        /// Every argument must be non-null, checked through SchemaException.ensure in the order
        /// expr, env, folioEnv, exprs before any object is built.
        /// </summary>
        public static ExprWithEnvs create(ExprHolder expr, QueryEnv env, QueryEnv folioEnv, ExprDict exprs) 
        {
            SchemaException.ensure(expr != null);
            SchemaException.ensure(env != null);
            SchemaException.ensure(folioEnv != null);
            SchemaException.ensure(exprs != null);
            return new ExprWithEnvs(expr, env, folioEnv, exprs);
        }
		#endregion

		#region Field accessors
        public virtual ExprHolder getExpr() { ExprHolder result = this.expr; return result; }
        public virtual QueryEnv getEnv() { QueryEnv result = this.env; return result; }
        public virtual QueryEnv getFolioEnv() { QueryEnv result = this.folioEnv; return result; }
        public virtual ExprDict getExprs() { ExprDict result = this.exprs; return result; }
        /// <summary>
        /// Returns a new instance with only expr replaced; this instance and its cached hash are
        /// unaffected, and the new one starts with hash zero.
        /// </summary>
        public virtual ExprWithEnvs setExpr(ExprHolder expr) 
        {
            SchemaException.ensure(expr != null);
            return new ExprWithEnvs(expr, this.env, this.folioEnv, this.exprs);
        }
        public virtual ExprWithEnvs setEnv(QueryEnv env) 
        {
            SchemaException.ensure(env != null);
            return new ExprWithEnvs(this.expr, env, this.folioEnv, this.exprs);
        }
        public virtual ExprWithEnvs setFolioEnv(QueryEnv folioEnv) 
        {
            SchemaException.ensure(folioEnv != null);
            return new ExprWithEnvs(this.expr, this.env, folioEnv, this.exprs);
        }
        public virtual ExprWithEnvs setExprs(ExprDict exprs) 
        {
            SchemaException.ensure(exprs != null);
            return new ExprWithEnvs(this.expr, this.env, this.folioEnv, exprs);
        }
		#endregion

		#region Algebraic methods
        public override bool Equals(Object obj) 
        {
            return obj is ExprWithEnvs && this.eq((ExprWithEnvs)obj);
        }
        /// <summary>
        /// Reference equality returns true at once; otherwise the field checks run left to right
        /// and stop at the first mismatch.
        /// </summary>
        public virtual bool eq(ExprWithEnvs obj) 
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqExpr(this, obj) && eqEnv(this, obj) && eqFolioEnv(this, obj) && eqExprs(this, obj);
        }

        private static bool eqExpr(ExprWithEnvs o1, ExprWithEnvs o2) {
            ExprHolder f1 = o1.getExpr();
            ExprHolder f2 = o2.getExpr();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }
        private static bool eqEnv(ExprWithEnvs o1, ExprWithEnvs o2) {
            QueryEnv f1 = o1.getEnv();
            QueryEnv f2 = o2.getEnv();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }
        private static bool eqFolioEnv(ExprWithEnvs o1, ExprWithEnvs o2) {
            QueryEnv f1 = o1.getFolioEnv();
            QueryEnv f2 = o2.getFolioEnv();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }
        private static bool eqExprs(ExprWithEnvs o1, ExprWithEnvs o2) {
            ExprDict f1 = o1.getExprs();
            ExprDict f2 = o2.getExprs();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }

        /// <summary>
        /// Produces text of the form {expr=..., env=..., folioEnv=..., exprs=...}, each part taken
        /// from the field's own string form.
        /// </summary>
        public override String ToString() 
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("expr=");
            sb.append((object)this.getExpr());            sb.append(", ");
            sb.append("env=");
            sb.append((object)this.getEnv());            sb.append(", ");
            sb.append("folioEnv=");
            sb.append((object)this.getFolioEnv());            sb.append(", ");
            sb.append("exprs=");
            sb.append((object)this.getExprs());            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode() 
        {
            // Computed once: starts from TYPE_HASH and XORs in each field's hash plus a fixed
            // per-field offset, so the same value held in env and in folioEnv contributes
            // differently.
            if (this.hash == 0) {
                int h = TYPE_HASH;
                h ^= this.expr.GetHashCode() + -606070971;
                h ^= this.env.GetHashCode() + 1227375005;
                h ^= this.folioEnv.GetHashCode() + -1200401324;
                h ^= this.exprs.GetHashCode() + -1608330802;
                // A zero result is replaced by TYPE_HASH, because zero would make the cache look
                // empty and force recomputation on each call.
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }

        /// <summary>
        /// Hides the base MemberwiseClone with a public virtual one; it calls ObjectImpl.clone on
        /// this instance, then returns the base shallow copy, which carries the same field
        /// references and cached hash.
        /// </summary>
        public new virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
		#endregion

    }
}
