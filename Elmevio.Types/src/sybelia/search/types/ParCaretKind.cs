/*
 * Represents a tagged choice among four cases: parEnd (variant 0), textElem carrying a TextElem
 * (1), other carrying an int (2), and notParCaret (3). The two cases without a payload are shared
 * static instances. The payload cases are built fresh and keep their payload in value, with the
 * int boxed as java.lang.Integer. Callers test the case with an is method before reading the
 * payload with the matching as method, which enforces that order through SchemaException.ensure.
 * eq compares the variant and the payload, and GetHashCode mixes both into a cached value.
 */
using System;

namespace elmevio.sybelia.search.types
{
	using ocean.common;
	using schema.runtime.err;
	
	using Integer = java.lang.Integer;
	
	public class ParCaretKind : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 109119030;
		/// <summary>
		/// Cache for GetHashCode; 0 stands for not computed.
		/// </summary>
		private int hash;
		private static readonly ParCaretKind CONST_PAREND = new ParCaretKind(0);
		private static readonly ParCaretKind CONST_NOTPARCARET = new ParCaretKind(3);
		private readonly int variant;
		/// <summary>
		/// Null for parEnd and notParCaret, a TextElem for variant 1 and an Integer for variant 2.
		/// </summary>
		private readonly System.Object value;
		
		private ParCaretKind(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}
		
		private ParCaretKind(int variant, System.Object value)
		{
			hash = 0;
			// Payload cases may not carry null, which the as methods rely on when they cast and
			// unbox.
			SchemaException.ensure(value != null);
			
			this.variant = variant;
			this.value = value;
		}
		
		public static ParCaretKind createParEnd()
{
			ParCaretKind result = CONST_PAREND;
			
			return result;
		}
		
		public static ParCaretKind createTextElem(TextElem value)
{
			ParCaretKind result = new ParCaretKind(1, value);
			
			return result;
		}
		
		public static ParCaretKind createOther(int value)
{
			ParCaretKind result = new ParCaretKind(2, new Integer(value));
			
			return result;
		}
		
		public static ParCaretKind createNotParCaret()
{
			ParCaretKind result = CONST_NOTPARCARET;
			
			return result;
		}
		
		/// <summary>
		/// Builds the TextElem from parPos and charPos in one step, so mkTextElem(2, 5) equals
		/// createTextElem(TextElem.create(2, 5)).
		/// </summary>
		public static ParCaretKind mkTextElem(int parPos, int charPos)
{
			ParCaretKind result = createTextElem(TextElem.create(parPos, charPos));
			
			return result;
		}
		
		public virtual bool isParEnd()
{
			bool result = (variant == 0);
			
			return result;
		}
		
		public virtual bool isTextElem()
{
			bool result = (variant == 1);
			
			return result;
		}
		
		/// <requires>isTextElem()</requires>
		public virtual TextElem asTextElem()
{
			SchemaException.ensure(isTextElem());
			
			TextElem result = (TextElem) value;
			
			return result;
		}
		
		public virtual bool isOther()
{
			bool result = (variant == 2);
			
			return result;
		}
		
		/// <requires>isOther()</requires>
		public virtual int asOther()
{
			SchemaException.ensure(isOther());
			
			// Unboxes the Integer stored by createOther, so createOther(7).asOther() gives 7.
			int result = ((Integer) value).intValue();
			
			return result;
		}
		
		public virtual bool isNotParCaret()
{
			bool result = (variant == 3);
			
			return result;
		}
		
		public virtual void  match()
{
			if (isParEnd())
			{
			}
			else if (isTextElem())
			{
			}
			else if (isOther())
			{
			}
			else if (isNotParCaret())
			{
			}
			else
				throw Err.errM(this);
		}
		
		/// <summary>
		/// Does the same case check as match, and also reads the payload of the textElem and other
		/// cases through the as methods, whose checks then pass.
		/// </summary>
		public virtual void  matchUnpack()
{
			if (isParEnd())
			{
			}
			else if (isTextElem())
			{
				TextElem x0 = asTextElem();
			}
			else if (isOther())
			{
				int x1 = asOther();
			}
			else if (isNotParCaret())
			{
			}
			else
				throw Err.errM(this);
		}
		
		public  override System.String ToString()
{
			System.String result;
			
			if (isParEnd())
				result = "parEnd";
			else if (isTextElem())
				result = "textElem(" + asTextElem() + ")";
			else if (isOther())
				result = "other(" + asOther() + ")";
			else if (isNotParCaret())
				result = "notParCaret";
			else
				throw schema.runtime.err.SchemaException.err();
			return result;
		}
		
		public virtual bool eq(ParCaretKind @obj)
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
			bool result = ((@obj is ParCaretKind) && eq((ParCaretKind) @obj));
			
			return result;
		}
		
		public  override int GetHashCode()
{
			
			if (hash == 0)
			{
				// The base per variant is 1601, 1523, 1447 and 1373 for variants 0 to 3, for
				// example 3*(3-79)+1601 = 1373.
				int code = (variant * (variant - 79)) + 1601;
				if (value != null)
				{
					code ^= value.GetHashCode();
				}
				else
					code ^= TYPE_HASH;
				// A combined 0 is replaced by TYPE_HASH, so the cached value is never the 0
				// sentinel.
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
