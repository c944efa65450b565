/*
 * Immutable value holding an optional RSPlace and the flags canDrop and realExternal. The place
 * may be null: create and setPlace accept null, and tryGetPlace can return it. Each set method
 * returns a new instance with one field replaced. eq treats two null places as equal and otherwise
 * compares through RSPlace.eq. GetHashCode XORs per-field terms into a type constant and caches a
 * nonzero result.
 */
#region Using Directives

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

using elmevio.reportschema.clipboard;
using elmevio.reportschema.selAndPtrs;
using elmevio.sybelia.intf.types;

#endregion

namespace elmevio.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DragExternal : ImmObject
	{
		private const int TYPE_HASH = 666359103;
		private int hash;
	
		private readonly RSPlace place;
		private readonly bool canDrop;
		private readonly bool realExternal;
		private DragExternal(RSPlace place, bool canDrop, bool realExternal)
		{
			this.place = place;
			this.canDrop = canDrop;
			this.realExternal = realExternal;
		}
	
		/// <summary>
		/// No precondition is enforced, so any place, including null, and any flag combination is
		/// accepted.
		/// </summary>
		public static DragExternal create(RSPlace placeOrNull, bool canDrop, bool realExternal)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			DragExternal r = new DragExternal(placeOrNull, canDrop, realExternal);
			return r;
		}
		/// <summary>
		/// Returns null when no place was given, so callers must check before use.
		/// </summary>
		public virtual RSPlace tryGetPlace()
		{
			RSPlace retValue;
			retValue = this.place;
			
			return retValue;
		}
		public virtual bool getCanDrop()
		{
			bool retValue;
			retValue = this.canDrop;
			
			return retValue;
		}
		public virtual bool getRealExternal()
		{
			bool retValue;
			retValue = this.realExternal;
			
			return retValue;
		}
		public virtual DragExternal setPlace(RSPlace placeOrNull)
		{
			DragExternal retValue;
			retValue = new DragExternal(placeOrNull, this.canDrop, this.realExternal);
			
			return retValue;
		}
		public virtual DragExternal setCanDrop(bool canDrop)
		{
			SchemaException.ensure(true);
			DragExternal retValue;
			retValue = new DragExternal(this.place, canDrop, this.realExternal);
			
			return retValue;
		}
		public virtual DragExternal setRealExternal(bool realExternal)
		{
			SchemaException.ensure(true);
			DragExternal retValue;
			retValue = new DragExternal(this.place, this.canDrop, realExternal);
			
			return retValue;
		}
		public override bool Equals(object obj)
		{
			bool retValue;
			retValue = (obj is DragExternal && this.eq((DragExternal) obj));
			
			return retValue;
		}
		public virtual bool eq(DragExternal obj)
		{
			bool retValue;
			if (obj == null)
			{
				retValue = false;
			}
			else if (this == obj)
			{
				retValue = true;
			}
			else
			{
				retValue = (eqPlace(this, obj) && eqCanDrop(this, obj) && eqRealExternal(this, obj));
			}
			
			return retValue;
		}
		/// <summary>
		/// Null matches only null, and a non-null place is compared with RSPlace.eq rather than by
		/// reference.
		/// </summary>
		private static bool eqPlace(DragExternal o1, DragExternal o2)
		{
			RSPlace x1 = o1.tryGetPlace();
			RSPlace x2 = o2.tryGetPlace();
			bool retValue;
			if (x1 == null)
			{
				retValue = x2 == null;
			}
			else if (x2 == null)
			{
				retValue = false;
			}
			else
			{
				retValue = x1.eq(x2);
			}
			
			return retValue;
		}
		private static bool eqCanDrop(DragExternal o1, DragExternal o2)
		{
			bool x1 = o1.getCanDrop();
			bool x2 = o2.getCanDrop();
			bool retValue;
			retValue = (x1 == x2);
			
			return retValue;
		}
		private static bool eqRealExternal(DragExternal o1, DragExternal o2)
		{
			bool x1 = o1.getRealExternal();
			bool x2 = o2.getRealExternal();
			bool retValue;
			retValue = (x1 == x2);
			
			return retValue;
		}
		/// <summary>
		/// Output looks like {place=null, canDrop=true, realExternal=false} when no place is set,
		/// since StringBuffer.append writes "null" for a null reference.
		/// </summary>
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("place=");
			buf.append((object) this.tryGetPlace());
			buf.append(", ");
			buf.append("canDrop=");
			buf.append(this.getCanDrop());
			buf.append(", ");
			buf.append("realExternal=");
			buf.append(this.getRealExternal());
			buf.append("}");
			string retValue;
			retValue = buf.ToString();
			
			return retValue;
		}
		public override int GetHashCode()
		{
			int retValue;
			if (this.hash == 0)
			{
				int hash1 = TYPE_HASH;
				// A null place contributes just the offset, so it hashes like a place whose own
				// hash is zero.
				hash1 ^= this.place != null ? this.place.GetHashCode() + -1598544457 : -1598544457;
				// The false constant is the bitwise complement of the true one (~-1854366833 is
				// 1854366832), so the two flag states differ in every bit of this term.
				hash1 ^= (this.canDrop ? -1854366833 : 1854366832);
				hash1 ^= (this.realExternal ? 1019392217 : -1019392218);
				// Zero is the cache's empty marker, so a zero result is stored as TYPE_HASH
				// instead.
				this.hash = hash1 != 0 ? hash1 : TYPE_HASH;
			}
			retValue = this.hash;
			
			return retValue;
		}
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object retValue;
			retValue = base.MemberwiseClone();
			
			return retValue;
		}
	}
}
