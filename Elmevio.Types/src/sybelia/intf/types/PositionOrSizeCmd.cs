/*
 * Stores either a Size (tag 0) or a Length for a new x (tag 1) in a single object field, selected
 * by the factory used. isSize and isNewX test the tag, while asSize and asNewX check it before
 * casting the payload. match and matchUnpack walk both cases and throw Err.errM for any other tag.
 * eq compares the tag and then the payload through Equals, and GetHashCode caches a mix of the
 * two.
 */
using java.lang;
namespace elmevio.sybelia.intf.types
{
	using System;
	using elmevio.reportschema.@base;
	using elmevio.reportschema.document;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	public class PositionOrSizeCmd : ImmObject
	{
		private const int TYPE_HASH = -1427286323;
		private int hash;

		/// <summary>
		/// The value 0 stands for size and 1 for newX; only createSize and createNewX call the
		/// constructor, so no other tag is produced.
		/// </summary>
		private readonly int variant;

		private readonly object value;

		private PositionOrSizeCmd(int variant, object value)
		{
			hash = 0;
			// Both cases carry a payload, so a null value is not allowed.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static PositionOrSizeCmd createSize(Size value)
		{
			PositionOrSizeCmd v = new PositionOrSizeCmd(0, value);
			return v;
		}

		public static PositionOrSizeCmd createNewX(Length value)
		{
			PositionOrSizeCmd v = new PositionOrSizeCmd(1, value);
			return v;
		}

		public virtual bool isSize()
		{
			bool v = (variant == 0);
			return v;
		}

		public virtual Size asSize()
		{
			// The tag check runs before the cast, so calling asSize on a newX instance fails at
			// the check rather than with a cast error.
			SchemaException.ensure(isSize());
			Size v = (Size) value;
			return v;
		}

		public virtual bool isNewX()
		{
			bool v = (variant == 1);
			return v;
		}

		public virtual Length asNewX()
		{
			SchemaException.ensure(isNewX());
			Length v = (Length) value;
			return v;
		}

		public virtual void match()
		{
			if (isSize())
			{
			}
			else if (isNewX())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			if (isSize())
			{
				// The result is discarded; the call only exercises the tag check and the cast for
				// the current case.
				asSize();
			}
			else if (isNewX())
			{
				asNewX();
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public override System.String ToString()
		{
			System.String v;
			if (isSize())
			{
				// Produces "size(" followed by the Size's own string and ")".
				v = new StringBuffer().append(new StringBuffer().append("size(").append(asSize()).ToString()).append(")").ToString();
			}
			else if (isNewX())
			{
				v = new StringBuffer().append(new StringBuffer().append("newX(").append(asNewX()).ToString()).append(")").ToString();
			}
			else
			{
				throw SchemaException.err();
			}

			return v;
		}

		public virtual bool eq(PositionOrSizeCmd obj)
		{
			bool v;
			if (obj == null)
			{
				v = false;
			}
			else if (this == obj)
			{
				v = true;
			}
			else
			{
				// The tags must match first; the payloads are then compared with Equals, so the
				// Size or Length equality rules decide.
				v = (variant == obj.variant && (value == null ? obj.value == null : !(obj.value == null) && value.Equals(obj.value)));
			}

			return v;
		}

		public override bool Equals(object obj)
		{
			bool v = ((System.Object) obj is PositionOrSizeCmd && eq((PositionOrSizeCmd) obj));
			return v;
		}

		public override int GetHashCode()
		{
			int v;
			if (hash == 0)
			{
				// The seed depends on the tag: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1
				// gives 1*(1-79)+1601 = 1523.
				v = variant * (variant - 79) + 1601;
				if (value != null)
				{
					System.Object val = value;
					// String payloads hash through StringImpl.hashCode, and any other payload uses
					// its own GetHashCode.
					v ^= (!(val is string) ? val.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((System.String) val));
				}
				else
				{
					v ^= TYPE_HASH;
				}

				// A zero result becomes TYPE_HASH, so the stored hash is never taken for
				// not-yet-computed.
				hash = (v != 0 ? v : TYPE_HASH);
			}

			return hash;
		}

		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
