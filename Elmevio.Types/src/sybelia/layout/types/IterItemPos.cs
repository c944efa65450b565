/*
 * Two-case value: pos, which carries a non-null IterPos payload, or last, which is a payload-free
 * singleton. The variant field selects the case and value holds the payload. createPos and mkPos
 * build the pos case, and asPos checks the case before casting. Equality compares the variant and
 * then the payload through Equals, and the hash is computed once per instance and cached.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using java.lang;
using ocean.common;
using elmevio.reportschema;
namespace elmevio.sybelia.layout.types
{
	/// IterItemPos
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]public class IterItemPos:ImmObject
	{
		private const int TYPE_HASH=-920708119;

		/// <summary>
		/// Per-instance cache with 0 meaning not computed; the shared CONST_LAST fills its own copy
		/// the first time it is hashed.
		/// </summary>
		private int hash = 0;
		private static readonly IterItemPos CONST_LAST = new IterItemPos(1);

		private readonly int variant;
		private readonly object value;

		private IterItemPos(int variant)
		{
			this.variant = variant;
			value = null;
		}

		private IterItemPos(int variant, object value)
		{
			// The payload constructor refuses null, so a pos value always has a payload, while
			// last uses the other constructor with value set to null.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static IterItemPos createPos(IterPos value)
		{
			return new IterItemPos(0, value);
		}

		public static IterItemPos createLast()
		{
			return CONST_LAST;
		}

		/// <summary>
		/// Shortcut that builds the IterPos from an item index and a line pointer, then wraps it.
		/// </summary>
		public static IterItemPos mkPos(int item, RSLinePtr pos)
		{
			return createPos(IterPos.create(item, pos));
		}

		public virtual bool isPos()
		{
			return variant == 0;
		}

		public virtual IterPos asPos()
		{
			// Calling this on the last case fails this check before any cast is tried.
			SchemaException.ensure(isPos());
			return (IterPos)value;
		}

		public virtual bool isLast()
		{
			return variant == 1;
		}

		public virtual void match()
		{
			if (isPos())
			{
			}
			else if (isLast())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			if (isPos())
			{
				// The unpacked IterPos is fetched and then dropped.
				asPos();
			}
			else if (isLast())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		public override string ToString()
		{
			if (isPos())
			{
				// Prints as pos(P), with P taken from IterPos's ToString.
				return "pos(" + asPos() + ")";
			}
			else if (isLast())
			{
				return "last";
			}
			else
			{
				throw SchemaException.err();
			}
		}

		public virtual bool eq(IterItemPos obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			// The payload is compared with Equals, not with IterPos.eq.
			return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
		}

		public override bool Equals(object obj)
		{
			return obj is IterItemPos && eq((IterItemPos)obj);
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Before mixing, the pos case starts at 1601 and last at 1523. pos then XORs in
				// the payload hash, and last XORs in TYPE_HASH.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					object valueObj = value;
					// A string payload is hashed through StringImpl.hashCode; any other payload
					// uses its own GetHashCode.
					h ^= (!(valueObj is System.String) ? valueObj.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((System.String)valueObj));
				}
				else h ^= TYPE_HASH;
				// A zero result is stored as TYPE_HASH, so the cache check still counts it as
				// computed.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(0x408004)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual new object MemberwiseClone()
		{
			// This is a shallow copy, so the clone shares the same payload object.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
