/*
 * Models a query expression as a two-case tagged union, where variant 0 holds a QuerySpec for a
 * single select and variant 1 holds a UnionQuery. The create and mk factories are the only way to
 * build an instance, and each one sets the tag to match its payload. Callers test the tag with
 * isSelect or isUnion before casting the payload out with asSelect or asUnion. Equality, hashing
 * and printing all branch on the same tag, and the hash is computed once and then cached.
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
	
	
	public class QueryExpr : ImmObject
	{
		private const int TYPE_HASH = 196657853;
		
		/// <summary>
		/// Cached hash, where 0 means not yet computed. GetHashCode therefore never stores 0.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Tag that says which payload type value holds: 0 for QuerySpec and 1 for UnionQuery.
		/// asSelect and asUnion cast value according to it.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;
		private QueryExpr(int variant, System.Object value)
		{
			this.hash = 0;
		    // A null payload is rejected, so every instance carries a real payload object.
		    SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static QueryExpr createSelect(QuerySpec value)
		{
			QueryExpr res = new QueryExpr(0, value);
			return res;
		}
		public static QueryExpr createUnion(UnionQuery value)
		{
			QueryExpr res = new QueryExpr(1, value);
			return res;
		}
		/// <summary>
		/// Builds the QuerySpec and wraps it as a select in one step. QuerySpec.create still
		/// requires non-null multi and selectList.
		/// </summary>
		public static QueryExpr mkSelect(MultiKind multi, vjsystem.Integer limitOrNull, SelectList selectList, FromClause fromOrNull, Predicate whereOrNull, HierarchyClause hierarchyOrNull, GroupByClause groupByOrNull)
		{
			QueryExpr res = createSelect(QuerySpec.create(multi, limitOrNull, selectList, fromOrNull, whereOrNull, hierarchyOrNull, groupByOrNull));
			return res;
		}
		/// <summary>
		/// Joins two existing expressions into a union. Either operand can itself be a union, so
		/// nested calls build a tree.
		/// </summary>
		public static QueryExpr mkUnion(QueryExpr query1, QueryExpr query2, MultiKind multi)
		{
			QueryExpr res = createUnion(UnionQuery.create(query1, query2, multi));
			return res;
		}
		public virtual bool isSelect()
		{
			System.Boolean res = this.variant == 0;
			return res;
		}
		public virtual QuerySpec asSelect()
		{
			// Fails through SchemaException.ensure when the tag is not 0, so callers should check
			// isSelect first.
			SchemaException.ensure(this.isSelect());
			System.Object o = this.value;
			QuerySpec res = (QuerySpec) o;
			return res;
		}
		public virtual bool isUnion()
		{
			System.Boolean res = this.variant == 1;
			return res;
		}
		public virtual UnionQuery asUnion()
		{
			SchemaException.ensure(this.isUnion());
			System.Object o = this.value;
			UnionQuery res = (UnionQuery) o;
			return res;
		}
		public virtual void  match()
		{
			if (this.isSelect())
			{
			}
			else if (this.isUnion())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		public virtual void  matchUnpack()
		{
			if (this.isSelect())
			{
				this.asSelect();
			}
			else if (this.isUnion())
			{
				this.asUnion();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		public  override System.String ToString()
		{
			System.String res;
		    if (this.isSelect())
		        res = "select(" + this.asSelect() + ")";
		    else if (this.isUnion())
		        res = "union(" + this.asUnion() + ")";
		    else
		        throw SchemaException.err();
		    return res;
		}
		/// <summary>
		/// Two expressions are equal when their tags match and their payloads are Equals-equal. A
		/// select and a union therefore never compare equal.
		/// </summary>
		public virtual bool eq(QueryExpr obj)
		{
		    bool res;
		    if (obj == null)
		        res = false;
		    else if (this == obj)
		        res = true;
		    else
		        res = this.variant == obj.variant && (this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value)));
		    return res;
		}
		public  override System.Boolean Equals(System.Object obj)
		{
		    bool res = obj is QueryExpr && this.eq((QueryExpr) obj);
		    return res;
		}
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Seeds the hash from the tag. Variant 0 gives 0*(0-79)+1601 = 1601 and variant 1
				// gives 1*(1-79)+1601 = 1523, so the two cases start from different values before
				// the payload hash is XORed in.
				int res = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					res ^= this.value is System.String?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) this.value):this.value.GetHashCode();
				}
				else
				{
					res ^= QueryExpr.TYPE_HASH;
				}
				// A computed 0 is stored as TYPE_HASH so that a cached 0 keeps meaning uncomputed.
				// Because all inputs are readonly, computing the hash again gives the same value.
				this.hash = res == 0?QueryExpr.TYPE_HASH:res;
			}
			return this.hash;
		}
		/// <summary>
		/// Returns a shallow copy from base.MemberwiseClone. The copy shares the payload object and
		/// carries the cached hash.
		/// </summary>
		public new virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
