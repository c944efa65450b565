/*
 * Wraps one non-null QueryExpr as an immutable value, built the same way as RestrictedSelectStmt.
 * create and setQueryExpr validate the expression and build fresh instances. Equality delegates to
 * QueryExpr.eq, and the hash is derived from the expression and cached.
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
	
	
	public class ScalarQuery : ImmObject
	{
		private const int TYPE_HASH = - 1846885348;
		
		private int hash;
		
		/// <summary>
		/// Never null, because create and setQueryExpr both check it before constructing.
		/// </summary>
		private readonly QueryExpr queryExpr;
		
		private ScalarQuery(QueryExpr queryExpr)
		{
			this.hash = 0;
			this.queryExpr = queryExpr;
		}
		
		public static ScalarQuery create(QueryExpr queryExpr)
		{
			SchemaException.ensure(queryExpr != null);
			
			ScalarQuery res = new ScalarQuery(queryExpr);
			return res;
		}
		
		public virtual QueryExpr getQueryExpr()
		{
			QueryExpr res = this.queryExpr;
			return res;
		}
		
		/// <summary>
		/// The expression is the only field, so this instance plays no part in the result. It is
		/// equivalent to create(queryExpr).
		/// </summary>
		public virtual ScalarQuery setQueryExpr(QueryExpr queryExpr)
		{
            SchemaException.ensure(queryExpr != null);
			
			ScalarQuery res = new ScalarQuery(queryExpr);
			return res;
		}
		
		public  override bool Equals(System.Object obj)
		{
		    bool res = obj is ScalarQuery && this.eq((ScalarQuery) obj);
		    return res;
		}
		/// <summary>
		/// Two wrappers are equal exactly when their expressions are equal, so separate instances
		/// holding equal subqueries compare equal.
		/// </summary>
		public virtual bool eq(ScalarQuery obj)
		{
		    bool res;
		    if (obj == null)
		        res = false;
		    else if (this == obj)
		        res = true;
		    else
		    {
		        res = ScalarQuery.eqQueryExpr(this, obj);
		    }
		    return res;
		}
		
		private static bool eqQueryExpr(ScalarQuery o1, ScalarQuery o2)
		{
			QueryExpr q1 = o1.getQueryExpr();
			QueryExpr q2 = o2.getQueryExpr();
            bool res = q1 == null ? q2 == null : (q2 != null && q1.eq(q2));
            return res;
		}
		
		public  override System.String ToString()
		{
			vjsystem.StringBuffer buf = new vjsystem.StringBuffer();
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
				// Seeds with this class's own TYPE_HASH, which differs from
				// RestrictedSelectStmt's. The two wrappers around the same expression therefore
				// hash differently, even though the offset added to the expression's hash is the
				// same.
				hash = ScalarQuery.TYPE_HASH;
				hash ^= getQueryExpr().GetHashCode() + - 1043589235;
				this.hash = hash == 0?ScalarQuery.TYPE_HASH:hash;
			}
			return this.hash;
		}
		
		/// <summary>
		/// Shallow copy from base.MemberwiseClone. It shares the wrapped expression and carries
		/// this instance's cached hash.
		/// </summary>
		public new virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
