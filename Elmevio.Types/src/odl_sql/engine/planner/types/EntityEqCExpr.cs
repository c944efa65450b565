/*
 * Immutable pair of CoreTblRef values, left and right, both required non-null by create and the
 * setters. Equality and hashing are order-sensitive: left is compared with left and right with
 * right, and the two sides get different hash offsets. Swapping the sides therefore gives an
 * unequal object. The hash is cached after the first call.
 */
namespace elmevio.odl_sql.engine.planner.types
{
	using System;
	using ocean.common;
	using elmevio.odl.intf.types.erschema;
	using elmevio.odl.intf.types.query;

	public class EntityEqCExpr : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Cached hash, where 0 means not yet computed.
		/// </summary>
		private int hash = 0;
		public virtual CoreTblRef getLeft()
		{
			CoreTblRef result = left;
			return result;
		}
		public virtual CoreTblRef getRight()
		{
			CoreTblRef result = right;
			return result;
		}
		/// <summary>
		/// Returns a new pair with the left side replaced and the right side kept.
		/// </summary>
		public virtual EntityEqCExpr setLeft(CoreTblRef left)
		{
			schema.runtime.err.SchemaException.ensure(left != null);
			EntityEqCExpr result = new EntityEqCExpr(left, this.right);
			return result;
		}
		public virtual EntityEqCExpr setRight(CoreTblRef right)
		{
			schema.runtime.err.SchemaException.ensure(right != null);
			EntityEqCExpr result = new EntityEqCExpr(this.left, right);
			return result;
		}
		/// <summary>
		/// Called only after create or a setter has checked both sides for null.
		/// </summary>
		private EntityEqCExpr(CoreTblRef left, CoreTblRef right)
		{
			this.left = left;
			this.right = right;
		}
		public static EntityEqCExpr create(CoreTblRef left, CoreTblRef right)
		{
			schema.runtime.err.SchemaException.ensure(left != null);
			schema.runtime.err.SchemaException.ensure(right != null);
			EntityEqCExpr result = new EntityEqCExpr(left, right);
			return result;
		}
		public override bool Equals(object obj)
		{
			bool result = (obj is EntityEqCExpr) ? eq((EntityEqCExpr) obj):false;
			return result;
		}
		public virtual bool eq(EntityEqCExpr obj)
		{
			// Reference check first, then both sides through CoreTblRef.eq. A pair and its swap
			// are not equal unless left and right are themselves equal.
			return (this==obj)
					? true
					: obj == null
						? false
						: EntityEqCExpr.eqLeft(this, obj) && EntityEqCExpr.eqRight(this, obj);
		}
		private static bool eqLeft(EntityEqCExpr o1, EntityEqCExpr o2)
		{
			CoreTblRef lft = o1.getLeft();
			CoreTblRef rht = o2.getLeft();
			bool result = lft == null
						? (rht == null)
						: (rht == null)
							? false
							: lft.eq(rht);
			return result;
		}
		private static bool eqRight(EntityEqCExpr o1, EntityEqCExpr o2)
		{
			CoreTblRef lft = o1.getRight();
			CoreTblRef rht = o2.getRight();
			bool result = lft == null
						? (rht == null)
						: (rht == null)
							? false
							: lft.eq(rht);
			return result;
		}
		public override string ToString()
		{
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			str.Append("{");
			str.Append("left=");
			str.Append(getLeft());
			str.Append(", ");
			str.Append("right=");
			str.Append(getRight());
			str.Append("}");
			return str.ToString();
		}
		private static int TYPE_HASH = (int)-1870028247;
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hc = TYPE_HASH;
				// The two sides use different offsets, so the same two references in swapped
				// positions usually hash differently, matching the order-sensitive eq.
				hc = ( hc ^ (left.GetHashCode() + (int) -605881001 ) );
				hc = ( hc ^ (right.GetHashCode() + (int) -1596780852 ) );
				// Stores TYPE_HASH instead of 0 so the cached value is recognised on later calls.
				hash = ( ( hc == 0 ) ? TYPE_HASH : hc );
			}
			return hash;
		}
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// base.MemberwiseClone gives a shallow copy that shares both CoreTblRef objects and
			// the cached hash.
			return base.MemberwiseClone();
		}
		private CoreTblRef left;
		private CoreTblRef right;
	}
}
