/*
 * Carries an immutable pairing of a margin side and a length, with value equality, a text form and
 * a cached hash. create checks that both parts are non-null before building. setSide and setValue
 * each return a new instance with one part swapped and the other kept. eq compares side, then
 * value, through their own eq methods. GetHashCode mixes both parts into TYPE_HASH once and reuses
 * the result.
 */
namespace elmevio.logic.intf.appliers
{
	using System;
	
	public class SetDocMarginCmd : schema.runtime.datatypes.ImmObject
	{
		//---------------------------------------
		//	constants
		//---------------------------------------
		
		private const int TYPE_HASH = -1645298762;
		
		//---------------------------------------
		//	properties
		//---------------------------------------
		
		private int hash;
		
		/// <summary>
		/// Non-null, because create and setSide check it; GetHashCode calls GetHashCode on it
		/// without a null test.
		/// </summary>
		private readonly elmevio.logic.intf.types.MarginSide side;
		
		/// <summary>
		/// Non-null for the same reason as side; it is the length paired with the side.
		/// </summary>
		private readonly elmevio.reportschema.@base.Length value;
		
		//---------------------------------------
		//	construct
		//---------------------------------------
		
		private SetDocMarginCmd(elmevio.logic.intf.types.MarginSide side, elmevio.reportschema.@base.Length value)
		{
			this.hash = 0;
			this.side = side;
			this.value = value;
		}
		
		/// <summary>
		/// Fails through SchemaException.ensure if either argument is null, checking side first.
		/// </summary>
		public static SetDocMarginCmd create(elmevio.logic.intf.types.MarginSide side, elmevio.reportschema.@base.Length value)
		{
			schema.runtime.err.SchemaException.ensure(side != null);
			schema.runtime.err.SchemaException.ensure(value != null);
			
			SetDocMarginCmd obj = new SetDocMarginCmd(side, value);
			return obj;
		}
		
		/// <summary>
		/// Get field side.
		/// </summary>
		public virtual elmevio.logic.intf.types.MarginSide getSide()
		{
			elmevio.logic.intf.types.MarginSide retValue = this.side;
			return retValue;
		}
		
		/// <summary>
		/// Get field value.
		/// </summary>
		public virtual elmevio.reportschema.@base.Length getValue()
		{
			elmevio.reportschema.@base.Length retValue = this.value;
			return retValue;
		}
		
		/// <summary>
		/// Set field side.
		/// </summary>
		public virtual SetDocMarginCmd setSide(elmevio.logic.intf.types.MarginSide side)
		{
			schema.runtime.err.SchemaException.ensure(side != null);
			
			// Builds a new command rather than changing this one. The new object's hash is
			// recomputed on demand, since its constructor resets the cache to zero.
			SetDocMarginCmd obj = new SetDocMarginCmd(side, this.value);
			return obj;
		}
		
		/// <summary>
		/// Set field value.
		/// </summary>
		public virtual SetDocMarginCmd setValue(elmevio.reportschema.@base.Length value)
		{
			schema.runtime.err.SchemaException.ensure(value != null);
			
			SetDocMarginCmd obj = new SetDocMarginCmd(this.side, value);
			return obj;
		}
		
		//---------------------------------------
		//	utility methods
		//---------------------------------------

		public override bool Equals(System.Object obj)
		{
			// Anything that is not a SetDocMarginCmd, including null, is unequal; otherwise
			// equality falls to eq.
			bool retValue = (obj is SetDocMarginCmd) && this.eq((SetDocMarginCmd)obj);
			return retValue;
		}
		
		public virtual bool eq(SetDocMarginCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else
			{
				// Reference identity has already returned true above. Here side is compared first,
				// and value is compared only if the sides match.
				bool retValue = 
					eqSide(this, obj) &&
					eqValue(this, obj);
				return retValue;
			}
		}
		
		private static bool eqSide(SetDocMarginCmd o1, SetDocMarginCmd o2)
		{
			elmevio.logic.intf.types.MarginSide f1 = o1.getSide();
			elmevio.logic.intf.types.MarginSide f2 = o2.getSide();
			
			// Treats two nulls as equal and a single null as unequal before asking the side's eq.
			// With create's checks in place, both sides are set.
			bool retValue = f1 == null ? f2 == null : f2 != null && f1.eq(f2);
			return retValue;
		}
		
		private static bool eqValue(SetDocMarginCmd o1, SetDocMarginCmd o2)
		{
			elmevio.reportschema.@base.Length f1 = o1.getValue();
			elmevio.reportschema.@base.Length f2 = o2.getValue();
			
			bool retValue = f1 == null ? f2 == null : f2 != null && f1.eq(f2);
			return retValue;
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append((System.String)("{"));
			
			sb.Append((System.String)("side"));
			sb.Append((System.String)("="));
			// Appending through object uses each part's own ToString, giving text like {side=…,
			// value=…}.
			sb.Append((System.Object)(this.getSide()));
			sb.Append((System.String)(", "));
			
			sb.Append((System.String)("value"));
			sb.Append((System.String)("="));
			sb.Append((System.Object)(this.getValue()));
			
			sb.Append((System.String)("}"));
			System.String retValue = sb.ToString();
			return retValue;
		}
		
		public override int GetHashCode()
		{
			// Zero means not computed yet. Computed values are never stored as zero.
			if (this.hash == 0)
			{
				int hash = TYPE_HASH;
				
				// Each part adds its own constant before the XOR, so the two parts are mixed with
				// different offsets.
				hash ^= this.side.GetHashCode()                                              + -605668697;
				hash ^= this.value.GetHashCode()                                             + -1593319903;
				
				// Keeps zero as the "not computed" marker by storing TYPE_HASH whenever the mix
				// comes out as exactly 0.
				this.hash = hash != 0 ? hash : TYPE_HASH;
			}
			
			return this.hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
