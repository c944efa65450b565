/*
 * Enumeration of ten border selections (outer, inner, all, none, top, bottom, left, right,
 * horizInner, vertInner) stored as an int variant from 0 to 9. Each create method returns a shared
 * static instance, but equality still compares variants, not references. The is-methods test the
 * variant, and match and ToString check the variants in the same order. Both throw for a variant
 * outside 0 to 9, and the private constructor is called only for the ten constants.
 */
using ocean.common;
using schema.runtime.datatypes;
using java.lang;
using schema.runtime.err;

using elmevio.reportschema.@base;

namespace elmevio.logic.intf.types
{
public class BorderQualifier : ImmObject
{
  /// <summary>
  /// Called only for the ten static constants below, so variant is always between 0 and 9.
  /// </summary>
  private BorderQualifier(int variant) {
    this.variant = variant;
  }

		private const int TYPE_HASH = 91768254;

		/// <summary>
		/// Shared singletons; the variant number is the only state and sets the order that match
		/// and ToString follow.
		/// </summary>
		private static readonly BorderQualifier CONST_OUTER = new BorderQualifier(0);
		private static readonly BorderQualifier CONST_INNER = new BorderQualifier(1);
		private static readonly BorderQualifier CONST_ALL = new BorderQualifier(2);
		private static readonly BorderQualifier CONST_NONE = new BorderQualifier(3);
		private static readonly BorderQualifier CONST_TOP = new BorderQualifier(4);
		private static readonly BorderQualifier CONST_BOTTOM = new BorderQualifier(5);
		private static readonly BorderQualifier CONST_LEFT = new BorderQualifier(6);
		private static readonly BorderQualifier CONST_RIGHT = new BorderQualifier(7);
		private static readonly BorderQualifier CONST_HORIZINNER = new BorderQualifier(8);
		private static readonly BorderQualifier CONST_VERTINNER = new BorderQualifier(9);

		private readonly int variant;

		public static BorderQualifier createOuter()
		{
				return CONST_OUTER;
		}

		public static BorderQualifier createInner()
		{
				return CONST_INNER;
		}

		public static BorderQualifier createAll()
		{
				return CONST_ALL;
		}

		public static BorderQualifier createNone()
		{
				return CONST_NONE;
		}

		public static BorderQualifier createTop()
		{
				return CONST_TOP;
		}

		public static BorderQualifier createBottom()
		{
				return CONST_BOTTOM;
		}

		public static BorderQualifier createLeft()
		{
				return CONST_LEFT;
		}

		public static BorderQualifier createRight()
		{
				return CONST_RIGHT;
		}

		public static BorderQualifier createHorizInner()
		{
				return CONST_HORIZINNER;
		}

		public static BorderQualifier createVertInner()
		{
				return CONST_VERTINNER;
		}

		// OperationMatcher
		public virtual void match()
		{
				// Every branch is an empty statement, so for a valid variant the method does
				// nothing and only checks that the variant is one of the ten; any other variant
				// throws Err.errM(this).
				if (isOuter());
				else if (isInner());
				else if (isAll());
				else if (isNone());
				else if (isTop());
				else if (isBottom());
				else if (isLeft());
				else if (isRight());
				else if (isHorizInner());
				else if (isVertInner());
				else
						throw Err.errM(this);
		}

		public virtual bool isOuter()
		{
				return variant == 0;
		}

		public virtual bool isInner()
		{
				return variant == 1;
		}

		public virtual bool isAll()
		{
				return variant == 2;
		}

		public virtual bool isNone()
		{
				return variant == 3;
		}

		public virtual bool isTop()
		{
				return variant == 4;
		}

		public virtual bool isBottom()
		{
				return variant == 5;
		}

		public virtual bool isLeft()
		{
				return variant == 6;
		}

		public virtual bool isRight()
		{
				return variant == 7;
		}

		public virtual bool isHorizInner()
		{
				return variant == 8;
		}

		public virtual bool isVertInner()
		{
				return variant == 9;
		}

		public override string ToString()
		{
				if (isOuter())
				{
						return "outer";
				}
				if (isInner())
				{
						return "inner";
				}
				if (isAll())
				{
						return "all";
				}
				if (isNone())
				{
						return "none";
				}
				if (isTop())
				{
						return "top";
				}
				if (isBottom())
				{
						return "bottom";
				}
				if (isLeft())
				{
						return "left";
				}
				if (isRight())
				{
						return "right";
				}
				if (isHorizInner())
				{
						return "horizInner";
				}
				if (isVertInner())
				{
						return "vertInner";
				}
				// Reached only when the variant is outside 0 to 9.
				throw SchemaException.err();
		}

		public virtual bool eq(BorderQualifier obj)
		{
				// Compares only the variant; null gives false.
				return obj != null && variant == obj.variant;
		}

		public override bool Equals(object obj)
		{
				return obj is BorderQualifier && eq((BorderQualifier)obj);
		}

		public override int GetHashCode()
		{
				// A polynomial in the variant XORed with TYPE_HASH, computed each time with no
				// cache. For example, variant 2 gives 2*(2-79)+1601 = 1447, and variant 0 gives
				// 1601. The polynomial decreases over 0 to 9, so the ten values before the XOR are
				// all different.
				return ((variant * (variant - 79) + 1601) ^ TYPE_HASH);
		}

		/// <summary>
		/// Calls ObjectImpl.clone and ignores its result, then returns a shallow copy with the same
		/// variant, so the copy is equal to the original.
		/// </summary>
		public virtual object MemberwiseClone()
		{
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
		}

		}

}
