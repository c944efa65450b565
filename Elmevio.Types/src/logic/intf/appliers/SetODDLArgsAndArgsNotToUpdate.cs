/*
 * Bundles query arguments with a dictionary of argument names, both required non-null, as an
 * immutable value object. create and the two set methods check their input, then build a fresh
 * instance through the private constructor. eq compares args, then argsNotToUpdate, with each
 * field's own eq. GetHashCode folds both fields into TYPE_HASH on first use and caches the result.
 * ToString lists both fields in braces.
 */
namespace elmevio.logic.intf.appliers
{
	using System;
	
	public class SetODDLArgsAndArgsNotToUpdate : schema.runtime.datatypes.ImmObject
	{
		//---------------------------------------
		//	constants
		//---------------------------------------
		
		private const int TYPE_HASH = -176060897;
		
		//---------------------------------------
		//	properties
		//---------------------------------------
		
		private int hash;
		
		/// <summary>
		/// Non-null, because create and setArgs check it before construction.
		/// </summary>
		private readonly elmevio.odl.intf.types.query.RSQueryArgs args;
		
		/// <summary>
		/// Non-null, because create and setArgsNotToUpdate check it; GetHashCode calls GetHashCode
		/// on it without a null test.
		/// </summary>
		private readonly elmevio.logic.intf.types.ArgNamesDict argsNotToUpdate;
		
		//---------------------------------------
		//	construct
		//---------------------------------------
		
		private SetODDLArgsAndArgsNotToUpdate(
			elmevio.odl.intf.types.query.RSQueryArgs args, 
			elmevio.logic.intf.types.ArgNamesDict argsNotToUpdate)
		{
			this.hash = 0;
			this.args = args;
			this.argsNotToUpdate = argsNotToUpdate;
		}
		
		/// <summary>
		/// Checks args first and then argsNotToUpdate; the first null fails in
		/// SchemaException.ensure and no object is built.
		/// </summary>
		public static SetODDLArgsAndArgsNotToUpdate create(
			elmevio.odl.intf.types.query.RSQueryArgs args, 
			elmevio.logic.intf.types.ArgNamesDict argsNotToUpdate)
		{
			schema.runtime.err.SchemaException.ensure(args != null);
			schema.runtime.err.SchemaException.ensure(argsNotToUpdate != null);
			
			SetODDLArgsAndArgsNotToUpdate obj = new SetODDLArgsAndArgsNotToUpdate(args, argsNotToUpdate);
			return obj;
		}
		
		/// <summary>
		/// Get field args.
		/// </summary>
		public virtual elmevio.odl.intf.types.query.RSQueryArgs getArgs()
		{
			elmevio.odl.intf.types.query.RSQueryArgs retValue = this.args;
			return retValue;
		}
		
		/// <summary>
		/// Get field argsNotToUpdate.
		/// </summary>
		public virtual elmevio.logic.intf.types.ArgNamesDict getArgsNotToUpdate()
		{
			elmevio.logic.intf.types.ArgNamesDict retValue = this.argsNotToUpdate;
			return retValue;
		}
		
		/// <summary>
		/// Set field args.
		/// </summary>
		public virtual SetODDLArgsAndArgsNotToUpdate setArgs(elmevio.odl.intf.types.query.RSQueryArgs args)
		{
			schema.runtime.err.SchemaException.ensure(args != null);
			
			// Returns a new object with the given args and the receiver's argsNotToUpdate, leaving
			// the receiver as it was.
			SetODDLArgsAndArgsNotToUpdate obj = new SetODDLArgsAndArgsNotToUpdate(args, this.argsNotToUpdate);
			return obj;
		}
		
		/// <summary>
		/// Set field argsNotToUpdate.
		/// </summary>
		public virtual SetODDLArgsAndArgsNotToUpdate setArgsNotToUpdate(elmevio.logic.intf.types.ArgNamesDict argsNotToUpdate)
		{
			schema.runtime.err.SchemaException.ensure(argsNotToUpdate != null);
			
			// Same pattern as setArgs, replacing only the names dictionary.
			SetODDLArgsAndArgsNotToUpdate obj = new SetODDLArgsAndArgsNotToUpdate(this.args, argsNotToUpdate);
			return obj;
		}
		
		//---------------------------------------
		//	utility methods
		//---------------------------------------

		public override bool Equals(System.Object obj)
		{
			// The is test rejects null and other types, including SetODDLArgsAndParams, even when
			// that object holds the same args and names.
			bool retValue = (obj is SetODDLArgsAndArgsNotToUpdate) && this.eq((SetODDLArgsAndArgsNotToUpdate)obj);
			return retValue;
		}
		
		public virtual bool eq(SetODDLArgsAndArgsNotToUpdate obj)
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
				// Stops at args if they differ; the names dictionary is compared only when the
				// args match.
				bool retValue = 
					eqArgs(this, obj) &&
					eqArgsNotToUpdate(this, obj);
				return retValue;
			}
		}
		
		private static bool eqArgs(SetODDLArgsAndArgsNotToUpdate o1, SetODDLArgsAndArgsNotToUpdate o2)
		{
			elmevio.odl.intf.types.query.RSQueryArgs f1 = o1.getArgs();
			elmevio.odl.intf.types.query.RSQueryArgs f2 = o2.getArgs();
			
			bool retValue = f1 == null ? f2 == null : f2 != null && f1.eq(f2);
			return retValue;
		}
		
		private static bool eqArgsNotToUpdate(SetODDLArgsAndArgsNotToUpdate o1, SetODDLArgsAndArgsNotToUpdate o2)
		{
			elmevio.logic.intf.types.ArgNamesDict f1 = o1.getArgsNotToUpdate();
			elmevio.logic.intf.types.ArgNamesDict f2 = o2.getArgsNotToUpdate();
			
			// Two nulls are equal, a single null is unequal, and otherwise the dictionary's own eq
			// decides.
			bool retValue = f1 == null ? f2 == null : f2 != null && f1.eq(f2);
			return retValue;
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append((System.String)("{"));
			
			sb.Append((System.String)("args"));
			sb.Append((System.String)("="));
			sb.Append((System.Object)(this.getArgs()));
			sb.Append((System.String)(", "));
			
			sb.Append((System.String)("argsNotToUpdate"));
			sb.Append((System.String)("="));
			// Produces text like {args=…, argsNotToUpdate=…} from each field's own ToString.
			sb.Append((System.Object)(this.getArgsNotToUpdate()));
			
			sb.Append((System.String)("}"));
			System.String retValue = sb.ToString();
			return retValue;
		}
		
		public override int GetHashCode()
		{
			// Zero means not computed. Stored results are never zero, so each instance computes
			// its hash once and then reuses it.
			if (this.hash == 0)
			{
				int hash = TYPE_HASH;
				
				// This constant and the one for argsNotToUpdate are the same ones
				// SetODDLArgsAndParams adds for its fields of the same names. The two types still
				// hash apart, because their TYPE_HASH seeds differ.
				hash ^= this.args.GetHashCode()                                              + -606196179;
				hash ^= this.argsNotToUpdate.GetHashCode()                                   + 150438570;
				
				// A mix that comes out as 0 is stored as TYPE_HASH instead, so the cache is not
				// mistaken for empty.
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
