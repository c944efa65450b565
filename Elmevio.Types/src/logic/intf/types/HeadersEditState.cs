/*
 * Two-case state value: case 0 (not edited) has no payload and is served as one shared instance,
 * and case 1 (return to caret) carries a non-null CaretPos. Callers test the case with isNotEdited
 * or isReturnToCaret before calling asReturnToCaret, which fails on the wrong case. Equality,
 * hashing and ToString follow the same variant-plus-payload scheme. Two return-to-caret states are
 * therefore equal when their CaretPos values are Equals.
 */
using System;
using com.ms.vjsharp.lang;
using elmevio.sybelia.intf.types;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.logic.intf.types
{
	/*namespace begin*/
	
	public class HeadersEditState:ImmObject
	{
		private const System.Int32 TYPE_HASH = - 1068849183;


		private int hash;
		
		/// <summary>
		/// Shared instance returned by every createNotEdited call.
		/// </summary>
		private static readonly HeadersEditState CONST_NOTEDITED = new HeadersEditState(0);
		
		private readonly int variant;
		
		private readonly System.Object value;
		
		private HeadersEditState(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		private HeadersEditState(int variant, System.Object value)
		{
			this.hash = 0;
			// Rejects a null payload, so case 1 always has a CaretPos to unpack.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static HeadersEditState createNotEdited()
		{
			HeadersEditState result = CONST_NOTEDITED;
			return result;
		}
		
		public static HeadersEditState createReturnToCaret(CaretPos value)
		{
			HeadersEditState result = new HeadersEditState(1, value);
			return result;
		}
		
		public virtual bool isNotEdited()
		{
			bool result = variant == 0;
			return result;
		}
		
		public virtual bool isReturnToCaret()
		{
			bool result = variant == 1;
			return result;
		}
		
		public virtual CaretPos asReturnToCaret()
		{
			// Fails through SchemaException.ensure on the not-edited case instead of returning
			// null.
			SchemaException.ensure(isReturnToCaret());
			CaretPos result = ((CaretPos) value);
			
			return result;
		}
		
		public virtual void  match()
		{
			if (isNotEdited())
			{
			}
			else if (isReturnToCaret())
			{
			}
			else
				throw ocean.common.Err.errM(this);
		}
		
		public virtual void  matchUnpack()
		{
			if (isNotEdited())
			{
			}
			else if (isReturnToCaret())
				asReturnToCaret();
			else
				throw ocean.common.Err.errM(this);
		}
		
		public  override System.String ToString()
		{
			System.String result;
			if (isNotEdited())
			{
				result = "notEdited";
			}
			else if (isReturnToCaret())
			{
				// Case 1 prints as returnToCaret(...) around the CaretPos text, and case 0 prints
				// notEdited.
				result = "returnToCaret(" + asReturnToCaret() + ")";
			}
			else
				throw SchemaException.err();
			
			return result;
		}
		
		public virtual bool eq(HeadersEditState obj)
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
		
		public  override bool Equals(System.Object obj)
		{
			bool result = obj is HeadersEditState && this.eq((HeadersEditState) obj);
			return result;
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Variant seed: case 0 gives 1601 and case 1 gives 1 * (1 - 79) + 1601 = 1523,
				// which is then XORed with the CaretPos hash.
				int h = this.variant * (this.variant - 79) + 1601;
				
				if (this.value != null)
				{
					System.Object o = this.value;
					h ^= (o is System.String?StringImpl.hashCode((System.String) o):o.GetHashCode());
				}
				else
					h ^= - 1068849183;
				// Falls back to that constant when h is 0, keeping 0 free to mean uncomputed.
				this.hash = (h != 0?h:- 1068849183);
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
