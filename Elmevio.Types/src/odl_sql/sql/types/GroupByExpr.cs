/*
 * Tagged union of two GROUP BY item kinds: a column named by a string (variant 0) or a SqlExpr
 * (variant 1). Both factories go through one private constructor that rejects a null payload, so
 * value is never null. isColumn and isExpr test the case, while asColumn and asExpr check it and
 * cast value. match and matchUnpack branch on the same two cases and throw through Err.errM for
 * any other variant. Equality needs the same variant and Equals-equal payloads, and the hash is
 * computed once and cached.
 */
using System;
namespace elmevio.odl_sql.sql.types
{
	public class GroupByExpr : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1943774763;
		private int hash;
		private readonly int variant;
		private readonly object value;
		
		public static GroupByExpr createColumn(string value)
		{
			// A null column name fails in the constructor's check.
			GroupByExpr result = new GroupByExpr(0, value);
			return result;
		}
		
		public static GroupByExpr createExpr(SqlExpr value)
		{
			GroupByExpr result = new GroupByExpr(1, value);
			return result;
		}
		
		public  virtual bool isColumn()
		{
			bool result = this.variant == 0;
			return result;
		}
		
		/// <summary>
		/// Fails through SchemaException.ensure when this holds an expression, so the string cast
		/// below never sees a SqlExpr.
		/// </summary>
		public  virtual string asColumn()
		{
			schema.runtime.err.SchemaException.ensure(this.isColumn());
			string result = (string) this.value;
			return result;
		}
		
		public  virtual bool isExpr()
		{
			bool result = this.variant == 1;
			return result;
		}
		
		public  virtual SqlExpr asExpr()
		{
			schema.runtime.err.SchemaException.ensure(this.isExpr());
			SqlExpr result = (SqlExpr) this.value;
			return result;
		}
		
		public  virtual void match()
		{
			if (this.isColumn())
			{
			}
			else
			if (this.isExpr())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		
		}
		
		/// <summary>
		/// Calls the accessor for the matching case, so its variant check runs, and ignores the
		/// returned value.
		/// </summary>
		public  virtual void matchUnpack()
		{
			if (this.isColumn())
			{
				this.asColumn();
			}
			else
			if (this.isExpr())
			{
				this.asExpr();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		
		}
		
		public override string ToString()
		{
			string result;
			if (this.isColumn())
			{
				// For column x this yields "column(x)"; the expression branch below writes "expr("
				// plus the expression's string plus ")".
				result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("column(").append(this.asColumn()).ToString()).append(")").ToString();
			}
			else if (this.isExpr())
			{
				result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("expr(").append((object) this.asExpr()).ToString()).append(")").ToString();
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
			
			return result;
		}
		

		public  virtual bool eq(GroupByExpr obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			if ((object) this == (object) obj)
			{
				return true;
			}
			
			// The variant is checked first, so a column and an expression are never equal even if
			// their payloads compared equal.
			if (this.variant != obj.variant)
			{
				return false;
			}
			
			// Payloads use Equals, so two columns are equal when their name strings are equal.
			bool result = this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value);
			return result;
		}
	
		public override bool Equals(object obj)
		{
			bool result = obj is GroupByExpr && this.eq((GroupByExpr)obj);
			return result;
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Variant 0 seeds 0*(0-79)+1601 = 1601 and variant 1 seeds 1*(1-79)+1601 = 1523,
				// so the two cases start from different values.
				int h = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					object v = this.value;
					// String payloads are hashed with StringImpl.hashCode rather than
					// string.GetHashCode; expressions use their own GetHashCode.
					h = h ^ (v is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) v) : v.GetHashCode());
				}
				else
				{
					h = h ^ TYPE_HASH;
				}
				// Stores TYPE_HASH in place of zero so the zero test above still means not yet
				// computed.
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
		
		private GroupByExpr(int variant, object value)
		{
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
	}
}
