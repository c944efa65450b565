/*
 * Holds a caret position as an immutable tagged value with two cases: an empty-content flag stored
 * as a boxed java.lang.Boolean, or an inside position that wraps an RSCaretInsidePtr. The private
 * constructor stores an int tag and the payload. Instances are built only through the static
 * create and mk methods, and the is/as pairs read them back. Each as method fails through
 * SchemaException.ensure when the tag does not match. Equality and hashing look only at the tag
 * and payload, and the hash is computed once and then cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;

namespace elmevio.reportschema.selAndPtrs
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSCaretPtr : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1429151180;
		private int hash;
		
		/// <summary>
		/// Case tag: 0 means emptyContent and 1 means inside. Every branching method below tests
		/// these same two values.
		/// </summary>
		private readonly int variant;
		private readonly object value;
		
		private RSCaretPtr(int variant, object value)
		{
			this.hash = 0;
			// Both factories pass a non-null payload. A null here throws before any field is set.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static RSCaretPtr createEmptyContent(bool value)
		{
			RSCaretPtr ret = new RSCaretPtr(0, new java.lang.Boolean(value));
			return ret;
		}
		
		public static RSCaretPtr createInside(RSCaretInsidePtr value)
		{
			RSCaretPtr ret = new RSCaretPtr(1, value);
			return ret;
		}
		
		/// <summary>
		/// Shortcut that builds the RSCaretInsidePtr from a position and an element pointer, then
		/// wraps it in the inside case.
		/// </summary>
		public static RSCaretPtr mkInside(int pos, RSCaretElemPtr elemPtr)
		{
			RSCaretPtr ret = createInside(RSCaretInsidePtr.create(pos, elemPtr));
			return ret;
		}
		
		public virtual bool isEmptyContent()
		{
			bool ret = variant == 0;
			return ret;
		}
		
		public virtual bool asEmptyContent()
		{
			SchemaException.ensure(isEmptyContent());
			// Unboxes the stored java.lang.Boolean. The tag check just above guarantees that this
			// cast matches the stored payload.
			bool ret = ((java.lang.Boolean) this.value).booleanValue();
			return ret;
		}
		
		public virtual bool isInside()
		{
			bool ret = variant == 1;
			return ret;
		}
		
		public virtual RSCaretInsidePtr asInside()
		{
			SchemaException.ensure(isInside());
			RSCaretInsidePtr ret = ((RSCaretInsidePtr) this.value);
			return ret;
		}
		
		/// <summary>
		/// Lists the known cases. Adding a variant needs a branch here, in matchUnpack and in
		/// ToString, or those methods throw for it.
		/// </summary>
		public virtual void match()
		{
			if (isEmptyContent())
			{
			}
			else if (isInside())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public virtual void  matchUnpack()
		{
			if (isEmptyContent())
			{
				bool content = asEmptyContent();
			}
			else if (isInside())
			{
				RSCaretInsidePtr inside = asInside();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public  override string ToString()
		{
			string ret;
			if (isEmptyContent())
			{
				// Produces text such as emptyContent(true), or inside(...) using the payload's own
				// string form.
				ret = "emptyContent(" + (asEmptyContent() ? "true" : "false") + ")";
			}
			else if (isInside())
			{
				ret = "inside(" + asInside() + ")";
			}
			else
			{
				throw SchemaException.err();
			}
			return ret;
		}
		
		/// <summary>
		/// Two pointers are equal when their tags match and their payloads compare equal through
		/// Equals. A null argument or an identical reference is settled first.
		/// </summary>
		public virtual bool eq(RSCaretPtr obj)
		{
			bool ret;
			if (obj == null)
			{
				ret = false;
			}
			else if (this == obj)
			{
				ret = true;
			}
			else if (
				variant == obj.variant && 
					(value == null?obj.value == null:value.Equals(obj.value)))
			{
				ret = true;
			}
			else
			{
				ret = false;
			}
			return ret;
		}
		
		public  override bool Equals(System.Object obj)
		{
			bool ret = obj is RSCaretPtr && eq((RSCaretPtr) obj);
			return ret;
		}
		
		public  override int GetHashCode()
		{
			int ret;
			if (this.hash == 0)
			{
				// The seed comes from the tag: 0 gives 1601, and 1 gives 1*(1-79)+1601 = 1523. The
				// two cases start from different values before the payload hash is XORed in.
				ret = variant * (variant - 79) + 1601;
				if (value != null)
				{
					ret ^= (value is string) ? StringImpl.hashCode((string) value) : value.GetHashCode();
				}
				else
				{
					ret ^= TYPE_HASH;
				}
				// Zero marks the hash as not yet computed. A computed result of 0 is stored as
				// TYPE_HASH instead, so the cache is not recomputed on every call.
				this.hash = (ret != 0)?ret:TYPE_HASH;
			}
			ret = this.hash;
			return ret;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			// Calls ObjectImpl.clone on this instance, then returns the shallow copy from
			// object.MemberwiseClone. The copy keeps the same tag, payload reference and cached
			// hash.
			ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
	}
}
