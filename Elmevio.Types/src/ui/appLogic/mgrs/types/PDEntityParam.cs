/*
 * Holds an immutable group of an EntityRef, a Pks value and an InputKind, and gives it value
 * equality and a cached hash. New values come from create or from a set method. Each of these
 * passes its arguments to SchemaException.ensure as non-null checks and then builds a fresh object
 * through the private constructor, leaving the source object unchanged. Equals and GetHashCode
 * both use all three fields.
 */
using System;
using elmevio.odl.intf.types.erschema;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PDEntityParam : ImmObject 
	{
		private const int TYPE_HASH = 1125439446;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed; every constructor call resets it, so a
		/// copy made by a set method computes its own.
		/// </summary>
		private int hash;
		private readonly EntityRef @ref;
		private readonly Pks pks;
		private readonly InputKind kind;
		private PDEntityParam(EntityRef @ref, Pks pks, InputKind kind) 
		{
			this.hash = 0;
			this.@ref = @ref;
			this.pks = pks;
			this.kind = kind;
		}

		public static PDEntityParam create(EntityRef @ref, Pks pks, InputKind kind) 
		{
			SchemaException.ensure(@ref != null);
			SchemaException.ensure(pks != null);
			SchemaException.ensure(kind != null);
			PDEntityParam instance = new PDEntityParam(@ref, pks, kind);
			return instance;
		}

		public virtual EntityRef getRef() 
		{
			EntityRef r = this.@ref;
			return r;
		}

		public virtual Pks getPks() 
		{
			Pks r = this.pks;
			return r;
		}

		public virtual InputKind getKind() 
		{
			InputKind r = this.kind;
			return r;
		}

		/// <summary>
		/// Returns a new instance with the given ref and this object's pks and kind; setPks and
		/// setKind follow the same pattern for their field.
		/// </summary>
		public virtual PDEntityParam setRef(EntityRef @ref) 
		{
			SchemaException.ensure(@ref != null);
			PDEntityParam instance = new PDEntityParam(@ref, this.pks, this.kind);
			return instance;
		}

		public virtual PDEntityParam setPks(Pks pks) 
		{
			SchemaException.ensure(pks != null);
			PDEntityParam instance = new PDEntityParam(this.@ref, pks, this.kind);
			return instance;
		}

		public virtual PDEntityParam setKind(InputKind kind) 
		{
			SchemaException.ensure(kind != null);
			PDEntityParam instance = new PDEntityParam(this.@ref, this.pks, kind);
			return instance;
		}

		public override bool Equals(Object obj) 
		{
			bool r = obj is PDEntityParam && eq((PDEntityParam) obj);
			return r;
		}

		/// <summary>
		/// A null argument gives false and the same reference gives true. Otherwise ref, pks and
		/// kind must all match, checked in that order and stopping at the first mismatch.
		/// </summary>
		public virtual bool eq(PDEntityParam obj) 
		{
			bool r;
			if (obj == null) 
			{
				r = false;
			}
			else
			{
				if (this == obj) 
				{
					r = true;
				}
				else
				{
					r = eqRef(this, obj) && eqPks(this, obj) && eqKind(this, obj);
				}
			}

			return r;
		}

		/// <summary>
		/// Two nulls match and a single null does not; otherwise the field's own eq decides.
		/// </summary>
		private static bool eqRef(PDEntityParam o1, PDEntityParam o2) 
		{
			EntityRef v1 = o1.getRef();
			EntityRef v2 = o2.getRef();
			bool r = v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
			return r;
		}

		private static bool eqPks(PDEntityParam o1, PDEntityParam o2) 
		{
			Pks v1 = o1.getPks();
			Pks v2 = o2.getPks();
			bool r = v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
			return r;
		}

		private static bool eqKind(PDEntityParam o1, PDEntityParam o2) 
		{
			InputKind v1 = o1.getKind();
			InputKind v2 = o2.getKind();
			bool r = v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
			return r;
		}

		public override String ToString() 
		{
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			str.Append("{");
			str.Append("ref=");
			str.Append(getRef());
			str.Append(", ");
			str.Append("pks=");
			str.Append(getPks());
			str.Append(", ");
			str.Append("kind=");
			str.Append(getKind());
			str.Append("}");
			String r = str.ToString();
			return r;
		}

		/// <summary>
		/// Computed on the first call and then reused. The fields are dereferenced directly,
		/// relying on the non-null checks made in create and the set methods.
		/// </summary>
		public override int GetHashCode() 
		{
			if (this.hash == 0) 
			{
				int h = TYPE_HASH;
				h ^= this.@ref.GetHashCode() + 1227387203;
				h ^= this.pks.GetHashCode() + 1227385480;
				h ^= this.kind.GetHashCode() + -605906716;
				// A result of 0 would be mistaken for "not computed" and recomputed on each call,
				// so it is stored as TYPE_HASH (1125439446) instead.
				this.hash = h == 0 ? TYPE_HASH : h;
			}

			return this.hash;
		}

		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual Object MemberwiseClone() 
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
