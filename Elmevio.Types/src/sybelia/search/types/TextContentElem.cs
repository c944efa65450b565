/*
 * Represents a tagged choice among three cases: textWithCaretPos carrying a TextWithCaretPos
 * (variant 0), break (1) and whiteSpace (2). break and whiteSpace are shared static instances. The
 * text case is built fresh, with its payload kept in value and checked to be non-null. Readers
 * test isTextWithCaretPos before calling asTextWithCaretPos, which enforces that order through
 * SchemaException.ensure. Equality compares the variant and the payload, and GetHashCode caches a
 * code mixed from both.
 */
using System;

namespace elmevio.sybelia.search.types
{
	using elmevio.sybelia.intf.types;
	
	using ocean.common;
	using schema.runtime.err;
	
	public class TextContentElem : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 781868059;
		private int hash;
		/// <summary>
		/// No constant exists for variant 0, because that case needs its own payload.
		/// </summary>
		private static readonly TextContentElem CONST_BREAK = new TextContentElem(1);
		private static readonly TextContentElem CONST_WHITESPACE = new TextContentElem(2);
		private readonly int variant;
		private readonly System.Object value;
		
		private TextContentElem(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}
		
		private TextContentElem(int variant, System.Object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			
			this.variant = variant;
			this.value = value;
		}
		
		public static TextContentElem createTextWithCaretPos(TextWithCaretPos value)
{
			TextContentElem result = new TextContentElem(0, value);
			
			return result;
		}
		
		public static TextContentElem createBreak()
{
			TextContentElem result = CONST_BREAK;
			
			return result;
		}
		
		public static TextContentElem createWhiteSpace()
{
			TextContentElem result = CONST_WHITESPACE;
			
			return result;
		}
		
		/// <summary>
		/// Builds the TextWithCaretPos from its three parts in one step; CaretPos here is the type
		/// from the intf.types namespace.
		/// </summary>
		public static TextContentElem mkTextWithCaretPos(elmevio.sybelia.intf.types.CaretPos caretPos, System.String text, bool isExpr)
{
			TextContentElem result = createTextWithCaretPos(TextWithCaretPos.create(caretPos, text, isExpr));
			
			return result;
		}
		
		public virtual bool isTextWithCaretPos()
{
			bool result = (variant == 0);
			
			return result;
		}
		
		/// <requires>isTextWithCaretPos()</requires>
		public virtual TextWithCaretPos asTextWithCaretPos()
{
			// Throws through SchemaException when called on break or whiteSpace, before the cast
			// can run.
			SchemaException.ensure(isTextWithCaretPos());
			
			TextWithCaretPos result = (TextWithCaretPos) value;
			
			return result;
		}
		
		public virtual bool isBreak()
{
			bool result = (variant == 1);
			
			return result;
		}
		
		public virtual bool isWhiteSpace()
{
			bool result = (variant == 2);
			
			return result;
		}
		
		public virtual void  match()
{
			if (isTextWithCaretPos())
			{
			}
			else if (isBreak())
			{
			}
			else if (isWhiteSpace())
			{
			}
			else
				throw Err.errM(this);
		}
		
		/// <summary>
		/// Does the same case check as match, and also reads the payload of the text case through
		/// asTextWithCaretPos.
		/// </summary>
		public virtual void  matchUnpack()
{
			if (isTextWithCaretPos())
			{
				TextWithCaretPos x0 = asTextWithCaretPos();
			}
			else if (isBreak())
			{
			}
			else if (isWhiteSpace())
			{
			}
			else
				throw Err.errM(this);
		}
		
		public  override System.String ToString()
{
			System.String result;
			
			if (isTextWithCaretPos())
				result = "textWithCaretPos(" + asTextWithCaretPos() + ")";
			else if (isBreak())
				result = "break";
			else if (isWhiteSpace())
				result = "whiteSpace";
			else
				throw schema.runtime.err.SchemaException.err();
			return result;
		}
		
		public virtual bool eq(TextContentElem @obj)
{
			bool result;
			if (@obj == null)
				result = false;
			else if (this == @obj)
				result=true;
			else
				result = (variant == @obj.variant && (value == null?@obj.value == null:@obj.value != null && value.Equals(@obj.value)));
			
			return result;
		}
		
		public  override bool Equals(System.Object @obj)
{
			bool result = ((@obj is TextContentElem) && eq((TextContentElem) @obj));
			
			return result;
		}
		
		public  override int GetHashCode()
{
			
			if (hash == 0)
			{
				// The bases are 1601, 1523 and 1447 for variants 0, 1 and 2; the text case then
				// XORs in its payload's hash, and the other two XOR in TYPE_HASH.
				int code = (variant * (variant - 79)) + 1601;
				if (value != null)
				{
					code ^= value.GetHashCode();
				}
				else
					code ^= TYPE_HASH;
				// Avoids storing 0, which would make every later call recompute the hash.
				hash = (code != 0)?code:TYPE_HASH;
			}
			
			int result = hash;
			return result;
		}
		
		public new virtual System.Object MemberwiseClone()
{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			System.Object result = base.MemberwiseClone();
			
			return result;
		}
	}
}
