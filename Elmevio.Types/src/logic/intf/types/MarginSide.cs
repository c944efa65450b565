/*
 * Represents one of four margin sides as an immutable value identified by an integer variant from
 * 0 to 3 (left, right, top, bottom). The create methods return four shared static instances rather
 * than allocating new ones. Every query, ToString, equality check and hash works only from the
 * variant number.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class MarginSide : ImmObject
	{
		private const  int TYPE_HASH = -330355643;
		/// <summary>
		/// Shared instances; because the constructor is private, these four variants are the only
		/// ones created in this class.
		/// </summary>
		private static readonly  MarginSide CONST_LEFT = new MarginSide(0);
		private static readonly  MarginSide CONST_RIGHT = new MarginSide(1);
		private static readonly  MarginSide CONST_TOP = new MarginSide(2);
		private static readonly  MarginSide CONST_BOTTOM = new MarginSide(3);
		private readonly        int variant;
		private   MarginSide( int variant)
		  {
			this.variant = variant;
		}
		public static  MarginSide createLeft()
		  {
			MarginSide result = default(MarginSide);
			result =  CONST_LEFT;
			return result;
		}
		public static  MarginSide createRight()
		  {
			MarginSide result = default(MarginSide);
			result =  CONST_RIGHT;
			return result;
		}
		public static  MarginSide createTop()
		  {
			MarginSide result = default(MarginSide);
			result =  CONST_TOP;
			return result;
		}
		public static  MarginSide createBottom()
		  {
			MarginSide result = default(MarginSide);
			result =  CONST_BOTTOM;
			return result;
		}
		/// <summary>
		/// Does nothing for any of the four known variants and throws through ocean.common.Err.errM
		/// for any other variant.
		/// </summary>
		public virtual  void match()
		  {
			if (this.isLeft()) {
				return;
			} else if (this.isRight()) {
				return;
			} else if (this.isTop()) {
				return;
			} else if (this.isBottom()) {
				return;
			} else {
				throw ocean.common.Err.errM(this);
			}
		}
		public virtual  bool isLeft()
		  {
			bool result = (this.variant == 0);
			return result;
		}
		public virtual  bool isRight()
		  {
			bool result = (this.variant == 1);
			return result;
		}
		public virtual  bool isTop()
		  {
			bool result = (this.variant == 2);
			return result;
		}
		public virtual  bool isBottom()
		  {
			bool result = (this.variant == 3);
			return result;
		}
		/// <summary>
		/// Returns the lower-case side name; a variant outside 0 to 3 throws SchemaException.err().
		/// </summary>
		public override  string ToString()
		  {
			if (this.isLeft()) {
				return "left";
			} else if (this.isRight()) {
				return "right";
			} else if (this.isTop()) {
				return "top";
			} else if (this.isBottom()) {
				return "bottom";
			} else {
				throw SchemaException.err();
			}
		}
		/// <summary>
		/// Compares variants rather than references, so two distinct objects with the same variant
		/// are equal. Null gives false.
		/// </summary>
		public virtual  bool eq( MarginSide obj)
		  {
			bool result = false;
			if (obj == null) {
				result =  false;
			} else {
				result =  (this.variant == obj.variant);
			}
			return result;
		}
		public override  bool Equals( object obj)
		  {
			bool result = (obj is MarginSide) && eq((MarginSide) obj);
			return result;
		}
		public override  int GetHashCode()
		  {
			int result = default(int);
			// Variant 0 gives 1601, and variant 1 gives 1*(1-79)+1601 = 1523. Variant 2 gives 1447
			// and variant 3 gives 1373. Each is then XORed with TYPE_HASH, so the four sides get
			// distinct codes.
			result =  (((this.variant * (this.variant - 79)) + 1601) ^ TYPE_HASH);
			return result;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual  object MemberwiseClone()
		  {
			// Calls ObjectImpl.clone(this) and discards its result, then returns a shallow copy
			// that keeps the same variant.
			ObjectImpl.clone(this);
			object result = default(object);
			result =  base.MemberwiseClone();
			return result;
		}
	}}
