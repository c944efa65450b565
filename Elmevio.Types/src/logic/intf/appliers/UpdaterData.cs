/*
 * Immutable bundle of the inputs one update step works with: an optional report schema plus six
 * required values (server state, schema, query arguments, argument names to update, data limit and
 * privileges). create checks each required argument for null. Each set method returns a new bundle
 * with one field replaced and repeats that field's check, so every instance keeps this rule.
 * Equality runs seven per-field helpers in turn, and GetHashCode folds the same seven fields, so
 * bundles that are eq hash alike. The hash is computed on first use and then cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.logic.intf.appliers
{
	public class UpdaterData : ImmObject
	{
		private static readonly int TYPE_HASH = 1110532083;
		/// <summary>
		/// Hash cache; 0 means it has not been computed yet.
		/// </summary>
		private int hash;
		/// <summary>
		/// The only optional field; tryGetRs may return null.
		/// </summary>
		private readonly elmevio.reportschema.document.ReportSchema rs;
		/// <summary>
		/// This and the five fields below it are never null, because of the checks in create and in
		/// the set methods.
		/// </summary>
		private readonly ServerState serverState;
		private readonly elmevio.odl.intf.types.erschema.AppODDLSchema oddl;
		private readonly elmevio.odl.intf.types.query.RSQueryArgs args;
		private readonly elmevio.logic.intf.types.ArgNamesDict argsToUpdate;
		private readonly elmevio.odl.intf.types.query.DataLimit dataLimit;
		private readonly elmevio.odl.intf.types.erschema.SchemaPrivileges privileges;

		private UpdaterData( elmevio.reportschema.document.ReportSchema rs, ServerState serverState, elmevio.odl.intf.types.erschema.AppODDLSchema oddl, elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.logic.intf.types.ArgNamesDict argsToUpdate, elmevio.odl.intf.types.query.DataLimit dataLimit, elmevio.odl.intf.types.erschema.SchemaPrivileges privileges )
		{
			this.hash = 0;
			this.rs = rs;
			this.serverState = serverState;
			this.oddl = oddl;
			this.args = args;
			this.argsToUpdate = argsToUpdate;
			this.dataLimit = dataLimit;
			this.privileges = privileges;
		}

		/// <summary>
		/// Each required argument goes through SchemaException.ensure before anything is built;
		/// rsOrNull alone skips the check.
		/// </summary>
		public static elmevio.logic.intf.appliers.UpdaterData create( elmevio.reportschema.document.ReportSchema rsOrNull, ServerState serverState, elmevio.odl.intf.types.erschema.AppODDLSchema oddl, elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.logic.intf.types.ArgNamesDict argsToUpdate, elmevio.odl.intf.types.query.DataLimit dataLimit, elmevio.odl.intf.types.erschema.SchemaPrivileges privileges )
		{
		SchemaException.ensure( serverState != null );
		SchemaException.ensure( oddl != null );
		SchemaException.ensure( args != null );
		SchemaException.ensure( argsToUpdate != null );
		SchemaException.ensure( dataLimit != null );
		SchemaException.ensure( privileges != null );
			elmevio.logic.intf.appliers.UpdaterData result = new elmevio.logic.intf.appliers.UpdaterData( rsOrNull, serverState, oddl, args, argsToUpdate, dataLimit, privileges );
		    return result;
		}

		public virtual elmevio.reportschema.document.ReportSchema tryGetRs()
		{
			elmevio.reportschema.document.ReportSchema result = this.rs;
		    return result;
		}

		public virtual ServerState getServerState()
		{
			ServerState result = this.serverState;
		    return result;
		}

		public virtual elmevio.odl.intf.types.erschema.AppODDLSchema getOddl()
		{
			elmevio.odl.intf.types.erschema.AppODDLSchema result = this.oddl;
		    return result;
		}

		public virtual elmevio.odl.intf.types.query.RSQueryArgs getArgs()
		{
			elmevio.odl.intf.types.query.RSQueryArgs result = this.args;
		    return result;
		}

		public virtual elmevio.logic.intf.types.ArgNamesDict getArgsToUpdate()
		{
			elmevio.logic.intf.types.ArgNamesDict result = this.argsToUpdate;
		    return result;
		}

		public virtual elmevio.odl.intf.types.query.DataLimit getDataLimit()
		{
			elmevio.odl.intf.types.query.DataLimit result = this.dataLimit;
		    return result;
		}

		public virtual elmevio.odl.intf.types.erschema.SchemaPrivileges getPrivileges()
		{
			elmevio.odl.intf.types.erschema.SchemaPrivileges result = this.privileges;
		    return result;
		}

		public virtual elmevio.logic.intf.appliers.UpdaterData setRs( elmevio.reportschema.document.ReportSchema rsOrNull )
		{
			// The only set method without a check, since rs may be null; the other six fields are
			// carried over into a fresh instance whose hash cache starts at 0.
			elmevio.logic.intf.appliers.UpdaterData result = new elmevio.logic.intf.appliers.UpdaterData( rsOrNull, this.serverState, this.oddl, this.args, this.argsToUpdate, this.dataLimit, this.privileges );
		    return result;
		}

		public virtual elmevio.logic.intf.appliers.UpdaterData setServerState( ServerState serverState )
		{
		// Same shape as every required-field set method: check the new value, then rebuild with
		// all other fields taken from this instance.
		SchemaException.ensure( serverState != null );
			elmevio.logic.intf.appliers.UpdaterData result = new elmevio.logic.intf.appliers.UpdaterData( this.rs, serverState, this.oddl, this.args, this.argsToUpdate, this.dataLimit, this.privileges );
		    return result;
		}

		public virtual elmevio.logic.intf.appliers.UpdaterData setOddl( elmevio.odl.intf.types.erschema.AppODDLSchema oddl )
		{
		SchemaException.ensure( oddl != null );
			elmevio.logic.intf.appliers.UpdaterData result = new elmevio.logic.intf.appliers.UpdaterData( this.rs, this.serverState, oddl, this.args, this.argsToUpdate, this.dataLimit, this.privileges );
		    return result;
		}

		public virtual elmevio.logic.intf.appliers.UpdaterData setArgs( elmevio.odl.intf.types.query.RSQueryArgs args )
		{
		SchemaException.ensure( args != null );
			elmevio.logic.intf.appliers.UpdaterData result = new elmevio.logic.intf.appliers.UpdaterData( this.rs, this.serverState, this.oddl, args, this.argsToUpdate, this.dataLimit, this.privileges );
		    return result;
		}

		public virtual elmevio.logic.intf.appliers.UpdaterData setArgsToUpdate( elmevio.logic.intf.types.ArgNamesDict argsToUpdate )
		{
		SchemaException.ensure( argsToUpdate != null );
			elmevio.logic.intf.appliers.UpdaterData result = new elmevio.logic.intf.appliers.UpdaterData( this.rs, this.serverState, this.oddl, this.args, argsToUpdate, this.dataLimit, this.privileges );
		    return result;
		}

		public virtual elmevio.logic.intf.appliers.UpdaterData setDataLimit( elmevio.odl.intf.types.query.DataLimit dataLimit )
		{
		SchemaException.ensure( dataLimit != null );
			elmevio.logic.intf.appliers.UpdaterData result = new elmevio.logic.intf.appliers.UpdaterData( this.rs, this.serverState, this.oddl, this.args, this.argsToUpdate, dataLimit, this.privileges );
		    return result;
		}

		public virtual elmevio.logic.intf.appliers.UpdaterData setPrivileges( elmevio.odl.intf.types.erschema.SchemaPrivileges privileges )
		{
		SchemaException.ensure( privileges != null );
			elmevio.logic.intf.appliers.UpdaterData result = new elmevio.logic.intf.appliers.UpdaterData( this.rs, this.serverState, this.oddl, this.args, this.argsToUpdate, this.dataLimit, privileges );
		    return result;
		}


		public override bool Equals(object obj)
		{
			bool result = false;
		if ( obj is elmevio.logic.intf.appliers.UpdaterData && this.eq( (elmevio.logic.intf.appliers.UpdaterData)obj ) )
		{
			result = true;
		}

			return result;
		}

		/// <summary>
		/// Null gives false and the same reference gives true; otherwise all seven helpers must
		/// agree.
		/// </summary>
		public virtual bool eq( elmevio.logic.intf.appliers.UpdaterData obj )
		{
			bool result = false;
		if ( obj == null )
		{
         result = false;
		}
		else if ( this == obj )
		{
         result = true;
		}
		else if ( elmevio.logic.intf.appliers.UpdaterData.eqRs( this, obj ) && elmevio.logic.intf.appliers.UpdaterData.eqServerState( this, obj ) && elmevio.logic.intf.appliers.UpdaterData.eqOddl( this, obj ) && elmevio.logic.intf.appliers.UpdaterData.eqArgs( this, obj ) && elmevio.logic.intf.appliers.UpdaterData.eqArgsToUpdate( this, obj ) && elmevio.logic.intf.appliers.UpdaterData.eqDataLimit( this, obj ) && elmevio.logic.intf.appliers.UpdaterData.eqPrivileges( this, obj ) )
		{
			result = true;
		};

			return result;
		}

		private static bool eqRs( elmevio.logic.intf.appliers.UpdaterData o1, elmevio.logic.intf.appliers.UpdaterData o2 )
		{
			elmevio.reportschema.document.ReportSchema f1 = o1.tryGetRs();
		elmevio.reportschema.document.ReportSchema f2 = o2.tryGetRs();

			bool result = false;
		// rs may be null on either side: two nulls match, a single null does not, and two schemas
		// are compared with ReportSchema.eq.
		if ( f1 == null && f2 == null || f1 != null && f2 != null && f1.eq( f2 ) )
		{
			result = true;
		}
		
		return result;
		}

		private static bool eqServerState( elmevio.logic.intf.appliers.UpdaterData o1, elmevio.logic.intf.appliers.UpdaterData o2 )
		{
			ServerState f1 = o1.getServerState();
		ServerState f2 = o2.getServerState();

			bool result = false;
		// Same null-aware pattern as eqRs, but serverState is required, so both sides are set and
		// ServerState.eq decides.
		if ( f1 == null && f2 == null || f1 != null && f2 != null && f1.eq( f2 ) )
		{
			result = true;
		}
		
		return result;
		}

		private static bool eqOddl( elmevio.logic.intf.appliers.UpdaterData o1, elmevio.logic.intf.appliers.UpdaterData o2 )
		{
			elmevio.odl.intf.types.erschema.AppODDLSchema f1 = o1.getOddl();
		elmevio.odl.intf.types.erschema.AppODDLSchema f2 = o2.getOddl();

			bool result = false;
		if ( f1 == null && f2 == null || f1 != null && f2 != null && f1.eq( f2 ) )
		{
			result = true;
		}
		
		return result;
		}

		private static bool eqArgs( elmevio.logic.intf.appliers.UpdaterData o1, elmevio.logic.intf.appliers.UpdaterData o2 )
		{
			elmevio.odl.intf.types.query.RSQueryArgs f1 = o1.getArgs();
		elmevio.odl.intf.types.query.RSQueryArgs f2 = o2.getArgs();

			bool result = false;
		if ( f1 == null && f2 == null || f1 != null && f2 != null && f1.eq( f2 ) )
		{
			result = true;
		}
		
		return result;
		}

		private static bool eqArgsToUpdate( elmevio.logic.intf.appliers.UpdaterData o1, elmevio.logic.intf.appliers.UpdaterData o2 )
		{
			elmevio.logic.intf.types.ArgNamesDict f1 = o1.getArgsToUpdate();
		elmevio.logic.intf.types.ArgNamesDict f2 = o2.getArgsToUpdate();

			bool result = false;
		if ( f1 == null && f2 == null || f1 != null && f2 != null && f1.eq( f2 ) )
		{
			result = true;
		}
		
		return result;
		}

		private static bool eqDataLimit( elmevio.logic.intf.appliers.UpdaterData o1, elmevio.logic.intf.appliers.UpdaterData o2 )
		{
			elmevio.odl.intf.types.query.DataLimit f1 = o1.getDataLimit();
		elmevio.odl.intf.types.query.DataLimit f2 = o2.getDataLimit();

			bool result = false;
		if ( f1 == null && f2 == null || f1 != null && f2 != null && f1.eq( f2 ) )
		{
			result = true;
		}
		
		return result;
		}

		private static bool eqPrivileges( elmevio.logic.intf.appliers.UpdaterData o1, elmevio.logic.intf.appliers.UpdaterData o2 )
		{
			elmevio.odl.intf.types.erschema.SchemaPrivileges f1 = o1.getPrivileges();
		elmevio.odl.intf.types.erschema.SchemaPrivileges f2 = o2.getPrivileges();

			bool result = false;
		if ( f1 == null && f2 == null || f1 != null && f2 != null && f1.eq( f2 ) )
		{
			result = true;
		}
		
		return result;
		}

		public override string ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
		buf.Append( "{" );
		// Only rs needs the "null" fallback; the other fields are always set and print through
		// their own ToString.
		buf.Append( "rs" ).Append( "=" ).Append( (object)this.tryGetRs() ?? "null" ).Append( ", " );
		buf.Append( "serverState" ).Append( "=" ).Append( this.getServerState() ).Append( ", " );
		buf.Append( "oddl" ).Append( "=" ).Append( this.getOddl() ).Append( ", " );
		buf.Append( "args" ).Append( "=" ).Append( this.getArgs() ).Append( ", " );
		buf.Append( "argsToUpdate" ).Append( "=" ).Append( this.getArgsToUpdate() ).Append( ", " );
		buf.Append( "dataLimit" ).Append( "=" ).Append( this.getDataLimit() ).Append( ", " );
		buf.Append( "privileges" ).Append( "=" ).Append( this.getPrivileges() );
		buf.Append( "}" );
		string result = buf.ToString();
		    return result;
		}

		public override int GetHashCode()
		{
			// Built once; later calls return the cached value.
			if ( this.hash == 0 )
		{
			int h = UpdaterData.TYPE_HASH;
			// A null rs adds only the constant. So a bundle with a null rs and one whose rs hashes
			// to 0 get the same term here, while eqRs still tells them apart.
			h = h ^ ( this.rs != null ? this.rs.GetHashCode() + -1345880175 : -1345880175 );
			// This and the following five fields are dereferenced with no null check, relying on
			// the rule kept by create and the set methods; each field adds its own constant before
			// the XOR.
			h = h ^ ( this.serverState.GetHashCode() + -1273315394 );
			h = h ^ ( this.oddl.GetHashCode() + -605792659 );
			h = h ^ ( this.args.GetHashCode() + -606196179 );
			h = h ^ ( this.argsToUpdate.GetHashCode() + 385040497 );
			h = h ^ ( this.dataLimit.GetHashCode() + 382474977 );
			h = h ^ ( this.privileges.GetHashCode() + 546111794 );
			// A fold that lands on 0 would look uncomputed, so TYPE_HASH is stored in its place.
			this.hash = h == 0 ? UpdaterData.TYPE_HASH : h;
		}
		
		return this.hash;
		}

		/// <summary>
		/// Public shallow copy of all seven references together with the cached hash.
		/// </summary>
		public new virtual object MemberwiseClone()
		{

			object result = base.MemberwiseClone();
		    return result;
		}
	}

}
