/*
 * Outcome of a color choice: variant 0 is cancel with no payload, and variant 1 is choosed,
 * carrying a MoreColorsAccept. createCancel returns one shared instance. createChoosed and
 * mkChoosed build new ones, and mkChoosed first assembles the MoreColorsAccept through its create
 * checks. Callers test isCancel or isChoosed before asChoosed, which fails on cancel. Equality
 * compares tag and payload, and the hash is cached after first computation.
 */
using System;

using com.ms.vjsharp.lang;
using elmevio.ui.compLib.types;
using schema.runtime.datatypes;
using ocean.common;
using Err = ocean.common.Err;
using SchemaException = schema.runtime.err.SchemaException;
namespace elmevio.ui.compLib.types
{
    public class MoreColorsResult : ImmObject
	{
		
		/// <summary>
		/// XORed into the hash for cancel's null payload, and used in place of a computed hash of
		/// zero.
		/// </summary>
		private const int TYPE_HASH = 2955714;

        private int hash;

        /// <summary>
        /// Shared cancel instance; eq also treats any variant-0 instance with a null payload as
        /// equal to it.
        /// </summary>
        private static readonly MoreColorsResult CONST_CANCEL = new MoreColorsResult(0);

        private readonly int variant;

        private readonly System.Object value;
		
		private MoreColorsResult(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Rejects null, so only cancel has a null value.
		/// </summary>
		private MoreColorsResult(int variant, System.Object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static MoreColorsResult createCancel()
		{
			return CONST_CANCEL;
		}
		
		public static MoreColorsResult createChoosed(MoreColorsAccept value)
		{
			return new MoreColorsResult(1, value);
		}
		
		public static MoreColorsResult mkChoosed(RGBColor choosenColor, RGBColors userColors)
		{
			return createChoosed(MoreColorsAccept.create(choosenColor, userColors));
		}
		
		public virtual bool isCancel()
		{
			return variant == 0;
		}
		
		public virtual bool isChoosed()
		{
			return variant == 1;
		}
		
		public virtual MoreColorsAccept asChoosed()
		{
			SchemaException.ensure(isChoosed());
			return (MoreColorsAccept) value;
		}
		
		public virtual void match()
		{
			if (isCancel())
			{
			}
			else if (isChoosed())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Only choosed has a payload to unpack, so only that branch calls asChoosed; an unknown
		/// tag throws via Err.errM.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isCancel())
			{
			}
			else if (isChoosed())
			{
				asChoosed();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Gives "cancel", or "choosed(" wrapped around MoreColorsAccept's "{choosenColor=...,
		/// userColors=...}" text and ")".
		/// </summary>
		public override System.String ToString()
		{
            System.String e;
			if (isCancel())
			{
				e = "cancel";
			}
			else if (isChoosed())
			{
				e = "choosed(" + asChoosed() + ")";
			}
			else
			{
				throw SchemaException.err();
			}
			return e;
		}
		
		public virtual bool eq(MoreColorsResult obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Two null payloads match, which covers cancel compared with cancel.
			if (variant == obj.variant && (value == null?obj.value == null:value.Equals(obj.value)))
			{
				return true;
			}
			return false;
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is MoreColorsResult) && eq((MoreColorsResult) obj);
		}
		
		/// <summary>
		/// Cancel gives 1601 XOR TYPE_HASH; choosed gives 1523 XOR the MoreColorsAccept hash, since
		/// the payload here is never a String. A zero result becomes TYPE_HASH.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int ch;
				ch = variant * (variant - 79) + 1601;
				if (value != null)
				{
					ch ^= value is System.String?StringImpl.hashCode((System.String) value):value.GetHashCode();
				}
				else
					ch ^= TYPE_HASH;
				hash = ch != 0?ch:TYPE_HASH;
			}
			return hash;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
            return base.MemberwiseClone();
		}

	}
}
