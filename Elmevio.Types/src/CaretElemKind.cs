/*
 * Represents a caret element kind as a tagged value with three variants: whiteSpace and
 * nonwhiteSpace each hold an int, and other holds a CaretOtherElemKind. Only the static create
 * methods build instances, and each one fixes the variant number and stores the payload. Callers
 * test with an is method before calling the matching as method, which throws SchemaException on a
 * mismatch. Equality compares variant and payload, and the hash is computed once and then cached
 * in the instance.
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
			
			public class CaretElemKind : ImmObject
			{
				private int hash = 0;
				/// <summary>
				/// Variant number: 0 is whiteSpace, 1 is nonwhiteSpace and 2 is other. It is set by
				/// the create methods and never changes.
				/// </summary>
				private readonly int variant;
				private readonly System.Object value;
				private CaretElemKind(int variant, System.Object value)
				{
					// Every variant carries a payload, so a null value is rejected here. The int
					// variants pass a boxed Int32, so they never hit this check.
					SchemaException.ensure(value != null);
					this.variant = variant;
					this.value = value;
				}
				public static CaretElemKind createWhiteSpace(int value)
				{
					CaretElemKind result = new CaretElemKind(0, (System.Int32) value);
					return result;
				}
				public static CaretElemKind createNonwhiteSpace(int value)
				{
					CaretElemKind result = new CaretElemKind(1, (System.Int32) value);
					return result;
				}
				public static CaretElemKind createOther(CaretOtherElemKind value)
				{
					CaretElemKind result = new CaretElemKind(2, value);
					return result;
				}
				public virtual bool isWhiteSpace()
				{
					bool result = variant == 0;
					return result;
				}
				public virtual int asWhiteSpace()
				{
					SchemaException.ensure(isWhiteSpace());
					int result = (System.Int32) value;
					return result;
				}
				public virtual bool isNonwhiteSpace()
				{
					bool result = variant == 1;
					return result;
				}
				public virtual int asNonwhiteSpace()
				{
					SchemaException.ensure(isNonwhiteSpace());
					int result = (System.Int32) value;
					return result;
				}
				public virtual bool isOther()
				{
					bool result = variant == 2;
					return result;
				}
				public virtual CaretOtherElemKind asOther()
				{
					SchemaException.ensure(isOther());
					CaretOtherElemKind result = (CaretOtherElemKind) value;
					return result;
				}
				public virtual void  match()
				{
					if (isWhiteSpace())
						return ;
					if (isNonwhiteSpace())
						return ;
					if (isOther())
						return ;
					// Reached only when the variant number is none of 0, 1 or 2.
					throw Err.errM(this);
				}
				public virtual void  matchUnpack()
				{
					if (isWhiteSpace())
					{
						
						asWhiteSpace();
					}
					else if (isNonwhiteSpace())
					{
						
						asNonwhiteSpace();
					}
					else if (isOther())
					{
						
						asOther();
					}
					else
						throw Err.errM(this);
				}
				public override System.String ToString()
				{
					// Produces, for example, whiteSpace(4), or other(parEnd) through
					// CaretOtherElemKind.ToString.
					System.String result;
					if (isWhiteSpace()) 
						result = "whiteSpace(" + asWhiteSpace() + ")";
					else if (isNonwhiteSpace())
						result = "nonwhiteSpace(" + asNonwhiteSpace() + ")";
					else if (isOther())
						result = "other(" + asOther() + ")";
					else
						throw SchemaException.err();
					return result;
				}
				public virtual bool eq(CaretElemKind obj)
				{
					
					// Two values are equal when they share a variant and their payloads are equal.
					// Boxed Int32s compare by numeric value, so two separately created
					// whiteSpace(4) values are equal, and CaretOtherElemKind payloads compare by
					// their own variant.
					bool result;
					if (obj == null)
						result = false;
					else if (this == obj)
						result = true;
					else if (variant == obj.variant && ((value == null)?obj.value == null:((System.Object) value).Equals(obj.value)))
						result = true;
					else
						result = false;
					return result;
				}
				
				public  override bool Equals(System.Object obj)
				{
					bool result;
					if ((!(obj is CaretElemKind)) || !eq((CaretElemKind) obj))
						result = false;
					else
						result = true;
					return result;
				}
				
				private static readonly int TYPE_HASH = (int) (935142470L);
				public override int GetHashCode()
				{
					int cached;
					// Zero marks the cache as empty, and a computed zero is replaced by TYPE_HASH
					// so the cache still fills. Example: whiteSpace(4) gives 0*(0-79)+1601 = 1601,
					// then 1601 ^ 4 = 1605, because Int32.GetHashCode returns the value itself.
					if (hash == 0)
					{
						int result = variant * (variant - 79) + 1601;
						if (value != null)
						{
							System.Object current = value;
							result ^= (!(current is System.String)?current.GetHashCode():com.ms.vjsharp.lang.StringImpl.hashCode((System.String) current));
						}
						else
							result ^= TYPE_HASH;
						hash = (result != 0)?result:TYPE_HASH;
					}
					cached = hash;
					return cached;
				}
			}
		}
	}
}
