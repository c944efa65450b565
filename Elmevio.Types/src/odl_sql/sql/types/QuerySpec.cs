/*
 * Holds the parts of a single SELECT query: the multi kind, an optional limit, the select list,
 * and optional FROM, WHERE, hierarchy and GROUP BY clauses. Instances are immutable, and create
 * validates the two required parts. Each setX returns a new QuerySpec that copies every other
 * field, so an edit means chaining setters and keeping the value returned. Equality compares all
 * seven parts field by field and handles null in the optional ones. The hash mixes each part with
 * its own constant and is cached after the first call.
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
	
	
	public class QuerySpec : ImmObject
	{
		private const int TYPE_HASH = 197066883;
		
		/// <summary>
		/// Cached hash, where 0 means not yet computed.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Required field: create and setMulti reject null. GetHashCode relies on this when it
		/// calls getMulti().GetHashCode() without a check.
		/// </summary>
		private readonly MultiKind multi;
		/// <summary>
		/// Optional row limit held as a boxed Integer. Null means no limit was given.
		/// </summary>
		private readonly vjsystem.Integer limit;
		/// <summary>
		/// Required, like multi. The four clause fields below may each be null when the clause is
		/// absent.
		/// </summary>
		private readonly SelectList selectList;
		private readonly FromClause from;
		private readonly Predicate where;
		private readonly HierarchyClause hierarchy;
		private readonly GroupByClause groupBy;
		
		/// <summary>
		/// Assigns fields with no checks. All validation lives in create and the setters, which is
		/// why the constructor stays private.
		/// </summary>
		private QuerySpec(MultiKind multi, vjsystem.Integer limit, SelectList selectList, FromClause from, Predicate where, HierarchyClause hierarchy, GroupByClause groupBy)
		{
			this.hash = 0;
			this.multi = multi;
			this.limit = limit;
			this.selectList = selectList;
			this.from = from;
			this.where = where;
			this.hierarchy = hierarchy;
			this.groupBy = groupBy;
		}
		
		/// <summary>
		/// Any OrNull parameter may be null. Only multi and selectList are checked, and a null in
		/// either fails through SchemaException.ensure.
		/// </summary>
		public static QuerySpec create(MultiKind multi, vjsystem.Integer limitOrNull, SelectList selectList, FromClause fromOrNull, Predicate whereOrNull, HierarchyClause hierarchyOrNull, GroupByClause groupByOrNull)
		{
            SchemaException.ensure(multi != null);
            SchemaException.ensure(selectList != null);
			
			QuerySpec res = new QuerySpec(multi, limitOrNull, selectList, fromOrNull, whereOrNull, hierarchyOrNull, groupByOrNull);
			return res;
		}
		
		public virtual MultiKind getMulti()
		{
			MultiKind res = this.multi;
			return res;
		}
		
		/// <summary>
		/// The tryGet prefix marks getters that may return null, unlike getMulti and getSelectList.
		/// </summary>
		public virtual vjsystem.Integer tryGetLimit()
		{
			vjsystem.Integer res = this.limit;
			return res;
		}
		
		public virtual SelectList getSelectList()
		{
			SelectList res = this.selectList;
			return res;
		}
		
		public virtual FromClause tryGetFrom()
		{
			FromClause res = this.from;
			return res;
		}
		
		public virtual Predicate tryGetWhere()
		{
			Predicate res = this.where;
			return res;
		}
		
		public virtual HierarchyClause tryGetHierarchy()
		{
			HierarchyClause res = this.hierarchy;
			return res;
		}
		
		public virtual GroupByClause tryGetGroupBy()
		{
			GroupByClause res = this.groupBy;
			return res;
		}
		
		/// <summary>
		/// Returns a copy with only multi replaced and leaves this instance unchanged. Discarding
		/// the result loses the change.
		/// </summary>
		public virtual QuerySpec setMulti(MultiKind multi)
		{
            SchemaException.ensure(multi != null);
			
			QuerySpec res = new QuerySpec(multi, this.limit, this.selectList, this.from, this.where, this.hierarchy, this.groupBy);
			return res;
		}
		
		/// <summary>
		/// Passing null returns a copy with the limit cleared.
		/// </summary>
		public virtual QuerySpec setLimit(vjsystem.Integer limitOrNull)
		{
			QuerySpec res = new QuerySpec(this.multi, limitOrNull, this.selectList, this.from, this.where, this.hierarchy, this.groupBy);
			return res;
		}
		
		public virtual QuerySpec setSelectList(SelectList selectList)
		{
            SchemaException.ensure(selectList != null);
			
			QuerySpec res = new QuerySpec(this.multi, this.limit, selectList, this.from, this.where, this.hierarchy, this.groupBy);
			return res;
		}
		
		public virtual QuerySpec setFrom(FromClause fromOrNull)
		{
			QuerySpec res = new QuerySpec(this.multi, this.limit, this.selectList, fromOrNull, this.where, this.hierarchy, this.groupBy);
			return res;
		}
		
		public virtual QuerySpec setWhere(Predicate whereOrNull)
		{
			QuerySpec res = new QuerySpec(this.multi, this.limit, this.selectList, this.from, whereOrNull, this.hierarchy, this.groupBy);
			return res;
		}
		
		public virtual QuerySpec setHierarchy(HierarchyClause hierarchyOrNull)
		{
			QuerySpec res = new QuerySpec(this.multi, this.limit, this.selectList, this.from, this.where, hierarchyOrNull, this.groupBy);
			return res;
		}
		
		public virtual QuerySpec setGroupBy(GroupByClause groupByOrNull)
		{
			QuerySpec res = new QuerySpec(this.multi, this.limit, this.selectList, this.from, this.where, this.hierarchy, groupByOrNull);
			return res;
		}
		
		public  override bool Equals(System.Object obj)
		{
		    bool res = obj is QuerySpec && this.eq((QuerySpec) obj);
		    return res;
		}
		public virtual bool eq(QuerySpec obj)
		{
		    bool res;
		    if (obj == null)
		        res = false;
		    else if (this == obj)
		        res = true;
		    else
		    {
		        // Compares the fields in declaration order and stops at the first mismatch. Each
		        // helper treats two nulls as equal and treats a null against a non-null as
		        // unequal.
		        res = QuerySpec.eqMulti(this, obj) && QuerySpec.eqLimit(this, obj) && QuerySpec.eqSelectList(this, obj) && QuerySpec.eqFrom(this, obj) && QuerySpec.eqWhere(this, obj) && QuerySpec.eqHierarchy(this, obj) && QuerySpec.eqGroupBy(this, obj);
		    }
		    return res;
		}
		
		private static bool eqMulti(QuerySpec o1, QuerySpec o2)
		{
			MultiKind m1 = o1.getMulti();
			MultiKind m2 = o2.getMulti();
		    bool res = m1 == null?m2 == null:(m2 != null && m1.eq((MultiKind) m2));
		    return res;
		}
		
		private static bool eqLimit(QuerySpec o1, QuerySpec o2)
		{
			vjsystem.Integer l1 = o1.tryGetLimit();
			vjsystem.Integer l2 = o2.tryGetLimit();
		    // Limits are compared with Integer.Equals, which compares values. Two separately boxed
		    // 10s therefore match.
		    bool res = l1 == null?l2 == null:(l2 != null && l1.Equals(l2));
		    return res;
		}
		
		private static bool eqSelectList(QuerySpec o1, QuerySpec o2)
		{
			SelectList l1 = o1.getSelectList();
			SelectList l2 = o2.getSelectList();
            bool res = l1 == null ? l2 == null : (l2 != null && l1.eq((SelectList)l2));
            return res;
		}
		
		private static bool eqFrom(QuerySpec o1, QuerySpec o2)
		{
			FromClause f1 = o1.tryGetFrom();
			FromClause f2 = o2.tryGetFrom();
		    bool res = f1 == null?f2 == null:(f2 != null && f1.eq(f2));
		    return res;
		}
		
		private static bool eqWhere(QuerySpec o1, QuerySpec o2)
		{
			Predicate w1 = o1.tryGetWhere();
			Predicate w2 = o2.tryGetWhere();
            bool res = w1 == null ? w2 == null : (w2 != null && w1.eq(w2));
            return res;
		}
		
		private static bool eqHierarchy(QuerySpec o1, QuerySpec o2)
		{
			HierarchyClause h1 = o1.tryGetHierarchy();
			HierarchyClause h2 = o2.tryGetHierarchy();
		    bool res = h1 == null?h2 == null:(h2 != null && h1.eq(h2));
		    return res;
		}
		
		private static bool eqGroupBy(QuerySpec o1, QuerySpec o2)
		{
			GroupByClause g1 = o1.tryGetGroupBy();
			GroupByClause g2 = o2.tryGetGroupBy();
		    bool res = g1 == null?g2 == null:(g2 != null && g1.eq(g2));
		    return res;
		}
		
		public  override System.String ToString()
		{
			// Builds text of the form {multi=..., limit=..., selectList=..., from=..., where=...,
			// hierarchy=..., groupBy=...}. Each part is rendered by the buffer's append for that
			// object.
			vjsystem.StringBuffer buf = new vjsystem.StringBuffer();
			buf.append("{");
			buf.append("multi=");
			buf.append((System.Object) this.getMulti());
			buf.append(", ");
			buf.append("limit=");
			buf.append((System.Object) this.tryGetLimit());
			buf.append(", ");
			buf.append("selectList=");
			buf.append((System.Object) this.getSelectList());
			buf.append(", ");
			buf.append("from=");
			buf.append((System.Object) this.tryGetFrom());
			buf.append(", ");
			buf.append("where=");
			buf.append((System.Object) this.tryGetWhere());
			buf.append(", ");
			buf.append("hierarchy=");
			buf.append((System.Object) this.tryGetHierarchy());
			buf.append(", ");
			buf.append("groupBy=");
			buf.append((System.Object) this.tryGetGroupBy());
			buf.append("}");
			System.String res = buf.ToString();
			return res;
		}
		
		public  override int GetHashCode()
		{
			int hash;
			if (this.hash == 0)
			{
				// Starts from TYPE_HASH and XORs in each field's hash plus a constant for that
				// field. An absent optional field contributes only its constant, the same as a
				// present field whose hash is 0.
				hash = QuerySpec.TYPE_HASH;
				// Neither multi nor selectList is null-checked here, because create and the
				// setters guarantee both are set.
				hash ^= getMulti().GetHashCode() + - 1601035799;
				hash ^= (this.limit != null ? this.limit.GetHashCode() + - 1602316181 : - 1602316181);
				hash ^= getSelectList().GetHashCode() + 544316682;
				hash ^= (this.from != null ? this.from.GetHashCode() + - 606046982 : - 606046982);
				hash ^= (this.where != null ? this.where.GetHashCode() + - 1592194665 : - 1592194665);
				hash ^= (this.hierarchy != null ? this.hierarchy.GetHashCode() + - 1416100123 : - 1416100123);
				hash ^= (this.groupBy != null ? this.groupBy.GetHashCode() + - 2110243866 : - 2110243866);
				// A result of 0 is stored as TYPE_HASH, because 0 is reserved to mean not yet
				// computed.
				this.hash = hash == 0?QuerySpec.TYPE_HASH:hash;
			}
			return this.hash;
		}
		
		/// <summary>
		/// Shallow copy from base.MemberwiseClone. The clone refers to the same clause objects and
		/// carries the cached hash.
		/// </summary>
		public new virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
