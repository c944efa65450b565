/*
 * Immutable pair of two non-null table sources, left and right, that compares by value. create
 * checks both sides and calls the private constructor. setLeft and setRight each build a new
 * instance with one side replaced and leave the receiver as it was. Equals routes through eq,
 * which compares both sides with TableSource.eq, and GetHashCode computes a value from both sides
 * once and caches it in the hash field.
 */
namespace elmevio.odl_sql.sql.types
{
	public class CrossJoinedTable : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1933322811;
		/// <summary>
		/// Cached hash; zero means not yet computed, which is why GetHashCode never stores zero.
		/// </summary>
		private int hash;
		private readonly TableSource left;
		private readonly TableSource right;
		
		/// <summary>
		/// Rejects a null side through SchemaException.ensure; together with the setters this keeps
		/// both fields non-null, so GetHashCode can dereference them directly.
		/// </summary>
		public static CrossJoinedTable create(TableSource left, TableSource right)
		{
			schema.runtime.err.SchemaException.ensure(left != null);
			schema.runtime.err.SchemaException.ensure(right != null);
			CrossJoinedTable result = new CrossJoinedTable(left, right);
			return result;
		}
		
		public  virtual TableSource getLeft()
		{
			TableSource result = this.left;
			return result;
		}
		
		public  virtual TableSource getRight()
		{
			TableSource result = this.right;
			return result;
		}
		
		/// <summary>
		/// Returns a new pair that shares the current right side; the receiver is unchanged.
		/// </summary>
		public  virtual CrossJoinedTable setLeft(TableSource left)
		{
			schema.runtime.err.SchemaException.ensure(left != null);
			CrossJoinedTable result = new CrossJoinedTable(left, this.right);
			return result;
		}
		
		public  virtual CrossJoinedTable setRight(TableSource right)
		{
			schema.runtime.err.SchemaException.ensure(right != null);
			CrossJoinedTable result = new CrossJoinedTable(this.left, right);
			return result;
		}
		
		public override bool Equals(object obj)
		{
			bool result = obj is CrossJoinedTable && this.eq((CrossJoinedTable)obj);
			return result;
		}
		
		/// <summary>
		/// A null argument gives false and the same reference gives true before any field is
		/// compared; otherwise both sides must match by TableSource.eq, left first.
		/// </summary>
		public  virtual bool eq(CrossJoinedTable obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			if ((object) this == (object) obj)
			{
				return true;
			}
			
			bool result = CrossJoinedTable.eqLeft(this, obj) && CrossJoinedTable.eqRight(this, obj);
			return result;
		}
		
		
		private CrossJoinedTable(TableSource left, TableSource right)
		{
			this.hash = 0;
			this.left = left;
			this.right = right;
		}
		
		private static bool eqLeft(CrossJoinedTable o1, CrossJoinedTable o2)
		{
			TableSource lhs = o1.getLeft();
			TableSource rhs = o2.getLeft();
			
			bool result = lhs == null ? rhs == null : rhs != null && lhs.eq(rhs);
			return result;
		}
		
		private static bool eqRight(CrossJoinedTable o1, CrossJoinedTable o2)
		{
			TableSource lhs = o1.getRight();
			TableSource rhs = o2.getRight();
			
			bool result = lhs == null ? rhs == null : rhs != null && lhs.eq(rhs);
			return result;
		}
		
		public override string ToString()
		{
			// Produces "{left=" plus the left side's string, then ", right=" plus the right side's
			// string, then "}".
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("left=");
			sb.append((object) this.getLeft());
			sb.append(", ");
			sb.append("right=");
			sb.append((object) this.getRight());
			sb.append("}");
			string result = sb.ToString();
			return result;
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// Each side's hash is offset by its own constant and folded in by XOR.
				h = h ^ (this.left.GetHashCode() + -605881001);
				h = h ^ (this.right.GetHashCode() + -1596780852);
				// A computed zero is replaced by TYPE_HASH, so the zero check above still sees a
				// stored value and does not recompute on every call.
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
