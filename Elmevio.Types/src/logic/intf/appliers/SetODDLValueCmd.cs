/*
 * Pairs a ServerState, defined alongside it, with an ODDL value as an immutable command object,
 * both parts required non-null. create and the two set methods check their input and build a new
 * instance through the private constructor. Equality and hashing work through the nested
 * ServerState. eq calls ServerState.eq, which compares server, ODDL state and flag, and
 * GetHashCode uses ServerState's own cached hash.
 */
namespace elmevio.logic.intf.appliers
{
	using System;
	
	public class SetODDLValueCmd : schema.runtime.datatypes.ImmObject
	{
		//---------------------------------------
		//	constants
		//---------------------------------------
		
		private const int TYPE_HASH = -701231224;
		
		//---------------------------------------
		//	properties
		//---------------------------------------
		
		private int hash;
		
		/// <summary>
		/// Non-null, because create and setState check it before construction.
		/// </summary>
		private readonly ServerState state;
		
		/// <summary>
		/// Non-null, because create and setValue check it; GetHashCode calls GetHashCode on it
		/// directly.
		/// </summary>
		private readonly ODDLValue value;
		
		//---------------------------------------
		//	construct
		//---------------------------------------
		
		private SetODDLValueCmd(ServerState state, ODDLValue value)
		{
			this.hash = 0;
			this.state = state;
			this.value = value;
		}
		
		/// <summary>
		/// Checks state first and then value. A null in either fails in SchemaException.ensure.
		/// </summary>
		public static SetODDLValueCmd create(ServerState state, ODDLValue value)
		{
			schema.runtime.err.SchemaException.ensure(state != null);
			schema.runtime.err.SchemaException.ensure(value != null);
			
			SetODDLValueCmd obj = new SetODDLValueCmd(state, value);
			return obj;
		}
		
		/// <summary>
		/// Get field state.
		/// </summary>
		public virtual ServerState getState()
		{
			ServerState retValue = this.state;
			return retValue;
		}
		
		/// <summary>
		/// Get field value.
		/// </summary>
		public virtual ODDLValue getValue()
		{
			ODDLValue retValue = this.value;
			return retValue;
		}
		
		/// <summary>
		/// Set field state.
		/// </summary>
		public virtual SetODDLValueCmd setState(ServerState state)
		{
			schema.runtime.err.SchemaException.ensure(state != null);
			
			// Returns a new command holding the given server state and the receiver's value; the
			// receiver is unchanged.
			SetODDLValueCmd obj = new SetODDLValueCmd(state, this.value);
			return obj;
		}
		
		/// <summary>
		/// Set field value.
		/// </summary>
		public virtual SetODDLValueCmd setValue(ODDLValue value)
		{
			schema.runtime.err.SchemaException.ensure(value != null);
			
			SetODDLValueCmd obj = new SetODDLValueCmd(this.state, value);
			return obj;
		}
		
		//---------------------------------------
		//	utility methods
		//---------------------------------------

		public override bool Equals(System.Object obj)
		{
			// Rejects null and other types before falling through to eq.
			bool retValue = (obj is SetODDLValueCmd) && this.eq((SetODDLValueCmd)obj);
			return retValue;
		}
		
		public virtual bool eq(SetODDLValueCmd obj)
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
				// Compares the server state first, which may itself compare three fields, and the
				// value only if the states match.
				bool retValue = 
					eqState(this, obj) &&
					eqValue(this, obj);
				return retValue;
			}
		}
		
		private static bool eqState(SetODDLValueCmd o1, SetODDLValueCmd o2)
		{
			ServerState f1 = o1.getState();
			ServerState f2 = o2.getState();
			
			// ServerState.eq returns true at once for the same reference, so two commands sharing
			// one ServerState skip the nested field comparison.
			bool retValue = f1 == null ? f2 == null : f2 != null && f1.eq(f2);
			return retValue;
		}
		
		private static bool eqValue(SetODDLValueCmd o1, SetODDLValueCmd o2)
		{
			ODDLValue f1 = o1.getValue();
			ODDLValue f2 = o2.getValue();
			
			bool retValue = f1 == null ? f2 == null : f2 != null && f1.eq(f2);
			return retValue;
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append((System.String)("{"));
			
			sb.Append((System.String)("state"));
			sb.Append((System.String)("="));
			// Appending the nested ServerState embeds its own braces, for example
			// {state={server=…, oddlState=…, hierarchySupport=false}, value=…}.
			sb.Append((System.Object)(this.getState()));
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
			// Zero means not yet computed. Stored values are never zero, so the mix runs once per
			// instance.
			if (this.hash == 0)
			{
				int hash = TYPE_HASH;
				
				// state.GetHashCode returns ServerState's cached value after its first call.
				// value's constant is the same one SetDocMarginCmd adds for its own value field.
				hash ^= this.state.GetHashCode()                                             + -1595535039;
				hash ^= this.value.GetHashCode()                                             + -1593319903;
				
				// A mix that comes out as 0 is stored as TYPE_HASH so the cache check above still
				// works.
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
