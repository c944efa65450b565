/*
 * Two-case value that holds either an all case or a specific LengthArray, stored as an integer
 * variant plus an optional payload. Case 0 (all) has no payload and is served as one shared
 * instance, while case 1 (elems) requires a non-null LengthArray. The is methods test the variant,
 * and asElems checks it before casting. Equality, hashing and text all branch on the variant and
 * payload.
 */
using System;
using com.ms.vjsharp.lang;
using elmevio.reportschema;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.logic.intf.types
{
	/*namespace begin*/
	
	public class HTabPosToRemove:ImmObject
	{
		private const System.Int32 TYPE_HASH = 1503061222;


		private int hash;
		
		/// <summary>
		/// Shared instance returned by every createAll call, so all-case values are the same
		/// reference and eq returns at its identity check.
		/// </summary>
		private static readonly HTabPosToRemove CONST_ALL = new HTabPosToRemove(0);
		
		private readonly int variant;
		
		private readonly System.Object value;
		
		private HTabPosToRemove(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		private HTabPosToRemove(int variant, System.Object value)
		{
			this.hash = 0;
			// The payload constructor rejects null, so a case-1 value always carries a
			// LengthArray.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static HTabPosToRemove createAll()
		{
			HTabPosToRemove result = CONST_ALL;
			return result;
		}
		
		public static HTabPosToRemove createElems(LengthArray value)
		{
			HTabPosToRemove result = new HTabPosToRemove(1, value);
			return result;
		}
		
		public virtual bool isAll()
		{
			bool result = variant == 0;
			return result;
		}
		
		public virtual bool isElems()
		{
			bool result = variant == 1;
			return result;
		}
		
		public virtual LengthArray asElems()
		{
			// Fails through SchemaException.ensure when called on the all case, rather than
			// returning null.
			SchemaException.ensure(isElems());
			LengthArray result = ((LengthArray) value);
			
			return result;
		}
		
		public virtual void  match()
		{
			if (isAll())
			{
			}
			else if (isElems())
			{
			}
			else
				throw ocean.common.Err.errM(this);
		}
		
		public virtual void  matchUnpack()
		{
			if (isAll())
			{
			}
			else if (isElems())
				asElems();
			else
				throw ocean.common.Err.errM(this);
		}
		
		public  override System.String ToString()
		{
			System.String result;
			if (isAll())
			{
				result = "all";
			}
			else if (isElems())
			{
				result = "elems(" + asElems() + ")";
			}
			else
				throw SchemaException.err();
			
			return result;
		}
		
		public  override bool Equals(System.Object obj)
		{
			bool result = obj is HTabPosToRemove && this.eq((HTabPosToRemove) obj);
			return result;
		}
		
		public virtual bool eq(HTabPosToRemove obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if (this == obj)
			{
				result = true;
			}
			else
				result = this.variant == obj.variant && (this.value == null?obj.value == null:this.value.Equals(obj.value));
			
			return result;
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Seeds the hash from the variant: case 0 gives 0 * (0 - 79) + 1601 = 1601, and
				// case 1 gives 1 * (1 - 79) + 1601 = 1523.
				int h = this.variant * (this.variant - 79) + 1601;
				
				if (this.value != null)
				{
					System.Object o = this.value;
					// A string payload is hashed through StringImpl.hashCode; any other payload,
					// such as a LengthArray, uses its own GetHashCode.
					h ^= (o is System.String?StringImpl.hashCode((System.String) o):o.GetHashCode());
				}
				else
					h ^= HTabPosToRemove.TYPE_HASH;
				// A 0 result is swapped for TYPE_HASH so the cache test above still sees a stored
				// value.
				this.hash = (h != 0?h:HTabPosToRemove.TYPE_HASH);
			}
			
			return this.hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object result = base.MemberwiseClone();
			return result;
		}
	}
	/*namespace end*/
}
