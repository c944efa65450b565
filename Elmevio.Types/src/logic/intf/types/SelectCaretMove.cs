/*
 * Represents twelve fixed caret movements as an immutable value with an int tag: up, down, left,
 * right, end, home, next and previous word, document begin and end, page up and page down. The
 * constructor is private, so the only instances are the twelve static constants, and each create
 * method hands one of them out. The is-methods test the tag, and match, ToString, eq and
 * GetHashCode all work from that tag. Because equality compares tags, two references to the same
 * constant are always equal.
 */
namespace elmevio.logic.intf.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using ocean.common;
	using schema.runtime.err;
	using schema.runtime.datatypes;

	/// <summary> Sammenfatning for SelectCaretMove.</summary>
	[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class SelectCaretMove : ImmObject
	{
		[JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// XORed into every hash code that GetHashCode returns.
		/// </summary>
		private const int TYPE_HASH = -1738826696;
		private static readonly SelectCaretMove CONST_UP = new SelectCaretMove(0);
		private static readonly SelectCaretMove CONST_DOWN = new SelectCaretMove(1);
		private static readonly SelectCaretMove CONST_LEFT = new SelectCaretMove(2);
		private static readonly SelectCaretMove CONST_RIGHT = new SelectCaretMove(3);
		private static readonly SelectCaretMove CONST_END = new SelectCaretMove(4);
		private static readonly SelectCaretMove CONST_HOME = new SelectCaretMove(5);
		private static readonly SelectCaretMove CONST_NEXTWORD = new SelectCaretMove(6);
		private static readonly SelectCaretMove CONST_PREVWORD = new SelectCaretMove(7);
		private static readonly SelectCaretMove CONST_DOCBEGIN = new SelectCaretMove(8);
		private static readonly SelectCaretMove CONST_DOCEND = new SelectCaretMove(9);
		private static readonly SelectCaretMove CONST_PAGEUP = new SelectCaretMove(10);
		private static readonly SelectCaretMove CONST_PAGEDOWN = new SelectCaretMove(11);
		/// <summary>
		/// Tag from 0 to 11, set once in the constructor. Its order matches the constants above and
		/// the is-methods below.
		/// </summary>
		private readonly int variant;

		private SelectCaretMove(int variant)
		{
			this.variant = variant;
		}

		public static SelectCaretMove createUp()
		{
			return CONST_UP;
		}

		public static SelectCaretMove createDown()
		{
			return CONST_DOWN;
		}

		public static SelectCaretMove createLeft()
		{
			return CONST_LEFT;
		}

		public static SelectCaretMove createRight()
		{
			return CONST_RIGHT;
		}

		public static SelectCaretMove createEnd()
		{
			return CONST_END;
		}

		public static SelectCaretMove createHome()
		{
			return CONST_HOME;
		}

		public static SelectCaretMove createNextWord()
		{
			return CONST_NEXTWORD;
		}

		public static SelectCaretMove createPrevWord()
		{
			return CONST_PREVWORD;
		}

		public static SelectCaretMove createDocBegin()
		{
			return CONST_DOCBEGIN;
		}

		public static SelectCaretMove createDocEnd()
		{
			return CONST_DOCEND;
		}

		public static SelectCaretMove createPageUp()
		{
			return CONST_PAGEUP;
		}

		public static SelectCaretMove createPageDown()
		{
			return CONST_PAGEDOWN;
		}

		/// <summary>
		/// Throws the error built by Err.errM unless the tag is one of the twelve known kinds. For
		/// every instance built from the constants, the check passes.
		/// </summary>
		public virtual void  match()
		{
			if (!isUp() && !isDown() && !isLeft() && !isRight() && !isEnd() && !isHome()
				&& !isNextWord() && !isPrevWord() && !isDocBegin() && !isDocEnd()
				&& !isPageUp() && !isPageDown())
				throw Err.errM(this);
        }

		public virtual bool isUp()
		{
			return variant == 0?true:false;
		}

		public virtual bool isDown()
		{
			return variant == 1?true:false;
		}

		public virtual bool isLeft()
		{
			return variant == 2?true:false;
		}

		public virtual bool isRight()
		{
			return variant == 3?true:false;
		}

		public virtual bool isEnd()
		{
			return variant == 4?true:false;
		}

		public virtual bool isHome()
		{
			return variant == 5?true:false;
		}

		public virtual bool isNextWord()
		{
			return variant == 6?true:false;
		}

		public virtual bool isPrevWord()
		{
			return variant == 7?true:false;
		}

		public virtual bool isDocBegin()
		{
			return variant == 8?true:false;
		}

		public virtual bool isDocEnd()
		{
			return variant == 9?true:false;
		}

		public virtual bool isPageUp()
		{
			return variant == 10?true:false;
		}

		public virtual bool isPageDown()
		{
			return variant == 11?true:false;
		}

		/// <summary>
		/// Maps the tag to its lower-camel name, so tag 6 gives "nextWord". A tag outside 0 to 11
		/// would reach the final branch and throw SchemaException.
		/// </summary>
		public override System.String ToString()
		{
			System.String s;
			if (isUp())
				s = "up";
			else if (isDown())
				s = "down";
			else if (isLeft())
				s = "left";
			else if (isRight())
				s = "right";
			else if (isEnd())
				s = "end";
			else if (isHome())
				s = "home";
			else if (isNextWord())
				s = "nextWord";
			else if (isPrevWord())
				s = "prevWord";
			else if (isDocBegin())
				s = "docBegin";
			else if (isDocEnd())
				s = "docEnd";
			else if (isPageUp())
				s = "pageUp";
			else if (isPageDown())
				s = "pageDown";
			else
				throw SchemaException.err();
			return s;
		}

		/// <summary>
		/// Null yields false. Otherwise two values are equal exactly when their tags match, so the
		/// shared constants compare equal by value as well as by reference.
		/// </summary>
		public virtual bool eq(SelectCaretMove obj)
		{
			return obj == null?false:variant == obj.variant?true:false;
		}

		/// <summary>
		/// Rejects null and any other type before handing the comparison to eq.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return obj is SelectCaretMove && eq((SelectCaretMove) obj)?true:false;
		}

		public override int GetHashCode()
		{
			// Because + binds tighter than ^, this computes (variant*(variant-79)+1601) XOR
			// TYPE_HASH. For tag 2 that is 2*(-77)+1601 = 1447, then XOR TYPE_HASH. Equal tags
			// give equal hashes, which agrees with Equals.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
	}
}
