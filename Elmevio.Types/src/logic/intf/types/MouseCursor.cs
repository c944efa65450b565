/*
 * Models a closed set of 19 mouse cursor shapes as an immutable value identified only by an
 * integer variant from 0 to 18, with no payload. Every case is a shared singleton returned by its
 * create method, and the is methods test the variant. match and ToString walk the cases in variant
 * order and throw on an unknown variant. Equality and hashing depend on the variant alone, so any
 * two instances with the same variant are interchangeable.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.logic.intf.types
{
	public class MouseCursor : ImmObject
	{
		
		/// <summary>
		/// XORed into every hash. The hash is not cached here, so it needs no zero fallback.
		/// </summary>
		private const int TYPE_HASH = 2044728379;
		/// <summary>
		/// Each constant's number is its variant, and the numbers run from 0 to 18 without gaps;
		/// the private constructor is called only here.
		/// </summary>
		private static readonly MouseCursor CONST_TEXT = new MouseCursor(0);
		private static readonly MouseCursor CONST_ARROW = new MouseCursor(1);
		private static readonly MouseCursor CONST_HORIZRESIZE = new MouseCursor(2);
		private static readonly MouseCursor CONST_VERTICALRESIZE = new MouseCursor(3);
		private static readonly MouseCursor CONST_HVTLRESIZE = new MouseCursor(4);
		private static readonly MouseCursor CONST_HVTRRESIZE = new MouseCursor(5);
		private static readonly MouseCursor CONST_HVBLRESIZE = new MouseCursor(6);
		private static readonly MouseCursor CONST_HVBRRESIZE = new MouseCursor(7);
		private static readonly MouseCursor CONST_COLUMNMOVE = new MouseCursor(8);
		private static readonly MouseCursor CONST_OVERSELECTION = new MouseCursor(9);
		private static readonly MouseCursor CONST_DROPCOPY = new MouseCursor(10);
		private static readonly MouseCursor CONST_DROPMOVE = new MouseCursor(11);
		private static readonly MouseCursor CONST_DROPILLEGAL = new MouseCursor(12);
		private static readonly MouseCursor CONST_ZOOMM = new MouseCursor(13);
		private static readonly MouseCursor CONST_ZOOMP = new MouseCursor(14);
		private static readonly MouseCursor CONST_REVERSE = new MouseCursor(15);
		private static readonly MouseCursor CONST_VERTICREWINDER = new MouseCursor(16);
		private static readonly MouseCursor CONST_VERTICUPREWINDER = new MouseCursor(17);
		private static readonly MouseCursor CONST_VERTICDOWNREWINDER = new MouseCursor(18);
		/// <summary>
		/// The whole state of an instance: there is no payload and no cached hash.
		/// </summary>
		private readonly int variant;
		
		private MouseCursor(int variant)
		{
			this.variant = variant;
		}
		
		public static MouseCursor createText()
		{
			return CONST_TEXT;
		}
		
		public static MouseCursor createArrow()
		{
			return CONST_ARROW;
		}
		
		public static MouseCursor createHorizResize()
		{
			return CONST_HORIZRESIZE;
		}
		
		public static MouseCursor createVerticalResize()
		{
			return CONST_VERTICALRESIZE;
		}
		
		public static MouseCursor createHvtlResize()
		{
			return CONST_HVTLRESIZE;
		}
		
		public static MouseCursor createHvtrResize()
		{
			return CONST_HVTRRESIZE;
		}
		
		public static MouseCursor createHvblResize()
		{
			return CONST_HVBLRESIZE;
		}
		
		public static MouseCursor createHvbrResize()
		{
			return CONST_HVBRRESIZE;
		}
		
		public static MouseCursor createColumnMove()
		{
			return CONST_COLUMNMOVE;
		}
		
		public static MouseCursor createOverSelection()
		{
			return CONST_OVERSELECTION;
		}
		
		public static MouseCursor createDropCopy()
		{
			return CONST_DROPCOPY;
		}
		
		public static MouseCursor createDropMove()
		{
			return CONST_DROPMOVE;
		}
		
		public static MouseCursor createDropIllegal()
		{
			return CONST_DROPILLEGAL;
		}
		
		public static MouseCursor createZoomM()
		{
			return CONST_ZOOMM;
		}
		
		public static MouseCursor createZoomP()
		{
			return CONST_ZOOMP;
		}
		
		public static MouseCursor createReverse()
		{
			return CONST_REVERSE;
		}
		
		public static MouseCursor createVerticRewinder()
		{
			return CONST_VERTICREWINDER;
		}
		
		public static MouseCursor createVerticUpRewinder()
		{
			return CONST_VERTICUPREWINDER;
		}
		
		public static MouseCursor createVerticDownRewinder()
		{
			return CONST_VERTICDOWNREWINDER;
		}
		
		/// <summary>
		/// Only confirms that the variant is a known case; every branch is empty, and only a
		/// variant outside 0 to 18 reaches the throw from Err.errM.
		/// </summary>
		public virtual void  match()
		{
			if (isText())
				;
			else if (isArrow())
				;
			else if (isHorizResize())
				;
			else if (isVerticalResize())
				;
			else if (isHvtlResize())
				;
			else if (isHvtrResize())
				;
			else if (isHvblResize())
				;
			else if (isHvbrResize())
				;
			else if (isColumnMove())
				;
			else if (isOverSelection())
				;
			else if (isDropCopy())
				;
			else if (isDropMove())
				;
			else if (isDropIllegal())
				;
			else if (isZoomM())
				;
			else if (isZoomP())
				;
			else if (isReverse())
				;
			else if (isVerticRewinder())
				;
			else if (isVerticUpRewinder())
				;
			else if (isVerticDownRewinder())
				;
			else
				throw Err.errM(this);
		}
		
		/// <summary>
		/// Each is method compares the variant with the number given to the matching constant, so
		/// exactly one of them is true for any instance created here.
		/// </summary>
		public virtual bool isText()
		{
			return variant == 0;
		}
		
		public virtual bool isArrow()
		{
			return variant == 1;
		}
		
		public virtual bool isHorizResize()
		{
			return variant == 2;
		}
		
		public virtual bool isVerticalResize()
		{
			return variant == 3;
		}
		
		public virtual bool isHvtlResize()
		{
			return variant == 4;
		}
		
		public virtual bool isHvtrResize()
		{
			return variant == 5;
		}
		
		public virtual bool isHvblResize()
		{
			return variant == 6;
		}
		
		public virtual bool isHvbrResize()
		{
			return variant == 7;
		}
		
		public virtual bool isColumnMove()
		{
			return variant == 8;
		}
		
		public virtual bool isOverSelection()
		{
			return variant == 9;
		}
		
		public virtual bool isDropCopy()
		{
			return variant == 10;
		}
		
		public virtual bool isDropMove()
		{
			return variant == 11;
		}
		
		public virtual bool isDropIllegal()
		{
			return variant == 12;
		}
		
		public virtual bool isZoomM()
		{
			return variant == 13;
		}
		
		public virtual bool isZoomP()
		{
			return variant == 14;
		}
		
		public virtual bool isReverse()
		{
			return variant == 15;
		}
		
		public virtual bool isVerticRewinder()
		{
			return variant == 16;
		}
		
		public virtual bool isVerticUpRewinder()
		{
			return variant == 17;
		}
		
		public virtual bool isVerticDownRewinder()
		{
			return variant == 18;
		}
		
		/// <summary>
		/// Returns a String that represents the value of this object.
		/// </summary>
		/// <returns>
		/// a string representation of the receiver
		/// </returns>
		public override System.String ToString()
		{
			// Every branch below either overwrites this or throws SchemaException.err, so "?" is
			// never returned; each case maps to its fixed lower-camel name.
			System.String result = "?";
			if (isText())
				result = "text";
			else if (isArrow())
				result = "arrow";
			else if (isHorizResize())
				result = "horizResize";
			else if (isVerticalResize())
				result = "verticalResize";
			else if (isHvtlResize())
				result = "hvtlResize";
			else if (isHvtrResize())
				result = "hvtrResize";
			else if (isHvblResize())
				result = "hvblResize";
			else if (isHvbrResize())
				result = "hvbrResize";
			else if (isColumnMove())
				result = "columnMove";
			else if (isOverSelection())
				result = "overSelection";
			else if (isDropCopy())
				result = "dropCopy";
			else if (isDropMove())
				result = "dropMove";
			else if (isDropIllegal())
				result = "dropIllegal";
			else if (isZoomM())
				result = "zoomM";
			else if (isZoomP())
				result = "zoomP";
			else if (isReverse())
				result = "reverse";
			else if (isVerticRewinder())
				result = "verticRewinder";
			else if (isVerticUpRewinder())
				result = "verticUpRewinder";
			else if (isVerticDownRewinder())
				result = "verticDownRewinder";
			else
				throw SchemaException.err();
			
			return result;
		}
		
		public virtual bool eq(MouseCursor obj)
		{
			if (obj == null)
				return false;
			
			// Only the variant matters, so no reference check is needed before it; a null argument
			// is unequal.
			return variant == obj.variant;
		}
		
		public  override bool Equals(System.Object obj)
		{
			// Anything that is not a MouseCursor, including null, is unequal; otherwise the check
			// is the same as eq.
			return obj is MouseCursor && eq((MouseCursor) obj);
		}
		
		public override int GetHashCode()
		{
			// Addition binds tighter than XOR, so this is (variant * (variant - 79) + 1601) ^
			// TYPE_HASH. Variant 0 gives 1601 ^ TYPE_HASH, and variant 18 gives (324 - 1422 +
			// 1601) = 503 ^ TYPE_HASH. The base differs for each of the 19 variants, so the hashes
			// differ too.
			int result = variant * (variant - 79) + 1601 ^ TYPE_HASH;
			return result;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			// Calls ObjectImpl.clone on this instance and then returns the base shallow copy,
			// which has the same variant and is therefore Equals to the original.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
