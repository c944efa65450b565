/*
 * Immutable hierarchy clause holding an optional start-with predicate and a required connect-by
 * predicate. create and setConnectBy reject a null connect-by, while setStartWith accepts null to
 * remove the start condition. Each setter builds a new clause through the private constructor and
 * keeps the other field. Equality compares both predicates with Predicate.eq, treating two missing
 * start predicates as equal, and GetHashCode computes its value once and caches it in hash.
 */
using System;
namespace elmevio.odl_sql.sql.types
{
	public class HierarchyClause : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1492219932;
		private int hash;
		/// <summary>
		/// May be null; it is read through tryGetStartWith.
		/// </summary>
		private readonly Predicate startWith;
		/// <summary>
		/// Never null, because create and setConnectBy check it; GetHashCode relies on that.
		/// </summary>
		private readonly Predicate connectBy;
		
		public static HierarchyClause create(Predicate startWithOrNull, Predicate connectBy)
		{
			schema.runtime.err.SchemaException.ensure(connectBy != null);
			HierarchyClause result = new HierarchyClause(startWithOrNull, connectBy);
			return result;
		}
		
		public  virtual Predicate tryGetStartWith()
		{
			Predicate result = this.startWith;
			return result;
		}
		
		public  virtual Predicate getConnectBy()
		{
			Predicate result = this.connectBy;
			return result;
		}
		
		/// <summary>
		/// Null is allowed and yields a clause with no start predicate.
		/// </summary>
		public  virtual HierarchyClause setStartWith(Predicate startWithOrNull)
		{
			HierarchyClause result = new HierarchyClause(startWithOrNull, this.connectBy);
			return result;
		}
		
		public  virtual HierarchyClause setConnectBy(Predicate connectBy)
		{
			schema.runtime.err.SchemaException.ensure(connectBy != null);
			HierarchyClause result = new HierarchyClause(this.startWith, connectBy);
			return result;
		}
		
		public override bool Equals(object obj)
		{
			bool result = obj is HierarchyClause && this.eq((HierarchyClause)obj);
			return result;
		}
		
		public  virtual bool eq(HierarchyClause obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			if ((object) this == (object) obj)
			{
				return true;
			}
			
			// Start-with is compared first; the connect-by comparison runs only when that matches.
			bool result = HierarchyClause.eqStartWith(this, obj) && HierarchyClause.eqConnectBy(this, obj);
			return result;
		}
		
		private HierarchyClause(Predicate startWith, Predicate connectBy)
		{
			this.hash = 0;
			this.startWith = startWith;
			this.connectBy = connectBy;
		}
		
		private static bool eqStartWith(HierarchyClause o1, HierarchyClause o2)
		{
			Predicate lhs = o1.tryGetStartWith();
			Predicate rhs = o2.tryGetStartWith();
			
			// Equal when both are null; one null and one present predicate are unequal.
			bool result = lhs == null ? rhs == null : rhs != null && lhs.eq(rhs);
			return result;
		}
		
		private static bool eqConnectBy(HierarchyClause o1, HierarchyClause o2)
		{
			Predicate lhs = o1.getConnectBy();
			Predicate rhs = o2.getConnectBy();
			
			bool result = lhs == null ? rhs == null : rhs != null && lhs.eq(rhs);
			return result;
		}
		
		public override string ToString()
		{
			// Produces "{startWith=" plus the start predicate, then ", connectBy=" plus the
			// connect-by predicate, then "}".
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("startWith=");
			sb.append((object) this.tryGetStartWith());
			sb.append(", ");
			sb.append("connectBy=");
			sb.append((object) this.getConnectBy());
			sb.append("}");
			string result = sb.ToString();
			return result;
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// A null start predicate adds only its constant, so it is hashed without a
				// dereference.
				h = h ^ (this.startWith != null ? this.startWith.GetHashCode() + -1365484296 : -1365484296);
				h = h ^ (this.connectBy.GetHashCode() + 184509329);
				// TYPE_HASH stands in for zero, because zero marks the cache as empty.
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
