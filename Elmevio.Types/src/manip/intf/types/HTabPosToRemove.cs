/*
 * Selects either all, through the shared CONST_ALL instance, or specific elements given as a
 * non-null LengthArray, told apart by an integer variant of 0 or 1. The factories createAll and
 * createElems are the only way to build one. Callers check isAll or isElems before calling
 * asElems, which fails for the all case. Equality compares variant and value, and the hash is
 * cached after its first computation.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.reportschema;
using ocean.common;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.manip.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class HTabPosToRemove:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1503061222;
		
		private int hash;
		
		/// <summary>
		/// Shared all instance; every createAll call returns this same reference.
		/// </summary>
		private static readonly elmevio.manip.intf.types.HTabPosToRemove CONST_ALL = new HTabPosToRemove(0);
		
		private readonly int variant;
		
		private readonly object value;
		
		private HTabPosToRemove(int variant):base()
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}
		private HTabPosToRemove(int variant, object value):base()
		{
			hash = 0;
			// The elems variant needs a value, so null is rejected; only the all variant holds
			// null.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static elmevio.manip.intf.types.HTabPosToRemove createAll()
		{
			return CONST_ALL;
		}
		public static elmevio.manip.intf.types.HTabPosToRemove createElems(elmevio.reportschema.LengthArray value)
		{
			return new HTabPosToRemove(1, value);
		}
		public virtual bool isAll()
		{
			return variant == 0;
		}
		public virtual bool isElems()
		{
			return variant == 1;
		}
		public virtual elmevio.reportschema.LengthArray asElems()
		{
			SchemaException.ensure(isElems());
			return (elmevio.reportschema.LengthArray) value;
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
			{
				throw Err.errM(this);
			}
		}
		public virtual void  matchUnpack()
		{
			if (isAll())
			{
			}
			else if (isElems())
			{
				// Unpacks through asElems so that its variant check runs; the returned array is
				// discarded.
				asElems();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		public override System.String ToString()
		{
			if (isAll())
				return "all";
			else if (isElems())
				return "elems(" + ((elmevio.reportschema.LengthArray) value) + ")";
			else
				throw SchemaException.err();
		}
		/// <summary>
		/// Equal when the variants match and the values are both null or Equals each other. Because
		/// all is a single instance, that case is caught by the reference check.
		/// </summary>
		public virtual bool eq(elmevio.manip.intf.types.HTabPosToRemove obj)
		{
			if (obj == null)
				return false;
			else if (this == obj)
				return true;
			else 
				return variant == obj.variant && (value == null?obj.value == null:value.Equals(obj.value));
		}
		public  override bool Equals(object obj)
		{
			return obj is elmevio.manip.intf.types.HTabPosToRemove && eq((elmevio.manip.intf.types.HTabPosToRemove) obj);
		}
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int hash = variant * (variant - 79) + 1601;
				if (value != null)
					hash ^= (value is System.String)?StringImpl.hashCode((System.String) value):value.GetHashCode();
				else
					hash ^= TYPE_HASH;
				// Stores TYPE_HASH if the XOR result is 0, which keeps 0 free as the not-computed
				// marker.
				this.hash = hash != 0?hash:TYPE_HASH;
			}
			return hash;
		}
		[JavaFlags(0x408004)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
