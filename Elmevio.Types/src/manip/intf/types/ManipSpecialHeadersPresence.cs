/*
 * Stores two booleans, firstPageHFPresent and lastPageHFPresent, as an immutable value. Each set
 * method returns a new instance with one flag changed, and eq, Equals and GetHashCode use both
 * flags.
 */
namespace elmevio.manip.intf.types
{
using System;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ManipSpecialHeadersPresence : ImmObject
{
		private const int TYPE_HASH = -1841149463;
		/// <summary>
		/// Lazily filled hash cache, where 0 means not yet computed.
		/// </summary>
		private int hash;
		
		private readonly bool firstPageHFPresent;
		private readonly bool lastPageHFPresent;
		
		private ManipSpecialHeadersPresence(bool firstPageHFPresent, bool lastPageHFPresent)
		{
			this.firstPageHFPresent = firstPageHFPresent;
			this.lastPageHFPresent = lastPageHFPresent;
		}
		
		public static ManipSpecialHeadersPresence create(bool firstPageHFPresent, bool lastPageHFPresent)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			ManipSpecialHeadersPresence result = new ManipSpecialHeadersPresence(firstPageHFPresent, lastPageHFPresent);
			return result;
		}
		
		public virtual bool getFirstPageHFPresent()
		{
			bool result = firstPageHFPresent;
			return result;
		}
		
		public virtual bool getLastPageHFPresent()
		{
			bool result = lastPageHFPresent;
			return result;
		}
		
		/// <summary>
		/// Changes only the first-page flag, in a new instance; this one is left as it was.
		/// </summary>
		public virtual ManipSpecialHeadersPresence setFirstPageHFPresent(bool firstPageHFPresent)
		{
			SchemaException.ensure(true);
			ManipSpecialHeadersPresence result = new ManipSpecialHeadersPresence(firstPageHFPresent, lastPageHFPresent);
			return result;
		}
		
		public virtual ManipSpecialHeadersPresence setLastPageHFPresent(bool lastPageHFPresent)
		{
			SchemaException.ensure(true);
			ManipSpecialHeadersPresence result = new ManipSpecialHeadersPresence(firstPageHFPresent, lastPageHFPresent);
			return result;
		}
		
		public override bool Equals(object obj)
		{
			bool result = (obj is ManipSpecialHeadersPresence) && eq((ManipSpecialHeadersPresence)obj);
			return result;
		}
		
		/// <summary>
		/// Booleans cannot be null, so after the null and identity checks, equality is plain == on
		/// each flag.
		/// </summary>
		public virtual bool eq(ManipSpecialHeadersPresence obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			if (this == obj)
			{
				result = true;
			}
			else
			{
				result = eqFirstPageHFPresent(this, obj) && ((eqLastPageHFPresent(this, obj)));
			}
			return result;
		}
		
		private static bool eqFirstPageHFPresent(ManipSpecialHeadersPresence o1, ManipSpecialHeadersPresence o2)
		{
			bool v1 = o1.getFirstPageHFPresent();
			bool v2 = o2.getFirstPageHFPresent();
			bool result = v1 == v2;
			return result;
		}
		
		private static bool eqLastPageHFPresent(ManipSpecialHeadersPresence o1, ManipSpecialHeadersPresence o2)
		{
			bool v1 = o1.getLastPageHFPresent();
			bool v2 = o2.getLastPageHFPresent();
			bool result = v1 == v2;
			return result;
		}
		
		/// <summary>
		/// Output looks like {firstPageHFPresent=true, lastPageHFPresent=false}; append(boolean)
		/// writes true or false.
		/// </summary>
		public override String ToString()
		{
			java.lang.StringBuffer result = new java.lang.StringBuffer();
			result.append("{");
			result.append("firstPageHFPresent=");
			result.append(getFirstPageHFPresent());
			result.append(", ");
			result.append("lastPageHFPresent=");
			result.append(getLastPageHFPresent());
			result.append("}");
			String str = result.ToString();
			return str;
		}
		
		/// <summary>
		/// Each flag picks one of two fixed constants before the XOR, so all four combinations of
		/// flags mix different values into TYPE_HASH. A zero result is replaced by TYPE_HASH to
		/// keep 0 as the not-yet-computed mark.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				result ^= (!firstPageHFPresent ? -704424111 : 704424110);
				result ^= (!lastPageHFPresent ? -657285609 : 657285608);
				hash = (result != 0 ? result : TYPE_HASH);
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// The returned object is the shallow copy from base.MemberwiseClone, carrying both
			// flags and the cached hash.
			ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
}
}
