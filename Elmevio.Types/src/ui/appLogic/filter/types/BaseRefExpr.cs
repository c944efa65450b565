/*
 * Holds a single non-null string id as a value object. Instances come from create, and setId
 * builds a fresh instance instead of changing this one. Both route a null id to
 * SchemaException.ensure. Equality compares ids with case-sensitive ordinal string comparison, and
 * the hash is computed once from the id and cached.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace elmevio.ui.appLogic.filter.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BaseRefExpr : ImmObject
	{
		/// <summary>
		/// Lazily filled hash cache. 0 means not yet computed, which is why GetHashCode never
		/// stores 0.
		/// </summary>
		private int hash;
		private readonly string id;
		private const int TYPE_HASH = 758481143;

		private BaseRefExpr(string id)
		{
			this.hash = 0;
			this.id = id;
		}

		public static BaseRefExpr create(string id)
		{
			int num;
			if (id == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			BaseRefExpr result = new BaseRefExpr(id);
			return result;
		}

		public virtual string getId()
		{
			string result = this.id;
			return result;
		}

		public virtual BaseRefExpr setId(string id)
		{
			int num;
			if (id == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			// Only the new id is used; nothing is read from this instance.
			BaseRefExpr result = new BaseRefExpr(id);
			return result;
		}

		public override bool Equals(object obj)
		{
			int num;
			if (!(obj is BaseRefExpr) || !eq((BaseRefExpr)obj))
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

		public virtual bool eq(BaseRefExpr obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				// Reference identity skips the id comparison.
				if (this == obj)
				{
					result = true;
					return result;
				}
				bool flag = BaseRefExpr.eqId(this, obj);
				result = flag;
			}
			return result;
		}

		private static bool eqId(BaseRefExpr o1, BaseRefExpr o2)
		{
			string id = o1.getId();
			string id2 = o2.getId();
			int num;
			// Two null ids count as equal and one null as unequal. create and setId keep ids
			// non-null, so the non-null branch is the usual path.
			if (id == null)
			{
				if (id2 != null)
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
				if (id2 == null || !id.Equals(id2))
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
			stringBuilder.Append("id=");
			stringBuilder.Append(this.getId());
			stringBuilder.Append("}");
			string result = stringBuilder.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hashCode = TYPE_HASH;
				// The id goes through StringImpl.hashCode plus a fixed offset before being XORed
				// into TYPE_HASH.
				hashCode ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.id) + -1345880469;
				// If the XOR lands on 0, TYPE_HASH is stored instead, so the cache still reads as
				// filled on the next call.
				this.hash = ((hashCode != 0) ? hashCode : TYPE_HASH);
			}
			int result = this.hash;
			return result;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
