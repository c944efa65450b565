/*
 * A four-valued enumeration (parEnd, emptyContent, beforeOrAfterElem, element) kept as one shared
 * instance per value, which the create methods hand out. Callers may therefore compare by
 * reference as well as with eq or Equals. It is the payload of CaretElemKind's other variant.
 */
using System;
namespace elmevio
{
	namespace sybelia
	{
		namespace impltypes
		{
			
			using schema.runtime.err;
			using schema.runtime.datatypes;
			using ocean.common;
			
			public class CaretOtherElemKind : ImmObject
			{
				/// <summary>
				/// One instance per variant number from 0 to 3. The constructor is private, so code
				/// outside the class cannot create others.
				/// </summary>
				private static readonly CaretOtherElemKind CONST_PAREND = new CaretOtherElemKind(0);
				private static readonly CaretOtherElemKind CONST_EMPTYCONTENT = new CaretOtherElemKind(1);
				private static readonly CaretOtherElemKind CONST_BEFOREORAFTERELEM = new CaretOtherElemKind(2);
				private static readonly CaretOtherElemKind CONST_ELEMENT = new CaretOtherElemKind(3);
				private readonly int variant;
				private CaretOtherElemKind(int variant)
				{
					this.variant = variant;
				}
				public static CaretOtherElemKind createParEnd()
				{
					return CONST_PAREND;
				}
				public static CaretOtherElemKind createEmptyContent()
				{
					return CONST_EMPTYCONTENT;
				}
				public static CaretOtherElemKind createBeforeOrAfterElem()
				{
					return CONST_BEFOREORAFTERELEM;
				}
				public static CaretOtherElemKind createElement()
				{
					return CONST_ELEMENT;
				}
				public virtual void  match()
				{
					if (isParEnd())
						return ;
					if (isEmptyContent())
						return ;
					if (isBeforeOrAfterElem())
						return ;
					if (isElement())
						return ;
					// Thrown only for a variant number outside 0 to 3.
					throw Err.errM(this);
				}
				public virtual bool isParEnd()
				{
					 return variant == 0;
				}
				public virtual bool isEmptyContent()
				{
					 return variant == 1;
				}
				public virtual bool isBeforeOrAfterElem()
				{
					 return variant == 2;
				}
				public virtual bool isElement()
				{
					 return variant == 3;
				}
				public override System.String ToString()
				{
					System.String result;
					if (isParEnd())
						result = "parEnd";
					else if (isEmptyContent())
						result = "emptyContent";
					else if (isBeforeOrAfterElem())
						result = "beforeOrAfterElem";
					else if (isElement())
						result = "element";
					else
						throw SchemaException.err();
					return result;
				}
				public virtual bool eq(CaretOtherElemKind obj)
				{
					
					// There is no payload, so only variant numbers are compared. A null argument
					// gives false.
					bool result;
					if (obj == null)
						result = false;
					else
						result = variant == obj.variant;
					return result;
				}
				
				public  override bool Equals(System.Object obj)
				{
					bool result;
					if ((!(obj is CaretOtherElemKind)) || !eq((CaretOtherElemKind) obj))
						result = false;
					else
						result = true;
					return result;
				}
				
				private static readonly int TYPE_HASH = (int) (1076445264L);
				public override int GetHashCode()
				{
					// Plus binds tighter than ^ in C#, so this is (variant*(variant-79)+1601) ^
					// TYPE_HASH. For element (3) that is 3*(-76)+1601 = 1373, then XOR with
					// TYPE_HASH. The result is computed on each call, not cached.
					int result = variant * (variant - 79) + 1601 ^ TYPE_HASH;
					return result;
				}
			}
		}
	}
}
