/*
 * Pairs an OrderExpr with a CExpr as one immutable value: create and the two setters check for
 * null and build a fresh instance, since both fields are readonly. Equals goes through eq, which
 * compares the two parts with their own eq methods. GetHashCode mixes their hashes and caches the
 * result in the one mutable field.
 */
namespace elmevio.odl_sql.engine.planner.types {

	using System;

	using schema.runtime.datatypes;

	using schema.runtime.err;

	using com.ms.vjsharp.lang;

	using System.Text;

using elmevio.odl.intf.types.query;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CSortItem : ImmObject
	{
		private const int TYPE_HASH = 885806900;
		
		private CSortItem(OrderExpr item, CExpr expr) : base()
		{
			this.hash = 0;
			this.item = item;
			this.expr = expr;
		}

		public static CSortItem create(OrderExpr item, CExpr expr)
		{
			SchemaException.ensure(item != null);
			SchemaException.ensure(expr != null);
			CSortItem rv = new CSortItem(item, expr);
			
			return rv;
		}

		public virtual OrderExpr getItem()
		{
			OrderExpr rv = this.item;
			
			return rv;
		}

		public virtual CExpr getExpr()
		{
			CExpr rv = this.expr;
			
			return rv;
		}

		public virtual CSortItem setItem(OrderExpr item)
		{
			SchemaException.ensure(item != null);
			CSortItem rv = new CSortItem(item, this.expr);
			
			return rv;
		}

		public virtual CSortItem setExpr(CExpr expr)
		{
			SchemaException.ensure(expr != null);
			CSortItem rv = new CSortItem(this.item, expr);
			
			return rv;
		}

		public override bool Equals(Object obj)
		{
			bool rv;
			rv = (obj is CSortItem && this.eq((CSortItem)obj)) ? true : false;
			
			return rv;
		}

		public virtual bool eq(CSortItem obj)
		{
			bool rv;
			if (obj == null)
			{
				rv = false;
			}
			else if (this == obj)
			{
				rv = true;
			}
			else
			{
				// Compares item first; expr is only compared when the items match.
				rv = (CSortItem.eqItem(this, obj) && CSortItem.eqExpr(this, obj)) ? true : false;
			}
			
			return rv;
		}

		/// <summary>
		/// The null branches keep the comparison total, even though create and setItem never let a
		/// null item in.
		/// </summary>
		private static bool eqItem(CSortItem o1, CSortItem o2)
		{
			OrderExpr v1 = o1.getItem();
			OrderExpr v2 = o2.getItem();
			bool rv = (v1 == null ? v2 == null : v2 != null && v1.eq(v2)) ? true : false;
			
			return rv;
		}

		private static bool eqExpr(CSortItem o1, CSortItem o2)
		{
			CExpr v1 = o1.getExpr();
			CExpr v2 = o2.getExpr();
			bool rv = (v1 == null ? v2 == null : v2 != null && v1.eq(v2)) ? true : false;
			
			return rv;
		}

		public override String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("item=");
			sb.Append(this.getItem());
			sb.Append(", ");
			sb.Append("expr=");
			sb.Append(this.getExpr());
			sb.Append("}");
			String rv = sb.ToString();
			
			return rv;
		}

		/// <summary>
		/// The hash is computed once and kept in hash, where zero means not yet computed. TYPE_HASH
		/// is XORed with each field's hash plus a fixed offset. A result that lands on exactly zero
		/// is replaced by TYPE_HASH, so the cache check still sees a stored value.
		/// </summary>
		public override int GetHashCode()
		{
			int rv;
			if (this.hash == 0)
			{
				rv = CSortItem.TYPE_HASH;
				rv ^= this.item.GetHashCode() + -605955997;
				rv ^= this.expr.GetHashCode() + -606070971;
				this.hash = ((rv == 0) ? (CSortItem.TYPE_HASH) : rv);
			}
			rv = this.hash;
			return rv;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private readonly OrderExpr item;

		private readonly CExpr expr;

		/// <summary>
		/// Starts at zero in every constructor, so instances made by the setters recompute their
		/// own hash.
		/// </summary>
		private int hash;
	}
}
