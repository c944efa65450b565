/*
 * Tagged union for a keyboard input: variant 0 (ordinary) carries a String and variant 1 (special)
 * an ELSpecialKey, both in one untyped value field. Both factories go through one private
 * constructor that refuses a null payload, so every instance holds a value. mkSpecial first builds
 * the ELSpecialKey from the alt, ctrl and shift flags and a SpecialKey. Callers check isOrdinary
 * or isSpecial before the matching as method, which fails on the wrong tag. Equality compares tag
 * and payload, and the hash is cached after first use.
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
    public class KeyboardEvent : ImmObject
	{
		
		/// <summary>
		/// Since the payload is never null here, this is used only in place of a computed hash of
		/// zero.
		/// </summary>
		private const int TYPE_HASH = - 1327786285;
		
        private int hash;

        private readonly int variant;

        private readonly System.Object value;
		
		/// <summary>
		/// The only constructor, and there is no payload-free variant, so both kinds must supply a
		/// non-null value.
		/// </summary>
		private KeyboardEvent(int variant, System.Object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static KeyboardEvent createOrdinary(System.String value)
		{
			return new KeyboardEvent(0, value);
		}
		
		public static KeyboardEvent createSpecial(ELSpecialKey value)
		{
			return new KeyboardEvent(1, value);
		}
		
		public static KeyboardEvent mkSpecial(bool alt, bool ctrl, bool shift, SpecialKey key)
		{
			return createSpecial(ELSpecialKey.create(alt, ctrl, shift, key));
		}

        public virtual bool isOrdinary()
		{
			return variant == 0;
		}
		
		public virtual System.String asOrdinary()
		{
			SchemaException.ensure(isOrdinary());
			return (System.String) value;
		}

		public virtual bool isSpecial()
		{
			return variant == 1;
		}
		
		public virtual ELSpecialKey asSpecial()
		{
			SchemaException.ensure(isSpecial());
			return (ELSpecialKey) value;
		}
		
		public virtual void match()
		{
			if (isOrdinary())
			{
			}
			else if (isSpecial())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Runs the as method matching the current tag, so its tag check and cast are exercised; an
		/// unknown tag throws via Err.errM.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isOrdinary())
			{
				asOrdinary();
			}
			else if (isSpecial())
			{
				asSpecial();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Ordinary "a" gives "ordinary(a)"; special gives "special(" followed by the
		/// ELSpecialKey's own text and ")".
		/// </summary>
		public override System.String ToString()
		{
            System.String e;
			if (isOrdinary())
			{
				e = "ordinary(" + asOrdinary() + ")";
			}
			else if (isSpecial())
			{
				e = "special(" + asSpecial() + ")";
			}
			else
			{
				throw SchemaException.err();
			}
			return e;
		}
		
		public virtual bool eq(KeyboardEvent obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// For the ordinary tag, payloads compare as strings by value through String.Equals.
			if (variant == obj.variant && (value == null?obj.value == null:value.Equals(obj.value)))
			{
				return true;
			}
			return false;
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is KeyboardEvent) && eq((KeyboardEvent) obj);
		}
		
		/// <summary>
		/// Ordinary gives 1601 XOR StringImpl.hashCode(text); special gives 1523 XOR the
		/// ELSpecialKey's hash. A zero result becomes TYPE_HASH so the cache is not recomputed.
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
