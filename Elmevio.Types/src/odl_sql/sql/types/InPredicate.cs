/*
 * Immutable IN test made of a required expression, a required target set and a not flag. create
 * checks that neither object is null and passes all three parts to the private constructor.
 * setExpr, setTargetSet and setNot each return a new predicate with one part replaced. eq compares
 * expression, target set and flag in that order and stops at the first mismatch, and GetHashCode
 * folds all three into a value computed once and cached in hash.
 */
namespace elmevio.odl_sql.sql.types
{
	public class InPredicate : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1814143502;
		private int hash;
		private readonly SqlExpr expr;
		/// <summary>
		/// Non-null, because create and setTargetSet check it; compared with InPredicateSetExpr.eq.
		/// </summary>
		private readonly InPredicateSetExpr targetSet;
		/// <summary>
		/// Stored as given; eq and the hash both include it, so two predicates that differ only
		/// here are unequal.
		/// </summary>
		private readonly bool not;
		
		/// <summary>
		/// A null expr or targetSet fails through SchemaException.ensure before any instance is
		/// built.
		/// </summary>
		public static InPredicate create(SqlExpr expr, InPredicateSetExpr targetSet, bool not)
		{
			schema.runtime.err.SchemaException.ensure(expr != null);
			schema.runtime.err.SchemaException.ensure(targetSet != null);
			schema.runtime.err.SchemaException.ensure(true);
			InPredicate result = new InPredicate(expr, targetSet, not);
			return result;
		}
		
		public  virtual SqlExpr getExpr()
		{
			SqlExpr result = this.expr;
			return result;
		}
		
		public  virtual InPredicateSetExpr getTargetSet()
		{
			InPredicateSetExpr result = this.targetSet;
			return result;
		}
		
		public  virtual bool getNot()
		{
			bool result = this.not;
			return result;
		}
		
		public  virtual InPredicate setExpr(SqlExpr expr)
		{
			schema.runtime.err.SchemaException.ensure(expr != null);
			InPredicate result = new InPredicate(expr, this.targetSet, this.not);
			return result;
		}
		
		public  virtual InPredicate setTargetSet(InPredicateSetExpr targetSet)
		{
			schema.runtime.err.SchemaException.ensure(targetSet != null);
			InPredicate result = new InPredicate(this.expr, targetSet, this.not);
			return result;
		}
		
		/// <summary>
		/// Only the flag changes; the expression and target set are shared with the receiver.
		/// </summary>
		public  virtual InPredicate setNot(bool not)
		{
			schema.runtime.err.SchemaException.ensure(true);
			InPredicate result = new InPredicate(this.expr, this.targetSet, not);
			return result;
		}
		
		public override bool Equals(object obj)
		{
			bool result = obj is InPredicate && this.eq((InPredicate)obj);
			return result;
		}
		
		/// <summary>
		/// Null gives false and the same reference gives true before any part is compared.
		/// </summary>
		public  virtual bool eq(InPredicate obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			if ((object) this == (object) obj)
			{
				return true;
			}
			
			// Short-circuit order: a different expression ends the check before the target sets
			// are compared, and the flag is checked last.
			bool result = InPredicate.eqExpr(this, obj) && InPredicate.eqTargetSet(this, obj) && InPredicate.eqNot(this, obj);
			return result;
		}
		
		
		private InPredicate(SqlExpr expr, InPredicateSetExpr targetSet, bool not)
		{
			this.hash = 0;
			this.expr = expr;
			this.targetSet = targetSet;
			this.not = not;
		}
		
		private static bool eqExpr(InPredicate o1, InPredicate o2)
		{
			SqlExpr lhs = o1.getExpr();
			SqlExpr rhs = o2.getExpr();
			
			bool result = lhs == null ? rhs == null : rhs != null && lhs.eq(rhs);
			return result;
		}
		
		private static bool eqTargetSet(InPredicate o1, InPredicate o2)
		{
			InPredicateSetExpr lhs = o1.getTargetSet();
			InPredicateSetExpr rhs = o2.getTargetSet();
			
			bool result = lhs == null ? rhs == null : rhs != null && lhs.eq(rhs);
			return result;
		}
		
		private static bool eqNot(InPredicate o1, InPredicate o2)
		{
			bool lhs = o1.getNot();
			bool rhs = o2.getNot();
			
			// Plain boolean comparison; a value type needs no null handling.
			bool result = lhs == rhs;
			return result;
		}
		
		public override string ToString()
		{
			// Produces "{expr=" plus the expression, ", targetSet=" plus the set, ", not=" plus
			// the flag, then "}".
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("expr=");
			sb.append((object) this.getExpr());
			sb.append(", ");
			sb.append("targetSet=");
			sb.append((object) this.getTargetSet());
			sb.append(", ");
			sb.append("not=");
			sb.append(this.getNot());
			sb.append("}");
			string result = sb.ToString();
			return result;
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// expr and targetSet are non-null by construction, so they are hashed without null
				// checks, each with its own offset.
				h = h ^ (this.expr.GetHashCode() + -606070971);
				h = h ^ (this.targetSet.GetHashCode() + -51867199);
				// Each flag value selects a different constant to XOR in, so the flag takes part
				// in the hash.
				h = h ^ (!this.not ? -1227383684 : 1227383683);
				// TYPE_HASH replaces a computed zero, keeping zero free to mean not yet computed.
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
