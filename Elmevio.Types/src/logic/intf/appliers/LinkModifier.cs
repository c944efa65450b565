/*
 * Immutable pair of an optional link title and an optional RptLinkDest, either of which may be
 * null. create and the set methods perform no checks, so the tryGet getters may return null, and
 * each comparison and hash step handles null. Each set method returns a new instance that carries
 * the other field over unchanged.
 */
namespace elmevio.logic.intf.appliers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using elmevio.reportschema;
	using java.io;
	using java.lang;
	using java.util;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LinkModifier
		: ImmObject
	{
		private const int TYPE_HASH = 702402833;
		private int hash;
		private readonly string title;
		private readonly RptLinkDest dest;

		private LinkModifier(string title, RptLinkDest dest)
		{
			this.hash = 0;
			this.title = title;
			this.dest = dest;
		}

		/// <summary>
		/// Accepts null for either argument; a modifier with both fields null is still a valid
		/// value.
		/// </summary>
		public static LinkModifier create(string titleOrNull, RptLinkDest destOrNull)
		{
			LinkModifier result = new LinkModifier(titleOrNull, destOrNull);
			return result;
		}

		public virtual string tryGetTitle()
		{
			string result = this.title;
			return result;
		}

		public virtual RptLinkDest tryGetDest()
		{
			RptLinkDest result = this.dest;
			return result;
		}

		public virtual LinkModifier setTitle(string titleOrNull)
		{
			LinkModifier result = new LinkModifier(titleOrNull, this.dest);
			return result;
		}

		public virtual LinkModifier setDest(RptLinkDest destOrNull)
		{
			LinkModifier result = new LinkModifier(this.title, destOrNull);
			return result;
		}

		public override bool Equals(object obj)
		{
			bool result = ((((obj is LinkModifier) && this.eq((LinkModifier) obj)) ? 1 : 0)) != 0;
			return result;
		}

		public virtual bool eq(LinkModifier obj)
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
				}
				else
				{
					// Both fields must match; eqDest is skipped once the titles differ.
					result = eqTitle(this, obj) && eqDest(this, obj);
				}
			}
			return result;
		}

		private static bool eqTitle(LinkModifier o1, LinkModifier o2)
		{
			string v1 = o1.tryGetTitle();
			string v2 = o2.tryGetTitle();
			// Two null titles compare equal, and exactly one null makes them unequal; otherwise
			// contents are compared with StringImpl.equals.
			bool result = (((v1 != null) ? (v2 != null && StringImpl.equals(v1, v2)) : (v2 == null)) ? 1 : 0) != 0;
			return result;
		}

		private static bool eqDest(LinkModifier o1, LinkModifier o2)
		{
			RptLinkDest v1 = o1.tryGetDest();
			RptLinkDest v2 = o2.tryGetDest();
			bool result = (((v1 != null) ? (v2 != null && v1.eq(v2)) : (v2 == null)) ? 1 : 0) != 0;
			return result;
		}

		public override string ToString()
		{
			StringBuffer result = new StringBuffer();
			result.append("{");
			result.append("title=");
			result.append(this.tryGetTitle());
			result.append(", ");
			result.append("dest=");
			result.append(this.tryGetDest());
			result.append("}");
			return result.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				{
					// A null field contributes its constant alone. For example, a null title XORs
					// in -1594921208, while a non-null title XORs in its string hash plus that
					// same constant.
					h ^= ((this.title != null) ? (StringImpl.hashCode(this.title) + -1594921208) : -1594921208);
				}
				{
					h ^= ((this.dest != null) ? (this.dest.GetHashCode() + -606118926) : -606118926);
				}
				// A zero mix is remapped to TYPE_HASH, so the cache check above still treats the
				// value as computed.
				this.hash = ((h != 0) ? h : TYPE_HASH);
			}
			return this.hash;
		}

		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
