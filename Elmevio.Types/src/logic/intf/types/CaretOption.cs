/*
 * Optional caret position: variant 0 is none and has no payload, while variant 1 holds a
 * CaretCoord. None is one shared instance, and each createCaret call builds a new instance whose
 * payload must not be null. asCaret checks the variant before its cast. Equality compares the
 * variant and then the payload, and the hash is cached after first use.
 */
using System;

using ocean.common;
using schema.runtime.datatypes;
using java.lang;
using schema.runtime.err;

using elmevio.renderschema;

namespace elmevio.logic.intf.types
{
public class CaretOption : ImmObject
{
		private const int TYPE_HASH = 260117944;

		private int hash = 0;

		private static readonly CaretOption CONST_NONE = new CaretOption(0);

		private readonly int variant;
		private readonly object value;

		/// <summary>
		/// Used only for the none constant, so value is null exactly when the variant is 0.
		/// </summary>
		private CaretOption(int variant)
		{
				this.variant = variant;
				this.value = null;
		}

		private CaretOption(int variant, object value)
		{
				SchemaException.ensure(value != null);
				this.variant = variant;
				this.value = value;
		}

		public static CaretOption createNone()
		{
				return CONST_NONE;
		}

		public static CaretOption createCaret(CaretCoord value)
		{
				return new CaretOption(1, value);
		}

		public virtual bool isNone()
		{
				return variant == 0;
		}

		public virtual bool isCaret()
		{
				return variant == 1;
		}

		public virtual CaretCoord asCaret()
		{
				SchemaException.ensure(isCaret());
				return (CaretCoord)value;
		}

		// OperationMatcher
		public virtual void match()
		{
				// Only checks that the variant is 0 or 1; the branches are empty.
				if (isNone());
				else if (isCaret());
				else
						throw Err.errM(this);
		}

		// OperationMatcherUnpack
		public virtual void matchUnpack()
		{
				// None has nothing to unpack, so its branch is empty.
				if (isNone())
				{
				}
				else if (isCaret())
				{
						asCaret();
				}
				else
						throw Err.errM(this);
		}

		public override string ToString()
		{
				if (isNone())
				{
						return "none";
				}
				if (isCaret())
				{
						return "caret(" + asCaret() + ")";
				}
				throw SchemaException.err();
		}

		public virtual bool eq(CaretOption obj)
		{
				if (obj == null)
				{
						return false;
				}
				if (this == obj)
				{
						return true;
				}
				// For two none values both payloads are null, so they compare equal even when they
				// are different objects.
				return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
		}

		public override bool Equals(object obj)
		{
				return obj is CaretOption && eq((CaretOption)obj);
		}

		public override int GetHashCode()
		{
				if (hash == 0)
				{
						// For none the null branch below gives 1601 XOR TYPE_HASH; for a caret,
						// the CaretCoord hash is XORed into 1523.
						int th = (variant * (variant - 79) + 1601);
						if (value != null)
						{
								object o = value;
								th ^= (o is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string) o) : value.GetHashCode();
						}
						else
						{
								th ^= TYPE_HASH;
						}
						hash = th != 0 ? th : TYPE_HASH;
				}
				return hash;
		}

		public virtual object MemberwiseClone()
		{
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
		}

}

}
