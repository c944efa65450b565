/*
 * Immutable command carrying one required ELState, compared by value. create and setLogic refuse
 * null, and the constructor is private, so getLogic never returns null. setLogic builds a new
 * command instead of altering this one. Equality defers to ELState.eq and hashing to
 * ELState.GetHashCode, with the hash computed once and cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.logic.intf.appliers
{
	public class UpdateCmd : ImmObject
	{
		private static readonly int TYPE_HASH = 54742929;
		private int hash;
		/// <summary>
		/// Required; both factories check it before the private constructor stores it.
		/// </summary>
		private readonly elmevio.logic.intf.types.ELState logic;

		private UpdateCmd( elmevio.logic.intf.types.ELState logic )
		{
			this.hash = 0;
			this.logic = logic;
		}

		public static elmevio.logic.intf.appliers.UpdateCmd create( elmevio.logic.intf.types.ELState logic )
		{
		SchemaException.ensure( logic != null );
			elmevio.logic.intf.appliers.UpdateCmd result = new elmevio.logic.intf.appliers.UpdateCmd( logic );
		    return result;
		}

		public virtual elmevio.logic.intf.types.ELState getLogic()
		{
			elmevio.logic.intf.types.ELState result = this.logic;
		    return result;
		}

		public virtual elmevio.logic.intf.appliers.UpdateCmd setLogic( elmevio.logic.intf.types.ELState logic )
		{
		SchemaException.ensure( logic != null );
			elmevio.logic.intf.appliers.UpdateCmd result = new elmevio.logic.intf.appliers.UpdateCmd( logic );
		    return result;
		}


		public override bool Equals(object obj)
		{
			bool result = false;
		if ( obj is elmevio.logic.intf.appliers.UpdateCmd && this.eq( (elmevio.logic.intf.appliers.UpdateCmd)obj ) )
		{
			result = true;
		}

			return result;
		}

		/// <summary>
		/// Null gives false, the same reference gives true, and otherwise the logic field decides.
		/// </summary>
		public virtual bool eq( elmevio.logic.intf.appliers.UpdateCmd obj )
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
		else if ( elmevio.logic.intf.appliers.UpdateCmd.eqLogic( this, obj ) )
		{
			result = true;
		};

			return result;
		}

		private static bool eqLogic( elmevio.logic.intf.appliers.UpdateCmd o1, elmevio.logic.intf.appliers.UpdateCmd o2 )
		{
			elmevio.logic.intf.types.ELState f1 = o1.getLogic();
		elmevio.logic.intf.types.ELState f2 = o2.getLogic();

			bool result = false;
		// Since logic is always set, this comes down to f1.eq(f2).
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
		buf.Append( "logic" ).Append( "=" ).Append( this.getLogic() );
		buf.Append( "}" );
		string result = buf.ToString();
		    return result;
		}

		public override int GetHashCode()
		{
			// Computed on the first call only; later calls return the stored value.
			if ( this.hash == 0 )
		{
			int h = UpdateCmd.TYPE_HASH;
			h = h ^ ( this.logic.GetHashCode() + -1602143218 );
			// A fold that lands on 0 would look uncomputed, so TYPE_HASH is stored instead.
			this.hash = h == 0 ? UpdateCmd.TYPE_HASH : h;
		}
		
		return this.hash;
		}

		/// <summary>
		/// Public shallow copy; the copy refers to the same logic object and keeps any cached hash.
		/// </summary>
		public new virtual object MemberwiseClone()
		{

			object result = base.MemberwiseClone();
		    return result;
		}
	}

}
