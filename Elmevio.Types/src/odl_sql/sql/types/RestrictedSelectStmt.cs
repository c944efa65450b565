/*
 * Wraps a single QueryExpr as an immutable statement value. create and setQueryExpr both reject
 * null and build a fresh instance, so the wrapped expression is always present. Equality and
 * hashing delegate to the expression, and the hash is cached after the first call.
 */
using System;

using vjsystem = java.lang;
using collections = java.util;

using schema.runtime.datatypes;
using schema.runtime.err;

using elmevio.odl_sql.sql.types;
using schema.runtime.@internal.datatypes;


namespace elmevio.odl_sql.sql.types
{
	
	
	public class RestrictedSelectStmt : ImmObject
	{
		private const int TYPE_HASH = 825324991;
		
		private int hash;
		
		/// <summary>
		/// Never null, because both paths that construct an instance check it first.
		/// </summary>
		private readonly QueryExpr queryExpr;
		
		private RestrictedSelectStmt(QueryExpr queryExpr)
		{
			this.hash = 0;
			this.queryExpr = queryExpr;
		}
		
		public static RestrictedSelectStmt create(QueryExpr queryExpr)
		{
            SchemaException.ensure(queryExpr != null);
			
			RestrictedSelectStmt res = new RestrictedSelectStmt(queryExpr);
			return res;
		}
		
		public virtual QueryExpr getQueryExpr()
		{
			QueryExpr res = this.queryExpr;
			return res;
		}
		
		/// <summary>
		/// The expression is the only field, so the result does not depend on this instance. It is
		/// equivalent to create(queryExpr).
		/// </summary>
		public virtual RestrictedSelectStmt setQueryExpr(QueryExpr queryExpr)
		{
            SchemaException.ensure(queryExpr != null);
			
			RestrictedSelectStmt res = new RestrictedSelectStmt(queryExpr);
			return res;
		}
		
		public  override bool Equals(System.Object obj)
		{
		    bool res = obj is RestrictedSelectStmt && this.eq((RestrictedSelectStmt) obj);
		    return res;
		}
		public virtual bool eq(RestrictedSelectStmt obj)
		{
		    bool res;
		    if (obj == null)
		        res = false;
		    else if (this == obj)
		        res = true;
		    else
		    {
		        // Equal exactly when the wrapped expressions are equal by QueryExpr.eq.
		        res = RestrictedSelectStmt.eqQueryExpr(this, obj);
		    }
		    return res;
		}
		
		private static bool eqQueryExpr(RestrictedSelectStmt o1, RestrictedSelectStmt o2)
		{
			QueryExpr q1 = o1.getQueryExpr();
			QueryExpr q2 = o2.getQueryExpr();
            bool res = q1 == null ? q2 == null : (q2 != null && q1.eq(q2));
            return res;
		}
		
		public  override System.String ToString()
		{
			vjsystem.StringBuffer buf = new vjsystem.StringBuffer();
			// Produces {queryExpr=...}, where the inner part is QueryExpr's select(...) or
			// union(...) text.
			buf.append("{");
			buf.append("queryExpr=");
			buf.append((System.Object) this.getQueryExpr());
			buf.append("}");
			System.String res = buf.ToString();
			return res;
		}
		
		public  override int GetHashCode()
		{
			int hash;
			if (this.hash == 0)
			{
				// XORs TYPE_HASH with the expression's hash shifted by a fixed constant. A result
				// of 0 is stored as TYPE_HASH so that a cached 0 keeps meaning uncomputed.
				hash = RestrictedSelectStmt.TYPE_HASH;
				hash ^= getQueryExpr().GetHashCode() + - 1043589235;
				this.hash = hash == 0?RestrictedSelectStmt.TYPE_HASH:hash;
			}
			return this.hash;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
