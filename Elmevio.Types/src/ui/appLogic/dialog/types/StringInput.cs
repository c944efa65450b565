/*
 * Tagged union for a piece of string input, with all cases stored in one object field: tag 0 holds
 * a valid string, tag 1 an InvalidString and tag 2 an Invalid. Factories pick the tag, and the mk
 * helpers build the payload first. Each asX accessor checks the tag before casting, so reading the
 * wrong case fails at the check rather than at the cast. Equality and hashing delegate to the
 * payload, and the hash is cached after first use.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
namespace elmevio.ui.appLogic.dialog.types
{
	public class StringInput : ImmObject
	{
		private const int TYPE_HASH = 137040409;
		private int hash = 0;
		private readonly int variant;
		private readonly object value;
		private StringInput(int variant, object value)
		{
            // Every case requires a payload, including the valid string.
            SchemaException.ensure((value != null));
			this.variant = variant;
			this.value = value;
		}
		public static StringInput createValid(string value)
		{
			return new StringInput(0, value);
		}

		public static StringInput createSemInvalid(InvalidString value)
		{
			return new StringInput(1, value);
		}

		public static StringInput createSynInvalid(Invalid value)
		{
			return new StringInput(2, value);
		}
		/// <summary>
		/// Builds the InvalidString through its create, which checks both strings for null, then
		/// wraps it as tag 1.
		/// </summary>
		public static StringInput mkSemInvalid(string error, string value)
		{
			return createSemInvalid(InvalidString.create(error, value));
		}

		public static StringInput mkSynInvalid(string error, string value)
		{
			return createSynInvalid(Invalid.create(error, value));
		}
		public virtual bool isValid()
		{
			return (variant == 0);
		}

		public virtual string asValid()
		{
            SchemaException.ensure(isValid());
			return (string) value;
		}

		public virtual bool isSemInvalid()
		{
			return (variant == 1);
		}

		public virtual InvalidString asSemInvalid()
		{
            SchemaException.ensure(isSemInvalid());
			return (InvalidString) value;
		}

		public virtual bool isSynInvalid()
		{
			return (variant == 2);
		}

		public virtual Invalid asSynInvalid()
		{
            SchemaException.ensure(isSynInvalid());
			return (Invalid) value;
		}

		public virtual void match()
		{
            if (isValid())
            {
                return;
            }
            if (isSemInvalid())
            {
                return;
            }
            if (isSynInvalid())
            {
                return;
            }
            throw Err.errM(this);
		}

		/// <summary>
		/// Runs the accessor of the active case, which repeats its tag check and cast, and discards
		/// the result. An unknown tag throws via Err.errM.
		/// </summary>
		public virtual void matchUnpack()
		{
            if (isValid())
            {
                asValid();
            }
            else if (isSemInvalid())
            {
                asSemInvalid();
            }
            else if (isSynInvalid())
            {
                asSynInvalid();
            }
            else
            {
                throw Err.errM(this);
            }
		}
		public override string ToString()
		{
            if (isValid())
            {
                return "valid(" + asValid() + ")";
            }
            if (isSemInvalid())
            {
                return "semInvalid(" + asSemInvalid() + ")";
            }
            if (isSynInvalid())
            {
                return "synInvalid(" + asSynInvalid() + ")";
            }
            throw SchemaException.err();
		}

		public virtual bool eq(StringInput obj)
		{
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Both the same tag and payload Equals are required, so a valid string "x" and an
            // InvalidString are never equal because their tags differ.
            if ((variant == obj.variant) && (value == null ? obj.value == null : 
					value.Equals(obj.value))) 
            {
                return true;
            }
            return false;
		}
		public override bool Equals(object obj)
		{
			return ((obj is StringInput) && eq((StringInput) obj));
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// For tag 1 the base is 1*(1-79)+1601 = 1523, which is XORed with the payload's
				// hash. A zero result is stored as TYPE_HASH, so zero keeps meaning not yet
				// computed.
				int result = (variant * (variant - 79) + 1601);
				if (value != null)
				{
					result ^= value.GetHashCode();
				}
				else
				{
					result ^= TYPE_HASH;
				}
				hash = (result != 0 ? result : TYPE_HASH);
			}
			return hash;
		}
        public new virtual object MemberwiseClone()
        {
            return base.MemberwiseClone();
        }
    }
}
