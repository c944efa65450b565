/*
 * Immutable triple of strings (tbl, col and alias), all of which create and each set method
 * require to be non-null. A setter builds a fresh instance that carries the other two fields over,
 * so one value can be shared freely. Equals, eq and GetHashCode all use the same three fields, so
 * instances work as keys in hash-based collections. ToString renders an instance as {tbl=…, col=…,
 * alias=…}.
 */
namespace elmevio.odl_sql.engine.planner.types
{
	using schema.runtime.err;
	using System;
	using System.Text;

	public class TblColAlias : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -941931922;

		/// <summary>
		/// Lazily filled hash cache; 0 marks it empty.
		/// </summary>
		private int hash;

		private readonly String tbl;

		private readonly String col;

		private readonly String alias;

		private TblColAlias(String tbl, String col, String alias)
		{
			this.hash = 0;
			this.tbl = tbl;
			this.col = col;
			this.alias = alias;
		}

		/// <summary>
		/// This is the only public way to build one, because the constructor is private; a null
		/// argument is rejected through SchemaException.ensure before construction.
		/// </summary>
		public static TblColAlias create(String tbl, String col, String alias)
		{
			SchemaException.ensure(tbl != null);
			SchemaException.ensure(col != null);
			SchemaException.ensure(alias != null);
			return new TblColAlias(tbl, col, alias);
		}

		public virtual String getTbl()
		{
			return this.tbl;
		}

		public virtual String getCol()
		{
			return this.col;
		}

		public virtual String getAlias()
		{
			return this.alias;
		}

		public virtual TblColAlias setTbl(String tbl)
		{
			SchemaException.ensure(tbl != null);
			return new TblColAlias(tbl, this.col, this.alias);
		}

		/// <summary>
		/// Returns a new instance; the receiver keeps its old col.
		/// </summary>
		public virtual TblColAlias setCol(String col)
		{
			SchemaException.ensure(col != null);
			return new TblColAlias(this.tbl, col, this.alias);
		}

		public virtual TblColAlias setAlias(String alias)
		{
			SchemaException.ensure(alias != null);
			return new TblColAlias(this.tbl, this.col, alias);
		}

		public override bool Equals(Object obj)
		{
			return (obj is TblColAlias && this.eq((TblColAlias)(obj)));
		}

		public virtual bool eq(TblColAlias obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Stops at the first field that differs, checking tbl, then col, then alias.
			return eqTbl(this, obj) && eqCol(this, obj) && eqAlias(this, obj);
		}

		private static bool eqTbl(TblColAlias o1, TblColAlias o2)
		{
			String a = o1.getTbl();
			String b = o2.getTbl();
			// Two nulls count as equal and a single null as unequal; otherwise the strings are
			// compared by value.
			return (a == null && b == null) || (a != null && b != null && a.Equals(b));
		}

		private static bool eqCol(TblColAlias o1, TblColAlias o2)
		{
			String a = o1.getCol();
			String b = o2.getCol();
			return (a == null && b == null) || (a != null && b != null && a.Equals(b));
		}

		private static bool eqAlias(TblColAlias o1, TblColAlias o2)
		{
			String a = o1.getAlias();
			String b = o2.getAlias();
			return (a == null && b == null) || (a != null && b != null && a.Equals(b));
		}

		override public String ToString()
		{
			// Example: tbl "t", col "c" and alias "a" give {tbl=t, col=c, alias=a}.
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("tbl=");
			sb.Append(this.getTbl());
			sb.Append(", ");
			sb.Append("col=");
			sb.Append(this.getCol());
			sb.Append(", ");
			sb.Append("alias=");
			sb.Append(this.getAlias());
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			// The hash of each string plus a per-field constant is XORed into the TYPE_HASH seed;
			// a zero result is replaced by TYPE_HASH so the cache stays nonzero.
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h ^= (this.tbl != null ? this.tbl.GetHashCode() : 0) + 1227389038;
				h ^= (this.col != null ? this.col.GetHashCode() : 0) + 1227373104;
				h ^= (this.alias != null ? this.alias.GetHashCode() : 0) + -1612389632;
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
