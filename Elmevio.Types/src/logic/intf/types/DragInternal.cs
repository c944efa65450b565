/*
 * Immutable value holding a non-null RSClipboard content, an optional RSPlace and a canDrop flag.
 * create and setContent reject a null clipboard, while create and setPlace accept a null place,
 * which tryGetPlace then returns. Each set method returns a new instance with one field replaced.
 * eq compares content, place and flag in that order, treating two null places as equal.
 * GetHashCode XORs per-field terms into a type constant and caches a nonzero result.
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
	public class DragInternal : ImmObject
	{
		private const int TYPE_HASH = -1237436367;
		/// <summary>
		/// Zero marks the cache as empty, and GetHashCode replaces a zero result with TYPE_HASH.
		/// </summary>
		private int hash;
	
		private readonly RSClipboard content;
		private readonly RSPlace place;
		private readonly bool canDrop;
		private DragInternal(RSClipboard content, RSPlace place, bool canDrop)
		{
			this.content = content;
			this.place = place;
			this.canDrop = canDrop;
		}
	
		/// <summary>
		/// Only content is checked; placeOrNull and canDrop take any value.
		/// </summary>
		public static DragInternal create(RSClipboard content, RSPlace placeOrNull, bool canDrop)
		{
			SchemaException.ensure(content != null);
			SchemaException.ensure(true);
			DragInternal r = new DragInternal(content, placeOrNull, canDrop);
			return r;
		}
		public virtual RSClipboard getContent()
		{
			RSClipboard retValue;
			retValue = this.content;
			
			return retValue;
		}
		/// <summary>
		/// May return null, unlike getContent.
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
		public virtual DragInternal setContent(RSClipboard content)
		{
			SchemaException.ensure(content != null);
			DragInternal retValue;
			retValue = new DragInternal(content, this.place, this.canDrop);
			
			return retValue;
		}
		/// <summary>
		/// Passing null clears the place while keeping content and the flag.
		/// </summary>
		public virtual DragInternal setPlace(RSPlace placeOrNull)
		{
			DragInternal retValue;
			retValue = new DragInternal(this.content, placeOrNull, this.canDrop);
			
			return retValue;
		}
		public virtual DragInternal setCanDrop(bool canDrop)
		{
			SchemaException.ensure(true);
			DragInternal retValue;
			retValue = new DragInternal(this.content, this.place, canDrop);
			
			return retValue;
		}
		public override bool Equals(object obj)
		{
			bool retValue;
			retValue = (obj is DragInternal && this.eq((DragInternal) obj));
			
			return retValue;
		}
		public virtual bool eq(DragInternal obj)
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
				// Content is compared first, and place and canDrop are checked only when the
				// contents match.
				retValue = (eqContent(this, obj) && eqPlace(this, obj) && eqCanDrop(this, obj));
			}
			
			return retValue;
		}
		private static bool eqContent(DragInternal o1, DragInternal o2)
		{
			RSClipboard x1 = o1.getContent();
			RSClipboard x2 = o2.getContent();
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
		private static bool eqPlace(DragInternal o1, DragInternal o2)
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
		private static bool eqCanDrop(DragInternal o1, DragInternal o2)
		{
			bool x1 = o1.getCanDrop();
			bool x2 = o2.getCanDrop();
			bool retValue;
			retValue = (x1 == x2);
			
			return retValue;
		}
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("content=");
			buf.append((object) this.getContent());
			buf.append(", ");
			buf.append("place=");
			buf.append((object) this.tryGetPlace());
			buf.append(", ");
			buf.append("canDrop=");
			buf.append(this.getCanDrop());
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
				// content is hashed without a null check because every instance gets it from
				// create, from setContent or from an existing instance.
				hash1 ^= this.content.GetHashCode() + -1452141271;
				// A null place contributes only the offset.
				hash1 ^= this.place != null ? this.place.GetHashCode() + -1598544457 : -1598544457;
				// As in DragExternal, the false constant is the bitwise complement of the true
				// one, so the two states differ in every bit of this term.
				hash1 ^= (this.canDrop ? -1854366833 : 1854366832);
				// Swapping zero for TYPE_HASH keeps zero free as the not-yet-computed marker.
				this.hash = hash1 != 0 ? hash1 : TYPE_HASH;
			}
			retValue = this.hash;
			
			return retValue;
		}
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// Shallow copy from base.MemberwiseClone that shares content and place and carries
			// over the cached hash.
			ObjectImpl.clone(this);
			object retValue;
			retValue = base.MemberwiseClone();
			
			return retValue;
		}
	}
}
