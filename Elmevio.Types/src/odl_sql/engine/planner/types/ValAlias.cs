/*
 * Immutable pair of non-null strings, valref and colAlias. create validates both and calls the
 * private constructor; setValref and setColAlias return new instances that keep the other field.
 * eq compares both strings by value, GetHashCode caches a mix of their hashes, and ToString prints
 * {valref=…, colAlias=…}.
 */
namespace elmevio.odl_sql.engine.planner.types
{
	using schema.runtime.err;
	using System;
	using System.Text;

	public class ValAlias : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1393324081;

		/// <summary>
		/// Cached hash; 0 means not yet computed.
		/// </summary>
		private int hash;

		private readonly String valref;

		private readonly String colAlias;

		private ValAlias(String valref, String colAlias)
		{
			this.hash = 0;
			this.valref = valref;
			this.colAlias = colAlias;
		}

		/// <summary>
		/// Both arguments must be non-null; a null is rejected through SchemaException.ensure
		/// before any instance exists.
		/// </summary>
		public static ValAlias create(String valref, String colAlias)
		{
			SchemaException.ensure(valref != null);
			SchemaException.ensure(colAlias != null);
			return new ValAlias(valref, colAlias);
		}

		public virtual String getValref()
		{
			return this.valref;
		}

		public virtual String getColAlias()
		{
			return this.colAlias;
		}

		public virtual ValAlias setValref(String valref)
		{
			SchemaException.ensure(valref != null);
			return new ValAlias(valref, this.colAlias);
		}

		/// <summary>
		/// Leaves this instance untouched, so the caller must keep the returned copy.
		/// </summary>
		public virtual ValAlias setColAlias(String colAlias)
		{
			SchemaException.ensure(colAlias != null);
			return new ValAlias(this.valref, colAlias);
		}

		/// <summary>
		/// Null and objects of other types are unequal, because the is test fails first.
		/// </summary>
		public override bool Equals(Object obj)
		{
			return (obj is ValAlias && this.eq((ValAlias)(obj)));
		}

		public virtual bool eq(ValAlias obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// valref is compared before colAlias, and the second check runs only if the first
			// passes.
			return eqValref(this, obj) && eqColAlias(this, obj);
		}

		private static bool eqValref(ValAlias o1, ValAlias o2)
		{
			String a = o1.getValref();
			String b = o2.getValref();
			return (a == null && b == null) || (a != null && b != null && a.Equals(b));
		}

		private static bool eqColAlias(ValAlias o1, ValAlias o2)
		{
			String a = o1.getColAlias();
			String b = o2.getColAlias();
			return (a == null && b == null) || (a != null && b != null && a.Equals(b));
		}

		override public String ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("valref=");
			sb.Append(this.getValref());
			sb.Append(", ");
			sb.Append("colAlias=");
			sb.Append(this.getColAlias());
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Each string's hash plus its own constant is XORed into the TYPE_HASH seed; a
				// zero result is stored as TYPE_HASH so the cache is not recomputed on every call.
				int h = TYPE_HASH;
				h ^= (this.valref != null ? this.valref.GetHashCode() : 0) + 2146687778;
				h ^= (this.colAlias != null ? this.colAlias.GetHashCode() : 0) + 2124106240;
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
