/*
 * Wraps a required query string as a value object. create and setQuery both pass a null query to
 * SchemaException.ensure and then build a new instance, so setQuery leaves the receiving instance
 * as it was. Equality is a reference check followed by case-sensitive ordinal comparison of query.
 * The hash is derived from the query once and cached.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace elmevio.ui.appLogic.filter.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExtendedFilterM : ImmObject
	{
		/// <summary>
		/// Lazily filled hash cache; 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly string query;
		private const int TYPE_HASH = -557652932;

		private ExtendedFilterM(string query)
		{
			this.hash = 0;
			this.query = query;
		}

		public static ExtendedFilterM create(string query)
		{
			int num;
			if (query == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			ExtendedFilterM result = new ExtendedFilterM(query);
			return result;
		}

		public virtual string getQuery()
		{
			string result = this.query;
			return result;
		}

		public virtual ExtendedFilterM setQuery(string query)
		{
			int num;
			if (query == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			// Nothing from this instance is reused; the result depends only on the argument.
			ExtendedFilterM result = new ExtendedFilterM(query);
			return result;
		}

		public override bool Equals(object obj)
		{
			int num;
			if (!(obj is ExtendedFilterM) || !eq((ExtendedFilterM)obj))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			bool flag = num != 0;
			return flag;
		}

		public virtual bool eq(ExtendedFilterM obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this == obj)
				{
					result = true;
					return result;
				}
				// Only query decides equality, since it is the sole field besides the hash cache.
				bool flag = ExtendedFilterM.eqQuery(this, obj);
				result = flag;
			}
			return result;
		}

		private static bool eqQuery(ExtendedFilterM o1, ExtendedFilterM o2)
		{
			string query = o1.getQuery();
			string query2 = o2.getQuery();
			int num;
			if (query == null)
			{
				if (query2 != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else
			{
				// string.Equals(string) compares ordinally, so "a" and "A" are different queries.
				if (query2 == null || !query.Equals(query2))
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			bool flag = num != 0;
			return flag;
		}

		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			stringBuilder.Append("{");
			stringBuilder.Append("query=");
			// Produces "{query=...}" with the raw query text, unquoted.
			stringBuilder.Append(this.getQuery());
			stringBuilder.Append("}");
			string result = stringBuilder.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Starts from the same value as TYPE_HASH. The query goes through
				// StringImpl.hashCode plus an offset before the XOR.
				int hashCode = -557652932;
				hashCode ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.query) + -1597348488;
				// A zero result is replaced so the cached value never equals the not-yet-computed
				// marker.
				this.hash = ((hashCode != 0) ? hashCode : -557652932);
			}
			int result = this.hash;
			return result;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
