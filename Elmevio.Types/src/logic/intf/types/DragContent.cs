/*
 * Immutable value holding a non-null RSClipboard plus two flags, realExternal and special. create
 * checks the clipboard. setClip, setRealExternal and setSpecial each build a new instance with one
 * field swapped, so every instance keeps a clipboard. eq compares the clipboard with
 * RSClipboard.eq and then the flags, stopping at the first difference. GetHashCode XORs a
 * per-field term into a type constant and caches the result, never storing zero.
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
	public class DragContent : ImmObject
	{
		private const int TYPE_HASH = -353713019;
		/// <summary>
		/// Cached hash in which zero marks it as not yet computed. GetHashCode keeps this meaning
		/// by replacing a zero result with TYPE_HASH.
		/// </summary>
		private int hash;
	
		private readonly RSClipboard clip;
		private readonly bool realExternal;
		private readonly bool special;
		private DragContent(RSClipboard clip, bool realExternal, bool special)
		{
			this.clip = clip;
			this.realExternal = realExternal;
			this.special = special;
		}
	
		public static DragContent create(RSClipboard clip, bool realExternal, bool special)
		{
			SchemaException.ensure(clip != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			DragContent r = new DragContent(clip, realExternal, special);
			return r;
		}
		public virtual RSClipboard getClip()
		{
			RSClipboard retValue;
			retValue = this.clip;
			
			return retValue;
		}
		public virtual bool getRealExternal()
		{
			bool retValue;
			retValue = this.realExternal;
			
			return retValue;
		}
		public virtual bool getSpecial()
		{
			bool retValue;
			retValue = this.special;
			
			return retValue;
		}
		/// <summary>
		/// Requires a non-null clipboard, as create does, so the invariant survives edits.
		/// </summary>
		public virtual DragContent setClip(RSClipboard clip)
		{
			SchemaException.ensure(clip != null);
			DragContent retValue;
			retValue = new DragContent(clip, this.realExternal, this.special);
			
			return retValue;
		}
		public virtual DragContent setRealExternal(bool realExternal)
		{
			SchemaException.ensure(true);
			DragContent retValue;
			retValue = new DragContent(this.clip, realExternal, this.special);
			
			return retValue;
		}
		public virtual DragContent setSpecial(bool special)
		{
			SchemaException.ensure(true);
			DragContent retValue;
			retValue = new DragContent(this.clip, this.realExternal, special);
			
			return retValue;
		}
		public override bool Equals(object obj)
		{
			bool retValue;
			retValue = (obj is DragContent && this.eq((DragContent) obj));
			
			return retValue;
		}
		/// <summary>
		/// Null yields false and the same reference yields true before any field is compared.
		/// </summary>
		public virtual bool eq(DragContent obj)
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
				retValue = (eqClip(this, obj) && eqRealExternal(this, obj) && eqSpecial(this, obj));
			}
			
			return retValue;
		}
		private static bool eqClip(DragContent o1, DragContent o2)
		{
			RSClipboard x1 = o1.getClip();
			RSClipboard x2 = o2.getClip();
			bool retValue;
			// Both-null counts as equal here, though clip is never null in a constructed instance.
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
		private static bool eqRealExternal(DragContent o1, DragContent o2)
		{
			bool x1 = o1.getRealExternal();
			bool x2 = o2.getRealExternal();
			bool retValue;
			retValue = (x1 == x2);
			
			return retValue;
		}
		private static bool eqSpecial(DragContent o1, DragContent o2)
		{
			bool x1 = o1.getSpecial();
			bool x2 = o2.getSpecial();
			bool retValue;
			retValue = (x1 == x2);
			
			return retValue;
		}
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("clip=");
			buf.append((object) this.getClip());
			buf.append(", ");
			buf.append("realExternal=");
			buf.append(this.getRealExternal());
			buf.append(", ");
			buf.append("special=");
			buf.append(this.getSpecial());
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
				// clip is dereferenced without a null check because every constructor call passes
				// a checked or an existing clipboard.
				hash1 ^= this.clip.GetHashCode() + -606142304;
				// Each flag XORs one of two constants, and the false constant is the bitwise
				// complement of the true one (~1019392217 is -1019392218), so toggling the flag
				// flips every bit of that term.
				hash1 ^= (this.realExternal ? 1019392217 : -1019392218);
				hash1 ^= (this.special ? -117169815 : 117169814);
				// A zero result would look uncomputed, so it is swapped for TYPE_HASH and the
				// cache stays filled after the first call.
				this.hash = hash1 != 0 ? hash1 : TYPE_HASH;
			}
			retValue = this.hash;
			
			return retValue;
		}
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// Shallow copy from base.MemberwiseClone; the copy shares the clipboard and keeps the
			// cached hash.
			ObjectImpl.clone(this);
			object retValue;
			retValue = base.MemberwiseClone();
			
			return retValue;
		}
	}
}
