/*
 * Holds an immutable triple of a server, an ODDL state and a hierarchy-support flag, with value
 * equality, a text form and a hash that is computed lazily and cached. Instances come only from
 * the static create factory, which rejects a null server or state. Each set method returns a fresh
 * instance with one field replaced and leaves the receiver unchanged. eq compares the three fields
 * in order through their own eq methods. GetHashCode folds the same fields into an int once and
 * then keeps it in the hash field.
 */
namespace elmevio.logic.intf.appliers
{
	using System;
	
	public class ServerState : schema.runtime.datatypes.ImmObject
	{
		//---------------------------------------
		//	constants
		//---------------------------------------
		
		private const int TYPE_HASH = (int) 898195182;
		
		//---------------------------------------
		//	properties
		//---------------------------------------
		
		private int hash;
		
		/// <summary>
		/// Never null, because the private constructor is reached only through create and the set
		/// methods, which check it; GetHashCode depends on this when it calls GetHashCode on the
		/// field.
		/// </summary>
		private readonly elmevio.odl.intf.types.server.Server server;
		
		/// <summary>
		/// Never null, for the same reason as server, and hashed directly in GetHashCode.
		/// </summary>
		private readonly ODDLState oddlState;
		
		private readonly bool hierarchySupport;
		
		//---------------------------------------
		//	construct
		//---------------------------------------
		
		private ServerState(
			elmevio.odl.intf.types.server.Server server, 
			ODDLState oddlState, 
			bool hierarchySupport)
		{
			// Zero marks the hash as not yet computed; GetHashCode fills it on first use.
			this.hash = 0;
			this.server = server;
			this.oddlState = oddlState;
			this.hierarchySupport = hierarchySupport;
		}
		
		/// <summary>
		/// The only public way to build an instance. A null server or ODDL state fails in
		/// SchemaException.ensure before any object exists.
		/// </summary>
		public static ServerState create(
			elmevio.odl.intf.types.server.Server server, 
			ODDLState oddlState, 
			bool hierarchySupport)
		{
			schema.runtime.err.SchemaException.ensure(server != null);
			schema.runtime.err.SchemaException.ensure(oddlState != null);
			schema.runtime.err.SchemaException.ensure(true);
			
			ServerState obj = new ServerState(server, oddlState, hierarchySupport);
			return obj;
		}
		
		/// <summary>
		/// Get field server.
		/// </summary>
		public virtual elmevio.odl.intf.types.server.Server getServer()
		{
			elmevio.odl.intf.types.server.Server retValue = this.server;
			return retValue;
		}
		
		/// <summary>
		/// Get field oddlState.
		/// </summary>
		public virtual ODDLState getOddlState()
		{
			ODDLState retValue = this.oddlState;
			return retValue;
		}
		
		/// <summary>
		/// Get field hierarchySupport.
		/// </summary>
		public virtual bool getHierarchySupport()
		{
			bool retValue = this.hierarchySupport;
			return retValue;
		}
		
		/// <summary>
		/// Set field server.
		/// </summary>
		public virtual ServerState setServer(elmevio.odl.intf.types.server.Server server)
		{
			// Returns a new object with the given server and the receiver's state and flag. The
			// new object starts with hash zero, so the receiver's cached hash is not carried over.
			schema.runtime.err.SchemaException.ensure(server != null);
			
			ServerState obj = new ServerState(server, this.oddlState, this.hierarchySupport);
			return obj;
		}
		
		/// <summary>
		/// Set field oddlState.
		/// </summary>
		public virtual ServerState setOddlState(ODDLState oddlState)
		{
			schema.runtime.err.SchemaException.ensure(oddlState != null);
			
			ServerState obj = new ServerState(this.server, oddlState, this.hierarchySupport);
			return obj;
		}
		
		/// <summary>
		/// Set field hierarchySupport.
		/// </summary>
		public virtual ServerState setHierarchySupport(bool hierarchySupport)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			ServerState obj = new ServerState(this.server, this.oddlState, hierarchySupport);
			return obj;
		}
		
		//---------------------------------------
		//	utility methods
		//---------------------------------------

		public override bool Equals(System.Object obj)
		{
			// The is test makes null or any object of another type unequal; a ServerState goes on
			// to the field-wise eq.
			bool retValue = (obj is ServerState) && this.eq((ServerState)obj);
			return retValue;
		}
		
		public virtual bool eq(ServerState obj)
		{
			// Null is never equal. The same reference is equal without any field being compared.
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
				// The && chain stops at the first differing field, checking server, then state,
				// then flag.
				bool retValue = 
					eqServer(this, obj) &&
					eqOddlState(this, obj) &&
					eqHierarchySupport(this, obj);
				return retValue;
			}
		}
		
		private static bool eqServer(ServerState o1, ServerState o2)
		{
			elmevio.odl.intf.types.server.Server f1 = o1.getServer();
			elmevio.odl.intf.types.server.Server f2 = o2.getServer();
			
			// Compares with nulls in mind: two nulls are equal and one null is unequal; otherwise
			// the field's own eq decides. Since create and the setters reject null, both sides are
			// set here.
			bool retValue = f1 == null ? f2 == null : f2 != null && f1.eq(f2);
			return retValue;
		}
		
		private static bool eqOddlState(ServerState o1, ServerState o2)
		{
			ODDLState f1 = o1.getOddlState();
			ODDLState f2 = o2.getOddlState();
			
			bool retValue = f1 == null ? f2 == null : f2 != null && f1.eq(f2);
			return retValue;
		}
		
		private static bool eqHierarchySupport(ServerState o1, ServerState o2)
		{
			bool f1 = o1.getHierarchySupport();
			bool f2 = o2.getHierarchySupport();
			
			bool retValue = f1 == f2;
			return retValue;
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append((System.String)("{"));
			
			sb.Append((System.String)("server"));
			sb.Append((System.String)("="));
			sb.Append((System.Object)(this.getServer()));
			sb.Append((System.String)(", "));
			
			sb.Append((System.String)("oddlState"));
			sb.Append((System.String)("="));
			sb.Append((System.Object)(this.getOddlState()));
			sb.Append((System.String)(", "));
			
			sb.Append((System.String)("hierarchySupport"));
			sb.Append((System.String)("="));
			// Writes the flag in lowercase rather than the capitalised form that bool's own
			// ToString gives, so the result reads like {server=…, oddlState=…,
			// hierarchySupport=true}.
			sb.Append(this.getHierarchySupport() ? "true" : "false");
			
			sb.Append((System.String)("}"));
			System.String retValue = sb.ToString();
			return retValue;
		}
		
		public override int GetHashCode()
		{
			// A stored value is never zero, as the fallback below ensures, so after the first call
			// this test skips the computation.
			if (this.hash == 0)
			{
				int hash = TYPE_HASH;
				
				// Each field's hash, plus a constant for that field, is XORed into the type
				// constant. The addition is unchecked int arithmetic, so large hashes wrap instead
				// of throwing.
				hash ^= this.server.GetHashCode()                                            + 2064677011;
				hash ^= this.oddlState.GetHashCode()                                         + 1915320868;
				// True and false select two different constants, so flipping only the flag changes
				// the hash.
				hash ^= (this.hierarchySupport              ? -1047694038 : 1047694037);
				
				// A zero result would look uncomputed and be recalculated on every call, so it is
				// replaced. For example, if the XORs cancel to 0, the stored hash is TYPE_HASH.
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
