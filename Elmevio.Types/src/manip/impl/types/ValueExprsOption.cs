/*
 * Immutable tagged union with two cases. Tag 0 holds a ValueExprsWithPos and tag 1 holds an
 * ExprErrorDescr, both stored in a single Object field. The factories set the tag, the private
 * constructor rejects a null payload, and each asX accessor checks the tag before casting.
 * Equality and hashing use the tag and the payload together, so an exprs value never equals an
 * error value.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace elmevio.manip.impl.types
{


	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ValueExprsOption : ImmObject
	{
		

		private const int TYPE_HASH = 1016128802;
		
		private int hash;
		
		/// <summary>
		/// Case tag: 0 for exprs and 1 for error; only the two create factories set it.
		/// </summary>
		private readonly int variant;
		
		/// <summary>
		/// Payload, never null because the constructor checks it; its runtime type follows the tag.
		/// </summary>
		private readonly System.Object value;
		
		/// <summary>
		/// All factories pass through here, so the non-null payload check applies to both cases.
		/// </summary>
		private ValueExprsOption(int variant, System.Object value)
		{
			this.hash = 0;

			SchemaException.ensure(((value != null)?1:0) != 0);

			this.variant = variant;
			this.value = value;
		}

		public static ValueExprsOption createExprs(ValueExprsWithPos value)
		{
			ValueExprsOption tmp = new ValueExprsOption(0, value);

			return tmp;
		}
		
		public static ValueExprsOption createError(elmevio.manip.intf.types.ExprErrorDescr value)
		{
			ValueExprsOption tmp = new ValueExprsOption(1, value);

			return tmp;
		}
		
		/// <summary>
		/// Wraps valExprs and ix in a ValueExprsWithPos first, so that type's null check on
		/// valExprs also applies here.
		/// </summary>
		public static ValueExprsOption mkExprs(elmevio.odl.intf.types.query.ValueExprs valExprs, int ix)
		{
			ValueExprsOption tmp = createExprs(ValueExprsWithPos.create(valExprs, ix));

			return tmp;
		}

		public virtual bool isExprs()
		{
			bool tmp = ((this.variant == 0)?1:0) != 0;

			return tmp;
		}
		
		/// <summary>
		/// Fails through SchemaException.ensure when the tag is not 0, so callers test isExprs
		/// before calling it.
		/// </summary>
		public virtual ValueExprsWithPos asExprs()
		{
			SchemaException.ensure(isExprs());


			return (ValueExprsWithPos) this.value;
		}
		
		public virtual bool isError()
		{
			bool tmp = (this.variant == 1)?true:false;

			return tmp;
		}
		
		public virtual elmevio.manip.intf.types.ExprErrorDescr asError()
		{
			SchemaException.ensure(isError());


			return (elmevio.manip.intf.types.ExprErrorDescr) this.value;
		}
		
		/// <summary>
		/// Checks that the tag is one of the two known cases and throws Err.errM with this object
		/// otherwise; it returns nothing.
		/// </summary>
		public virtual void  match()
		{
			if (isExprs())
			{
			}
			else
			{
				if (!isError())
				{
					throw ocean.common.Err.errM(this);
				}
			}
		}
		
		/// <summary>
		/// Tests the tags in order and calls the matching accessor, throwing Err.errM if neither
		/// case applies.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isExprs())
			{
				asExprs();
			}
			else if (isError())
			{
				asError();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}


		/// <summary>
		/// Produces exprs(...) or error(...) around the payload's string form.
		/// </summary>
		public override System.String ToString()
		{
			System.String res;

			if (isExprs())
			{
				res = "exprs(" + asExprs() + ")";
			}
			else
			{
				if (isError())
				{
					res = "error(" + asError() + ")";
				}
				else
				{
					throw SchemaException.err();
				}
			}

			return res;
		}
		
		/// <summary>
		/// Equal only when the tags match and the payloads are equal by Equals, after the usual
		/// null and same-reference shortcuts.
		/// </summary>
		public virtual bool eq(ValueExprsOption obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (this == obj)
			{
				return true;
			}
			

			bool res;
			
			if (this.variant == obj.variant && ((this.value == null) ? (obj.value == null) : (obj.value != null && this.value.Equals(obj.value))))
			{
				res = true;
			}
			else
			{
				res = false;
			}

			return res;
		}

		public override bool Equals(System.Object obj)
		{
			return ((obj is ValueExprsOption) && eq((ValueExprsOption) obj));
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{			
				// The seed depends on the tag. Tag 0 gives 0*(0-79)+1601 = 1601 and tag 1 gives
				// 1*(1-79)+1601 = 1523, so the same payload hashes differently in each case.
				// String payloads are hashed with StringImpl.hashCode instead of GetHashCode.
				this.hash = this.variant * (this.variant - 79) + 1601;
				
				if (value != null)
					this.hash ^= ((value is System.String)?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value): value.GetHashCode());
				else 
					this.hash ^= TYPE_HASH;			

				this.hash = (this.hash == 0)?TYPE_HASH:this.hash;
			}

			return this.hash;
		}
	}
}
