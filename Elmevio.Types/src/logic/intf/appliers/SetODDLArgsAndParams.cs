/*
 * Bundles query arguments, two dictionaries of argument names and a logic command into one
 * immutable value object. All four parts are required non-null. create checks them in declaration
 * order, and each set method rechecks only the field it replaces before building a fresh instance.
 * eq compares the four fields in that same order through their own eq methods and stops at the
 * first mismatch. GetHashCode XORs each field's hash, offset by a constant for that field, into
 * TYPE_HASH on first call and caches the result. ToString writes all four fields between braces.
 */
namespace elmevio.logic.intf.appliers
{
	using System;
	
	public class SetODDLArgsAndParams : schema.runtime.datatypes.ImmObject
	{
		//---------------------------------------
		//	constants
		//---------------------------------------
		
		private const int TYPE_HASH = 748197825;
		
		//---------------------------------------
		//	properties
		//---------------------------------------
		
		private int hash;
		
		/// <summary>
		/// Non-null, guarded by create and setArgs.
		/// </summary>
		private readonly elmevio.odl.intf.types.query.RSQueryArgs args;
		
		/// <summary>
		/// Non-null. It is kept and compared separately from argsNotToUpdate, so moving the same
		/// dictionary from one field to the other gives an unequal object.
		/// </summary>
		private readonly elmevio.logic.intf.types.ArgNamesDict argsToUpdate;
		
		/// <summary>
		/// Non-null, guarded by create and setArgsNotToUpdate.
		/// </summary>
		private readonly elmevio.logic.intf.types.ArgNamesDict argsNotToUpdate;
		
		/// <summary>
		/// Non-null, guarded by create and setLogicCmd, and compared last in eq.
		/// </summary>
		private readonly LogicCmd logicCmd;
		
		//---------------------------------------
		//	construct
		//---------------------------------------
		
		private SetODDLArgsAndParams(
			elmevio.odl.intf.types.query.RSQueryArgs args, 
			elmevio.logic.intf.types.ArgNamesDict argsToUpdate, 
			elmevio.logic.intf.types.ArgNamesDict argsNotToUpdate, 
			LogicCmd logicCmd)
		{
			// Zero marks the hash cache as empty until GetHashCode runs.
			this.hash = 0;
			this.args = args;
			this.argsToUpdate = argsToUpdate;
			this.argsNotToUpdate = argsNotToUpdate;
			this.logicCmd = logicCmd;
		}
		
		/// <summary>
		/// Checks args, argsToUpdate, argsNotToUpdate and logicCmd in that order. The first null
		/// fails in SchemaException.ensure and no object is created.
		/// </summary>
		public static SetODDLArgsAndParams create(
			elmevio.odl.intf.types.query.RSQueryArgs args, 
			elmevio.logic.intf.types.ArgNamesDict argsToUpdate, 
			elmevio.logic.intf.types.ArgNamesDict argsNotToUpdate, 
			LogicCmd logicCmd)
		{
			schema.runtime.err.SchemaException.ensure(args != null);
			schema.runtime.err.SchemaException.ensure(argsToUpdate != null);
			schema.runtime.err.SchemaException.ensure(argsNotToUpdate != null);
			schema.runtime.err.SchemaException.ensure(logicCmd != null);
			
			SetODDLArgsAndParams obj = new SetODDLArgsAndParams(args, argsToUpdate, argsNotToUpdate, logicCmd);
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
		/// Get field argsToUpdate.
		/// </summary>
		public virtual elmevio.logic.intf.types.ArgNamesDict getArgsToUpdate()
		{
			elmevio.logic.intf.types.ArgNamesDict retValue = this.argsToUpdate;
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
		/// Get field logicCmd.
		/// </summary>
		public virtual LogicCmd getLogicCmd()
		{
			LogicCmd retValue = this.logicCmd;
			return retValue;
		}
		
		/// <summary>
		/// Set field args.
		/// </summary>
		public virtual SetODDLArgsAndParams setArgs(elmevio.odl.intf.types.query.RSQueryArgs args)
		{
			schema.runtime.err.SchemaException.ensure(args != null);
			
			// Every set method follows this shape: check the one new value, copy the other three
			// fields from the receiver, and return a new object whose hash starts uncomputed.
			SetODDLArgsAndParams obj = new SetODDLArgsAndParams(args, this.argsToUpdate, this.argsNotToUpdate, this.logicCmd);
			return obj;
		}
		
		/// <summary>
		/// Set field argsToUpdate.
		/// </summary>
		public virtual SetODDLArgsAndParams setArgsToUpdate(elmevio.logic.intf.types.ArgNamesDict argsToUpdate)
		{
			schema.runtime.err.SchemaException.ensure(argsToUpdate != null);
			
			SetODDLArgsAndParams obj = new SetODDLArgsAndParams(this.args, argsToUpdate, this.argsNotToUpdate, this.logicCmd);
			return obj;
		}
		
		/// <summary>
		/// Set field argsNotToUpdate.
		/// </summary>
		public virtual SetODDLArgsAndParams setArgsNotToUpdate(elmevio.logic.intf.types.ArgNamesDict argsNotToUpdate)
		{
			schema.runtime.err.SchemaException.ensure(argsNotToUpdate != null);
			
			SetODDLArgsAndParams obj = new SetODDLArgsAndParams(this.args, this.argsToUpdate, argsNotToUpdate, this.logicCmd);
			return obj;
		}
		
		/// <summary>
		/// Set field logicCmd.
		/// </summary>
		public virtual SetODDLArgsAndParams setLogicCmd(LogicCmd logicCmd)
		{
			schema.runtime.err.SchemaException.ensure(logicCmd != null);
			
			// Replaces only the logic command. The args and both name dictionaries are shared with
			// the receiver as references.
			SetODDLArgsAndParams obj = new SetODDLArgsAndParams(this.args, this.argsToUpdate, this.argsNotToUpdate, logicCmd);
			return obj;
		}
		
		//---------------------------------------
		//	utility methods
		//---------------------------------------

		public override bool Equals(System.Object obj)
		{
			// Null or any other type, including SetODDLArgsAndArgsNotToUpdate, gives false; a
			// matching type continues into eq.
			bool retValue = (obj is SetODDLArgsAndParams) && this.eq((SetODDLArgsAndParams)obj);
			return retValue;
		}
		
		public virtual bool eq(SetODDLArgsAndParams obj)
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
				// Evaluated with short-circuit &&, so, for example, differing args end the
				// comparison before the dictionaries or the logic command are looked at.
				bool retValue = 
					eqArgs(this, obj) &&
					eqArgsToUpdate(this, obj) &&
					eqArgsNotToUpdate(this, obj) &&
					eqLogicCmd(this, obj);
				return retValue;
			}
		}
		
		private static bool eqArgs(SetODDLArgsAndParams o1, SetODDLArgsAndParams o2)
		{
			elmevio.odl.intf.types.query.RSQueryArgs f1 = o1.getArgs();
			elmevio.odl.intf.types.query.RSQueryArgs f2 = o2.getArgs();
			
			bool retValue = f1 == null ? f2 == null : f2 != null && f1.eq(f2);
			return retValue;
		}
		
		private static bool eqArgsToUpdate(SetODDLArgsAndParams o1, SetODDLArgsAndParams o2)
		{
			elmevio.logic.intf.types.ArgNamesDict f1 = o1.getArgsToUpdate();
			elmevio.logic.intf.types.ArgNamesDict f2 = o2.getArgsToUpdate();
			
			// Two nulls are equal and a single null is unequal; otherwise ArgNamesDict's eq
			// decides. With the factory checks, both sides are set.
			bool retValue = f1 == null ? f2 == null : f2 != null && f1.eq(f2);
			return retValue;
		}
		
		private static bool eqArgsNotToUpdate(SetODDLArgsAndParams o1, SetODDLArgsAndParams o2)
		{
			elmevio.logic.intf.types.ArgNamesDict f1 = o1.getArgsNotToUpdate();
			elmevio.logic.intf.types.ArgNamesDict f2 = o2.getArgsNotToUpdate();
			
			bool retValue = f1 == null ? f2 == null : f2 != null && f1.eq(f2);
			return retValue;
		}
		
		private static bool eqLogicCmd(SetODDLArgsAndParams o1, SetODDLArgsAndParams o2)
		{
			LogicCmd f1 = o1.getLogicCmd();
			LogicCmd f2 = o2.getLogicCmd();
			
			// Same null-aware rule, applied to the logic command through its own eq.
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
			
			sb.Append((System.String)("argsToUpdate"));
			sb.Append((System.String)("="));
			sb.Append((System.Object)(this.getArgsToUpdate()));
			sb.Append((System.String)(", "));
			
			sb.Append((System.String)("argsNotToUpdate"));
			sb.Append((System.String)("="));
			sb.Append((System.Object)(this.getArgsNotToUpdate()));
			sb.Append((System.String)(", "));
			
			sb.Append((System.String)("logicCmd"));
			sb.Append((System.String)("="));
			// The full text reads {args=…, argsToUpdate=…, argsNotToUpdate=…, logicCmd=…}, with
			// each part rendered by its own ToString.
			sb.Append((System.Object)(this.getLogicCmd()));
			
			sb.Append((System.String)("}"));
			System.String retValue = sb.ToString();
			return retValue;
		}
		
		public override int GetHashCode()
		{
			// Because stored values are never zero, this branch runs only on the first call for an
			// instance.
			if (this.hash == 0)
			{
				int hash = TYPE_HASH;
				
				// The constants for args and argsNotToUpdate match those in
				// SetODDLArgsAndArgsNotToUpdate. argsToUpdate and logicCmd have their own
				// constants, so the same dictionary in either name slot mixes in differently.
				hash ^= this.args.GetHashCode()                                              + -606196179;
				hash ^= this.argsToUpdate.GetHashCode()                                      + 385040497;
				hash ^= this.argsNotToUpdate.GetHashCode()                                   + 150438570;
				hash ^= this.logicCmd.GetHashCode()                                          + 523020876;
				
				// Substitutes TYPE_HASH when the XORs cancel to exactly 0, keeping zero free to
				// mean "not computed".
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
