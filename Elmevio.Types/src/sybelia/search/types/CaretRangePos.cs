/*
 * Represents one of three values, before, inside and after, held as variant 0, 1 or 2 in an
 * immutable class. The create methods return shared static instances. The is methods, ToString and
 * match all branch on the variant. eq and Equals compare variants rather than references.
 */
using System;

namespace elmevio.sybelia.search.types
{
	using ocean.common;
	
	public class CaretRangePos : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1197106266;
		private static readonly CaretRangePos CONST_BEFORE = new CaretRangePos(0);
		private static readonly CaretRangePos CONST_INSIDE = new CaretRangePos(1);
		private static readonly CaretRangePos CONST_AFTER = new CaretRangePos(2);
		private readonly int variant;
		
		private CaretRangePos(int variant)
		{
			this.variant = variant;
		}
		
		public static CaretRangePos createBefore()
{
			CaretRangePos result = CONST_BEFORE;
			
			return result;
		}
		
		public static CaretRangePos createInside()
{
			CaretRangePos result = CONST_INSIDE;
			
			return result;
		}
		
		public static CaretRangePos createAfter()
{
			CaretRangePos result = CONST_AFTER;
			
			return result;
		}
		
		/// <summary>
		/// Validates the variant only; any value outside 0 to 2 throws through Err.errM.
		/// </summary>
		public virtual void  match()
{
			if (isBefore())
			{
			}
			else if (isInside())
			{
			}
			else if (isAfter())
			{
			}
			else
				throw Err.errM(this);
		}
		
		public virtual bool isBefore()
{
			bool result = (variant == 0);
			
			return result;
		}
		
		public virtual bool isInside()
{
			bool result = (variant == 1);
			
			return result;
		}
		
		public virtual bool isAfter()
{
			bool result = (variant == 2);
			
			return result;
		}
		
		public  override System.String ToString()
{
			System.String result;
			
			if (isBefore())
				result = "before";
			else if (isInside())
				result = "inside";
			else if (isAfter())
				result = "after";
			else
				throw schema.runtime.err.SchemaException.err();
			return result;
		}
		
		public virtual bool eq(CaretRangePos @obj)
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
			bool result = ((@obj is CaretRangePos) && eq((CaretRangePos) @obj));
			
			return result;
		}
		
		public  override int GetHashCode()
{
			// Before the XOR with TYPE_HASH, the base is v*(v-79)+1601: 1601 for before, 1523 for
			// inside and 1447 for after.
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
