/*
 * Stores one of three cases: objectDesc holding an ObjectSize, newX holding a long boxed as
 * java.lang.Long, or none with no payload. createNone always returns one shared instance, and
 * mkObjectDesc first builds the ObjectSize from two Points. Each accessor checks the tag before
 * casting or unboxing. match and matchUnpack dispatch over the three cases, and equality and
 * hashing work on the tag plus the payload.
 */
using java.lang;
namespace elmevio.sybelia.intf.types
{
	using System;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	public class PositionOrSizeOpt : ImmObject
	{
		private const int TYPE_HASH = -1427274682;
		private int hash;

		/// <summary>
		/// This is the shared none instance; eq's reference check settles comparisons between none
		/// values at once, and its null payload takes the TYPE_HASH branch in GetHashCode.
		/// </summary>
		private static readonly PositionOrSizeOpt CONST_NONE = new PositionOrSizeOpt(2);

		private readonly int variant;

		private readonly object value;

		/// <summary>
		/// This payload-free constructor is used only for none and leaves value null.
		/// </summary>
		private PositionOrSizeOpt(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		private PositionOrSizeOpt(int variant, object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static PositionOrSizeOpt createObjectDesc(ObjectSize value)
		{
			PositionOrSizeOpt v = new PositionOrSizeOpt(0, value);
			return v;
		}

		public static PositionOrSizeOpt createNewX(long value)
		{
			// The long is boxed so that it fits the object field; asNewX unboxes it again with
			// longValue.
			PositionOrSizeOpt v = new PositionOrSizeOpt(1, new java.lang.Long(value));
			return v;
		}

		public static PositionOrSizeOpt createNone()
		{
			PositionOrSizeOpt v = CONST_NONE;
			return v;
		}

		public static PositionOrSizeOpt mkObjectDesc(Point leftCorner, Point rightCorner)
		{
			// Wraps the two corners in an ObjectSize, then tags the result as objectDesc.
			PositionOrSizeOpt v = createObjectDesc(ObjectSize.create(leftCorner, rightCorner));
			return v;
		}

		public virtual bool isObjectDesc()
		{
			bool v = (variant == 0);
			return v;
		}

		public virtual ObjectSize asObjectDesc()
		{
			SchemaException.ensure(isObjectDesc());
			ObjectSize v = (ObjectSize) value;
			return v;
		}

		public virtual bool isNewX()
		{
			bool v = (variant == 1);
			return v;
		}

		public virtual long asNewX()
		{
			SchemaException.ensure(isNewX());
			// Example: createNewX(42) followed by asNewX() returns 42.
			long v = ((java.lang.Long) value).longValue();
			return v;
		}

		public virtual bool isNone()
		{
			bool v = (variant == 2);
			return v;
		}

		public virtual void match()
		{
			if (isObjectDesc())
			{
			}
			else if (isNewX())
			{
			}
			else if (isNone())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			if (isObjectDesc())
			{
				asObjectDesc();
			}
			else if (isNewX())
			{
				asNewX();
			}
			else if (isNone())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public override System.String ToString()
		{
			System.String v;
			if (isObjectDesc())
			{
				v = new StringBuffer().append(new StringBuffer().append("objectDesc(").append(asObjectDesc()).ToString()).append(")").ToString();
			}
			else if (isNewX())
			{
				v = new StringBuffer().append(new StringBuffer().append("newX(").append(asNewX()).ToString()).append(")").ToString();
			}
			else if (isNone())
			{
				// Prints as the bare word "none", with no parentheses, because there is no
				// payload.
				v = "none";
			}
			else
			{
				throw SchemaException.err();
			}

			return v;
		}

		public virtual bool eq(PositionOrSizeOpt obj)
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
				// Separately created newX(5) values are equal because their boxed Longs are
				// compared with Equals.
				v = (variant == obj.variant && (value == null ? obj.value == null : !(obj.value == null) && value.Equals(obj.value)));
			}

			return v;
		}

		public override bool Equals(object obj)
		{
			bool v = ((System.Object) obj is PositionOrSizeOpt && eq((PositionOrSizeOpt) obj));
			return v;
		}

		public override int GetHashCode()
		{
			int v;
			if (hash == 0)
			{
				// The tag seeds are 0 → 1601, 1 → 1523 and 2 → 1447; none then XORs in TYPE_HASH,
				// giving 1447 ^ TYPE_HASH.
				v = variant * (variant - 79) + 1601;
				if (value != null)
				{
					System.Object val = value;
					v ^= (!(val is string) ? val.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((System.String) val));
				}
				else
				{
					v ^= TYPE_HASH;
				}

				// A zero result becomes TYPE_HASH so that the cache takes hold after the first
				// call.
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
