/*
 * Holds an immutable two-way choice: variant 0 carries an AttrValueExpr, and variant 1 carries an
 * ExprWithName. The only public ways to build one are createAttrValueExpr and createUserExpr,
 * which fix the tag. The private constructor rejects a null payload. The is methods test the tag,
 * and the as methods cast the payload after checking that the tag matches. eq, ToString and
 * GetHashCode branch on or combine the tag and the payload.
 */
using java.lang;
using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AttrExpr : ImmObject
	{
		// Fields
		private readonly int variant;
		/// <summary>
		/// Stored as object and cast back by asAttrValueExpr or asUserExpr according to variant.
		/// </summary>
		private readonly object value;
		
		// Constructor
		private AttrExpr(int variant, object value)
		{
			this.hash = 0;
			// The null check sits in the constructor, so both variant factories share it.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		// Constructors for variants
		public static AttrExpr createAttrValueExpr(elmevio.odl.intf.types.query.AttrValueExpr value)
		{
			AttrExpr obj = new AttrExpr(0, value);
			return obj;
		}
		
		public static AttrExpr createUserExpr(elmevio.ufn.intf.types.ExprWithName value)
		{
			AttrExpr obj = new AttrExpr(1, value);
			return obj;
		}
		
		
		// Variants tests and cast
		public virtual bool isAttrValueExpr()
		{
			bool result = this.variant == 0;
			return result;
		}
		
		public virtual elmevio.odl.intf.types.query.AttrValueExpr asAttrValueExpr()
		{
			// Asking for the wrong variant fails here instead of with an invalid cast.
			SchemaException.ensure(this.isAttrValueExpr());
			elmevio.odl.intf.types.query.AttrValueExpr result = (elmevio.odl.intf.types.query.AttrValueExpr)this.value;
			return result;
		}
		
		public virtual bool isUserExpr()
		{
			bool result = this.variant == 1;
			return result;
		}
		
		public virtual elmevio.ufn.intf.types.ExprWithName asUserExpr()
		{
			SchemaException.ensure(this.isUserExpr());
			elmevio.ufn.intf.types.ExprWithName result = (elmevio.ufn.intf.types.ExprWithName)this.value;
			return result;
		}
		
		
		// Pattern match
		public virtual void match()
		{
			// Throws Err.errM when the tag is neither variant, and does nothing otherwise.
			if (!this.isAttrValueExpr())
			{
				if (!this.isUserExpr())
				throw Err.errM(this);
			}
		}
		
		// Unpack and pattern match
		public virtual void matchUnpack()
		{
			if (this.isAttrValueExpr())
			{
				// The cast's result is discarded. The call serves only to run the tag check inside
				// asAttrValueExpr.
				this.asAttrValueExpr();
			}
			else
			{
				if (this.isUserExpr())
				{
					this.asUserExpr();
				}
				else
				{
					throw Err.errM(this);
				}
			}
		}
		
		
		// ToString
		public override string ToString()
		{
			System.String result;
			if (this.isAttrValueExpr())
			{
				// Renders as "attrValueExpr(" plus the payload's text and ")". The user variant
				// uses the prefix "userExpr" in the same way.
				result = "attrValueExpr(" + this.asAttrValueExpr() + ")";
			}
			else
			{
				if (this.isUserExpr())
				{
					result = "userExpr(" + this.asUserExpr() + ")";
				}
				else
				{
					throw SchemaException.err();
				}
			}
			
			return result;
		}
		
		
		// Comparison
		
		public virtual bool eq(AttrExpr obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this == obj)
				{
					result = true;
				}
				else
				{
					// Both the tag and the payload must match. The payloads are compared with
					// their Equals method, not eq.
					result = this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
				}
			}
			
			return result;
		}
		
		public override bool Equals(object obj)
		{
			bool result = obj is AttrExpr && this.eq((AttrExpr)obj);
			return result;
		}
		
		
		// Hashcode
		private const int TYPE_HASH = 618204070;
		private int hash = 0;
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The seed depends only on the tag: variant 0 gives 0*(0-79)+1601 = 1601, and
				// variant 1 gives 1*(1-79)+1601 = 1523. Different variants therefore start from
				// different values.
				int h = this.variant * (this.variant - 79) + 1601;
				h = h ^ (this.value != null ? (this.value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)this.value) : this.value.GetHashCode()) : TYPE_HASH);
				// A result of 0 is replaced by TYPE_HASH so the cached value never looks
				// uncomputed.
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			
			int result = this.hash;
			return result;
		}
		
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Shallow copy sharing the same payload object and cached hash.
			object result = base.MemberwiseClone();
			return result;
		}
		
	} // end of class: AttrExpr
} // end of package: elmevio.logic.intf.types
