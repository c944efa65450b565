/*
 * Holds an optional filter: either the shared none value or a filter wrapping a non-null
 * ValueExpr, told apart by an integer variant of 0 or 1. Instances come only from createNone and
 * createFilter, since both constructors are private. Callers test isNone or isFilter before
 * calling asFilter, which fails for the none case. Equality compares variant and value, and the
 * hash is cached after its first computation.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.odl.intf.types.query;
using ocean.common;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.manip.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FilterExprOption:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 584587394;
		
		/// <summary>
		/// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Single shared none instance, so every createNone result is the same reference and eq
		/// matches it on the reference check.
		/// </summary>
		private static readonly elmevio.manip.intf.types.FilterExprOption CONST_NONE = new FilterExprOption(0);
		
		private readonly int variant;
		
		private readonly object value;
		
		private FilterExprOption(int variant):base()
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}
		private FilterExprOption(int variant, object value):base()
		{
			hash = 0;
			// A filter must carry a value, so null is rejected here; only the none variant holds
			// null.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static elmevio.manip.intf.types.FilterExprOption createNone()
		{
			return CONST_NONE;
		}
		public static elmevio.manip.intf.types.FilterExprOption createFilter(elmevio.odl.intf.types.query.ValueExpr value)
		{
			return new FilterExprOption(1, value);
		}
		public virtual bool isNone()
		{
			return variant == 0;
		}
		public virtual bool isFilter()
		{
			return variant == 1;
		}
		public virtual elmevio.odl.intf.types.query.ValueExpr asFilter()
		{
			SchemaException.ensure(isFilter());
			return (elmevio.odl.intf.types.query.ValueExpr) value;
		}
		public virtual void  match()
		{
			if (isNone())
			{
			}
			else if (isFilter())
			{
			}
			else
			{
				// Only the factories build instances, so variant is 0 or 1, and this throw covers
				// any other value.
				throw Err.errM(this);
			}
		}
		public virtual void  matchUnpack()
		{
			if (isNone())
			{
			}
			else if (isFilter())
			{
				asFilter();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		public override System.String ToString()
		{
			if (isNone())
				return "none";
			else if (isFilter())
				return "filter(" + ((elmevio.odl.intf.types.query.ValueExpr) value) + ")";
			else
				throw SchemaException.err();
		}
		public virtual bool eq(elmevio.manip.intf.types.FilterExprOption obj)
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
			return obj is elmevio.manip.intf.types.FilterExprOption && eq((elmevio.manip.intf.types.FilterExprOption) obj);
		}
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed comes from the variant: 0 gives 1601, and 1 gives 1*(1-79)+1601 = 1523.
				// The value's hash, or TYPE_HASH for none, is then mixed in with XOR.
				int hash = variant * (variant - 79) + 1601;
				if (value != null)
					hash ^= (value is System.String)?StringImpl.hashCode((System.String) value):value.GetHashCode();
				else
					hash ^= TYPE_HASH;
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
