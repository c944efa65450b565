/*
 * Models a three-way choice of space, newline and text as an immutable class whose int variant is
 * 0, 1 or 2. The create methods hand out shared static instances. The is methods, ToString and
 * match branch on the variant. eq and Equals compare variants rather than references, so
 * separately built values with the same variant still compare equal.
 */
using System;

namespace elmevio.sybelia.layout.types
{
	using ocean.common;
	
	public class TokenKind : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 2145182989;
		private static readonly TokenKind CONST_SPACE = new TokenKind(0);
		private static readonly TokenKind CONST_NEWLINE = new TokenKind(1);
		private static readonly TokenKind CONST_TEXT = new TokenKind(2);
		private readonly int variant;
		
		private TokenKind(int variant)
		{
			this.variant = variant;
		}
		
		public static TokenKind createSpace()
{
			TokenKind result = CONST_SPACE;
			
			return result;
		}
		
		public static TokenKind createNewline()
{
			TokenKind result = CONST_NEWLINE;
			
			return result;
		}
		
		public static TokenKind createText()
{
			TokenKind result = CONST_TEXT;
			
			return result;
		}
		
		/// <summary>
		/// Only checks that the variant is one of the three known values, throwing through Err.errM
		/// otherwise; its branches do nothing.
		/// </summary>
		public virtual void  match()
{
			if (isSpace())
			{
			}
			else if (isNewline())
			{
			}
			else if (isText())
			{
			}
			else
				throw Err.errM(this);
		}
		
		public virtual bool isSpace()
{
			bool result = (variant == 0);
			
			return result;
		}
		
		public virtual bool isNewline()
{
			bool result = (variant == 1);
			
			return result;
		}
		
		public virtual bool isText()
{
			bool result = (variant == 2);
			
			return result;
		}
		
		public  override System.String ToString()
{
			System.String result;
			
			if (isSpace())
				result = "space";
			else if (isNewline())
				result = "newline";
			else if (isText())
				result = "text";
			else
				throw schema.runtime.err.SchemaException.err();
			return result;
		}
		
		public virtual bool eq(TokenKind @obj)
{
			bool result;
			if (@obj == null)
				result = false;
			else
				result = (variant == @obj.variant);
			
			return result;
		}
		
		public  override bool Equals(System.Object @obj)
{
			bool result = ((@obj is TokenKind) && eq((TokenKind) @obj));
			
			return result;
		}
		
		public  override int GetHashCode()
{
			// Before the XOR with TYPE_HASH, variant 0 gives 1601, variant 1 gives 1*(-78)+1601 =
			// 1523, and variant 2 gives 2*(-77)+1601 = 1447, so the three kinds hash differently.
			int result = ((variant * (variant - 79)) + 1601) ^ TYPE_HASH;
			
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
