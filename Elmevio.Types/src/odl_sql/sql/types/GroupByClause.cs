/*
 * Immutable GROUP BY part of a query: a required SqlExprs list plus an optional HAVING predicate,
 * stored as null when absent. create and setGroupByList reject a null list, while setHaving
 * accepts null to drop the predicate. Every setter returns a new clause. Equality compares the
 * list with SqlExprs.eq and the predicate with Predicate.eq, treating two missing predicates as
 * equal, and the hash is computed once and cached.
 */
using System;
namespace elmevio.odl_sql.sql.types
{
	public class GroupByClause : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -412007387;
		private int hash;
		private readonly SqlExprs groupByList;
		/// <summary>
		/// Null means no HAVING; it is read through tryGetHaving, which may therefore return null.
		/// </summary>
		private readonly Predicate having;
		
		public static GroupByClause create(SqlExprs groupByList, Predicate havingOrNull)
		{
			schema.runtime.err.SchemaException.ensure(groupByList != null);
			GroupByClause result = new GroupByClause(groupByList, havingOrNull);
			return result;
		}
		
		public  virtual SqlExprs getGroupByList()
		{
			SqlExprs result = this.groupByList;
			return result;
		}
		
		public  virtual Predicate tryGetHaving()
		{
			Predicate result = this.having;
			return result;
		}
		
		public  virtual GroupByClause setGroupByList(SqlExprs groupByList)
		{
			schema.runtime.err.SchemaException.ensure(groupByList != null);
			GroupByClause result = new GroupByClause(groupByList, this.having);
			return result;
		}
		
		/// <summary>
		/// Passing null yields a clause without HAVING; the group-by list is carried over
		/// unchanged.
		/// </summary>
		public  virtual GroupByClause setHaving(Predicate havingOrNull)
		{
			GroupByClause result = new GroupByClause(this.groupByList, havingOrNull);
			return result;
		}
		
		public override bool Equals(object obj)
		{
			bool result = obj is GroupByClause && this.eq((GroupByClause)obj);
			return result;
		}
		
		public  virtual bool eq(GroupByClause obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			if ((object) this == (object) obj)
			{
				return true;
			}
			
			// The list is compared first; the predicate comparison runs only when the lists match.
			bool result = GroupByClause.eqGroupByList(this, obj) && GroupByClause.eqHaving(this, obj);
			return result;
		}
		
		
		private GroupByClause(SqlExprs groupByList, Predicate having)
		{
			this.hash = 0;
			this.groupByList = groupByList;
			this.having = having;
		}
		
		private static bool eqGroupByList(GroupByClause o1, GroupByClause o2)
		{
			SqlExprs lhs = o1.getGroupByList();
			SqlExprs rhs = o2.getGroupByList();
			
			bool result = lhs == null ? rhs == null : rhs != null && lhs.eq(rhs);
			return result;
		}
		
		private static bool eqHaving(GroupByClause o1, GroupByClause o2)
		{
			Predicate lhs = o1.tryGetHaving();
			Predicate rhs = o2.tryGetHaving();
			
			// Two null predicates are equal; a null one and a present one are not.
			bool result = lhs == null ? rhs == null : rhs != null && lhs.eq(rhs);
			return result;
		}
		
		public override string ToString()
		{
			// Produces "{groupByList=" plus the list's string, then ", having=" plus the
			// predicate, then "}".
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("groupByList=");
			sb.append((object) this.getGroupByList());
			sb.append(", ");
			sb.append("having=");
			sb.append((object) this.tryGetHaving());
			sb.append("}");
			string result = sb.ToString();
			return result;
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h = h ^ (this.groupByList.GetHashCode() + -227541596);
				// A missing predicate contributes only the constant, so no null is dereferenced.
				h = h ^ (this.having != null ? this.having.GetHashCode() + 1746169205 : 1746169205);
				// Zero is swapped for TYPE_HASH so the zero check above keeps its meaning of not
				// yet computed.
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			
			int result = this.hash;
			return result;
		}
		
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
