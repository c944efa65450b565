/*
 * Represents one of four tab alignments (bottom, left, right, top) as an immutable value holding a
 * single variant number from 0 to 3. The constructor is private, and each create method returns
 * one shared instance. eq and Equals compare the variant number, not the reference.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.ui.compLib.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TabAlignment : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1440812526;
		/// <summary>
		/// The numbers 0 to 3 given here are what the is methods test and what GetHashCode mixes
		/// in, so changing one means changing its test as well.
		/// </summary>
		private static readonly TabAlignment CONST_BOTTOM = new TabAlignment(0);
		private static readonly TabAlignment CONST_LEFT = new TabAlignment(1);
		private static readonly TabAlignment CONST_RIGHT = new TabAlignment(2);
		private static readonly TabAlignment CONST_TOP = new TabAlignment(3);
		private System.Int32 variant;
		private TabAlignment(System.Int32 variant)
		{
			this.variant = variant;
		}
		public static TabAlignment createBottom()
		{
			return TabAlignment.CONST_BOTTOM;
		}
		public static TabAlignment createLeft()
		{
			return TabAlignment.CONST_LEFT;
		}
		public static TabAlignment createRight()
		{
			return TabAlignment.CONST_RIGHT;
		}
		public static TabAlignment createTop()
		{
			return TabAlignment.CONST_TOP;
		}
		/// <summary>
		/// Accepts each of the four variants and throws Err.errM for any other variant number.
		/// </summary>
		public virtual void match()
		{
			if (isBottom())
			{

			}
			else if (isLeft())
			{

			}
			else if (isRight())
			{

			}
			else if (isTop())
			{

			}
			else
			{
				throw ocean.common.Err.errM(this);
			}

		}

		public virtual bool isBottom()
		{
			return (this.variant == 0);
		}
		public virtual bool isLeft()
		{
			return (this.variant == 1);
		}
		public virtual bool isRight()
		{
			return (this.variant == 2);
		}
		public virtual bool isTop()
		{
			return (this.variant == 3);
		}
		/// <summary>
		/// Yields the lowercase name of the variant; a variant outside 0 to 3 throws
		/// SchemaException.err instead.
		/// </summary>
		public override System.String ToString()
		{
			if (isBottom())
			{
				return "bottom";
			}
			else if (isLeft())
			{
				return "left";
			}
			else if (isRight())
			{
				return "right";
			}
			else if (isTop())
			{
				return "top";
			}
			else
			{
				throw SchemaException.err();
			}
		}
		public virtual bool eq(TabAlignment obj)
		{
			return ((obj != null) && (this.variant == obj.variant));
		}
		public override bool Equals(System.Object obj)
		{
			return (obj is TabAlignment) && this.eq((TabAlignment)(TabAlignment)obj);
		}
		/// <summary>
		/// Because ^ binds looser than +, the variant term is computed first: bottom gives 1601,
		/// left gives 1*(-78)+1601 = 1523, right gives 1447 and top gives 1373. Each is then XORed
		/// with TYPE_HASH.
		/// </summary>
		public override int GetHashCode()
		{
			return this.variant * (this.variant - 79) + 1601 ^ TabAlignment.TYPE_HASH;
		}

/// <summary>
/// ObjectImpl.clone runs first, then Object.MemberwiseClone returns a shallow copy carrying the
/// same variant.
/// </summary>
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227076)]		public virtual System.Object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}
	}
}
