namespace elmevio.ui.appLogic.helpers.types
{
	using System;
	using elmevio.odl.intf.types.query;
	using elmevio.logic.intf.types;
	
	/// <summary>
	/// Class <code>RSQueryArgsAndUpdateData</code> models <code>RSQueryArgsAndUpdateData</code> product data type
	/// of Elmevio schema.
	/// 
	/// <p>Its values are constructed using
	/// the following algebraic construction operations:
	/// <pre>
	/// RSQueryArgsAndUpdateData: RECORD{ args RSQueryArgs; argsNotToUpdate ArgNamesDict}
	/// </pre>
	/// 
	/// </summary>
	public class RSQueryArgsAndUpdateData : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Starting value of the hash. Each slot's hash plus its own offset is XORed into it.
		/// </summary>
		private	const int TYPE_HASH = -225467610;
		
		/// <summary>
		/// Cached hash code. Zero means not yet computed.
		/// </summary>
		private int hash;
		
		private readonly RSQueryArgs args;
		
		private readonly ArgNamesDict argsNotToUpdate;
		
		/// <returns>				* @private.
		/// 
		/// </returns>
		private RSQueryArgsAndUpdateData(RSQueryArgs args, ArgNamesDict argsNotToUpdate)
		{
			// No null checks here. Every caller (create, setArgs, setArgsNotToUpdate) checks
			// first, so neither slot is ever null.
			hash = 0;
			this.args = args;
			this.argsNotToUpdate = argsNotToUpdate;
		}
		
		/// <summary> * Create an instance of product type <code>RSQueryArgsAndUpdateData</code>.
		/// 
		/// </summary>
		/// <returns>		an instance of the product type <code>RSQueryArgsAndUpdateData</code>
		/// * constructed with the given content.
		/// 
		/// </returns>
		public static RSQueryArgsAndUpdateData create(RSQueryArgs args, ArgNamesDict argsNotToUpdate)
		{
			schema.runtime.err.SchemaException.ensure(args != null);
			schema.runtime.err.SchemaException.ensure(argsNotToUpdate != null);
			RSQueryArgsAndUpdateData result = new RSQueryArgsAndUpdateData(args, argsNotToUpdate);
			return result;
		}
		
		/// <summary> * Get the slot <code>args</code> of <code>RSQueryArgsAndUpdateData</code> object.
		/// 
		/// </summary>
		/// <returns>		the slot value of <code>args</code> of this object.
		/// 
		/// </returns>
		public virtual RSQueryArgs getArgs()
		{
			RSQueryArgs result = args;
			return result;
		}
		
		/// <summary> * Get the slot <code>argsNotToUpdate</code> of <code>RSQueryArgsAndUpdateData</code> object.
		/// 
		/// </summary>
		/// <returns>		the slot value of <code>argsNotToUpdate</code> of this object.
		/// 
		/// </returns>
		public virtual ArgNamesDict getArgsNotToUpdate()
		{
			ArgNamesDict result = argsNotToUpdate;
			return result;
		}
		
		/// <summary> * Create a new <code>RSQueryArgsAndUpdateData</code> object from this 
		/// * with the updated value for the slot <code>args</code>.
		/// 
		/// </summary>
		/// <returns>		an updated value.
		/// 
		/// </returns>
		public virtual RSQueryArgsAndUpdateData setArgs(RSQueryArgs args)
		{
			// Returns a new record that carries over the current argsNotToUpdate. This instance is
			// not changed.
			schema.runtime.err.SchemaException.ensure(args != null);
			RSQueryArgsAndUpdateData result = new RSQueryArgsAndUpdateData(args, argsNotToUpdate);
			return result;
		}
		
		/// <summary> * Create a new <code>RSQueryArgsAndUpdateData</code> object from this
		/// * with the updated value for the slot <code>argsNotToUpdate</code>.
		/// 
		/// </summary>
		/// <returns>		an updated value.
		/// 
		/// </returns>
		public virtual RSQueryArgsAndUpdateData setArgsNotToUpdate(ArgNamesDict argsNotToUpdate)
		{
			// Returns a new record that keeps the current args. This instance is not changed.
			schema.runtime.err.SchemaException.ensure(argsNotToUpdate != null);
			RSQueryArgsAndUpdateData result = new RSQueryArgsAndUpdateData(args, argsNotToUpdate);
			return result;
		}
		
		/// <param name="obj">		The reference object with which to compare.
		/// </param>
		/// <returns>				<strong>true</strong> if obj is an RSQueryArgsAndUpdateData instance and <br>
		/// * all the slots of <code>obj</code> are "equal" to the corresponding slots of 
		/// * this <code>RSQueryArgsAndUpdateData</code> instance; <strong>false</strong> otherwise.
		/// 
		/// </returns>
		public  override bool Equals(System.Object obj)
		{
			bool result = obj is RSQueryArgsAndUpdateData && eq((RSQueryArgsAndUpdateData) obj);
			return result;
		}
		
		/// <param name="obj">		A value to compare for equality with <code>RSQueryArgsAndUpdateData</code> object.
		/// </param>
		public virtual bool eq(RSQueryArgsAndUpdateData obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if (System.Object.ReferenceEquals(this, obj))
			{
				result = true;
			}
			else
			{
				// Both slots must match: args by RSQueryArgs.eq and argsNotToUpdate by
				// ArgNamesDict.eq.
				result = eqArgs(this, obj) && eqArgsNotToUpdate(this, obj);
			}
			return result;
		}
		
		private static bool eqArgs(RSQueryArgsAndUpdateData o1, RSQueryArgsAndUpdateData o2)
		{
			RSQueryArgs lhs = o1.getArgs();
			RSQueryArgs rhs = o2.getArgs();
			bool result = lhs == null?rhs == null:rhs != null && lhs.eq(rhs);
			return result;
		}
		
		private static bool eqArgsNotToUpdate(RSQueryArgsAndUpdateData o1, RSQueryArgsAndUpdateData o2)
		{
			ArgNamesDict lhs = o1.getArgsNotToUpdate();
			ArgNamesDict rhs = o2.getArgsNotToUpdate();
			bool result = lhs == null?rhs == null:rhs != null && lhs.eq(rhs);
			return result;
		}
		
		/// <returns>* @public.
		/// 
		/// </returns>
		public  override System.String ToString()
		{
			// Prints as {args=..., argsNotToUpdate=...}, with each slot shown through its own
			// ToString.
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append("{");
			result.Append("args=");
			result.Append(getArgs());
			result.Append(", ");
			result.Append("argsNotToUpdate=");
			result.Append(getArgsNotToUpdate());
			result.Append("}");
			System.String resultStr = result.ToString();
			return resultStr;
		}
		
		/// <returns>* @return	a hash code value for this <code>RSQueryArgsAndUpdateData</code> object.
		/// 
		/// </returns>
		public  override int GetHashCode()
		{
			int theHash = hash;
			if (theHash == 0)
			{
				theHash = TYPE_HASH;
				// Slots are hashed without null checks, relying on the construction rule. The
				// different offsets keep two slots with equal hashes from cancelling each other
				// under XOR. eq uses the slots' eq methods, so equal records hash alike only if
				// those types keep eq and GetHashCode consistent.
				theHash ^= args.GetHashCode() + -606196179;
				theHash ^= argsNotToUpdate.GetHashCode() + 150438570;
				// A computed zero is replaced by TYPE_HASH so that the cache is not mistaken for
				// empty.
				hash = theHash == 0?TYPE_HASH:theHash;
			}
			return hash;
		}
		
	}
}
