/*
 * Immutable value pairing a string srcidx with an int dstidx. The static create factory checks
 * that srcidx is non-null. Each set method returns a new instance with one field swapped, so
 * existing instances are never modified. Equality compares both fields, and GetHashCode mixes them
 * into a value cached in the one field that is not readonly.
 */
namespace elmevio.odl_sql.engine.planner.types
{
	using schema.runtime.err;
	using System;
	using System.Text;

	public class TableIdxChange : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1081938753;

		/// <summary>
		/// Cached hash; zero means not yet computed, which is why GetHashCode never stores zero.
		/// </summary>
		private int hash;

		private readonly String srcidx;

		private readonly int dstidx;

		private TableIdxChange(String srcidx, int dstidx)
		{
			this.hash = 0;
			this.srcidx = srcidx;
			this.dstidx = dstidx;
		}

		/// <summary>
		/// Callers build instances here because the constructor is private; srcidx must be
		/// non-null, while dstidx takes any int, including negatives.
		/// </summary>
		public static TableIdxChange create(String srcidx, int dstidx)
		{
			SchemaException.ensure(srcidx != null);
			SchemaException.ensure(true);
			return new TableIdxChange(srcidx, dstidx);
		}

		public virtual String getSrcidx()
		{
			return this.srcidx;
		}

		public virtual int getDstidx()
		{
			return this.dstidx;
		}

		/// <summary>
		/// Returns a copy with the new srcidx and leaves this instance as it is, so callers must
		/// use the result.
		/// </summary>
		public virtual TableIdxChange setSrcidx(String srcidx)
		{
			SchemaException.ensure(srcidx != null);
			return new TableIdxChange(srcidx, this.dstidx);
		}

		public virtual TableIdxChange setDstidx(int dstidx)
		{
			SchemaException.ensure(true);
			return new TableIdxChange(this.srcidx, dstidx);
		}

		public override bool Equals(Object obj)
		{
			return (obj is TableIdxChange && this.eq((TableIdxChange)(obj)));
		}

		public virtual bool eq(TableIdxChange obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Both fields must match, and the strings are compared by value, not by reference.
			return eqSrcidx(this, obj) && eqDstidx(this, obj);
		}

		private static bool eqSrcidx(TableIdxChange o1, TableIdxChange o2)
		{
			String a = o1.getSrcidx();
			String b = o2.getSrcidx();
			return (a == null && b == null) || (a != null && b != null && a.Equals(b));
		}

		private static bool eqDstidx(TableIdxChange o1, TableIdxChange o2)
		{
			int a = o1.getDstidx();
			int b = o2.getDstidx();
			return (a == b);
		}

		override public String ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("srcidx=");
			sb.Append(this.getSrcidx());
			sb.Append(", ");
			sb.Append("dstidx=");
			sb.Append(this.getDstidx());
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			// Runs only on the first call. Each field's term is offset by its own constant and
			// then XORed into the TYPE_HASH seed.
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h ^= (this.srcidx != null ? this.srcidx.GetHashCode() : 0) + 2076223401;
				h ^= this.dstidx + 1648216104;
				// If the mix comes out to 0, TYPE_HASH is stored instead, so later calls see a
				// nonzero cache and skip recomputing.
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			return this.hash;
		}

		public new virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
