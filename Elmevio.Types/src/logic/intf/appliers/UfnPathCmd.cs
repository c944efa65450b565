/*
 * Immutable wrapper around one required file path, compared by value and hashed lazily. create and
 * setPath both reject a null path, and the constructor is private, so every instance holds a path.
 * setPath returns a new instance rather than changing this one.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.logic.intf.appliers
{
	public class UfnPathCmd : ImmObject
	{
		private static readonly int TYPE_HASH = 108240952;
		private int hash;
		/// <summary>
		/// Never null for any instance, because of the checks in create and setPath.
		/// </summary>
		private readonly FSPath path;

		private UfnPathCmd( FSPath path )
		{
			this.hash = 0;
			this.path = path;
		}

		public static elmevio.logic.intf.appliers.UfnPathCmd create( FSPath path )
		{
		SchemaException.ensure( path != null );
			elmevio.logic.intf.appliers.UfnPathCmd result = new elmevio.logic.intf.appliers.UfnPathCmd( path );
		    return result;
		}

		public virtual FSPath getPath()
		{
			FSPath result = this.path;
		    return result;
		}

		public virtual elmevio.logic.intf.appliers.UfnPathCmd setPath( FSPath path )
		{
		SchemaException.ensure( path != null );
			elmevio.logic.intf.appliers.UfnPathCmd result = new elmevio.logic.intf.appliers.UfnPathCmd( path );
		    return result;
		}


		public override bool Equals(object obj)
		{
			bool result = false;
		if ( obj is elmevio.logic.intf.appliers.UfnPathCmd && this.eq( (elmevio.logic.intf.appliers.UfnPathCmd)obj ) )
		{
			result = true;
		}

			return result;
		}

		/// <summary>
		/// Checks null first, then reference identity, then the path by value.
		/// </summary>
		public virtual bool eq( elmevio.logic.intf.appliers.UfnPathCmd obj )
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
		else if ( elmevio.logic.intf.appliers.UfnPathCmd.eqPath( this, obj ) )
		{
			result = true;
		};

			return result;
		}

		private static bool eqPath( elmevio.logic.intf.appliers.UfnPathCmd o1, elmevio.logic.intf.appliers.UfnPathCmd o2 )
		{
			FSPath f1 = o1.getPath();
		FSPath f2 = o2.getPath();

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
		// The path is always set, so this appends its ToString text.
		buf.Append( "path" ).Append( "=" ).Append( this.getPath() );
		buf.Append( "}" );
		string result = buf.ToString();
		    return result;
		}

		public override int GetHashCode()
		{
			if ( this.hash == 0 )
		{
			int h = UfnPathCmd.TYPE_HASH;
			// Calls path.GetHashCode with no null check, relying on the non-null rule kept by the
			// factories.
			h = h ^ ( this.path.GetHashCode() + -605765259 );
			// 0 is the empty-cache marker, so a computed 0 is stored as TYPE_HASH and later calls
			// skip the recomputation.
			this.hash = h == 0 ? UfnPathCmd.TYPE_HASH : h;
		}
		
		return this.hash;
		}

		/// <summary>
		/// Public shallow copy; the copy refers to the same path object and keeps the cached hash.
		/// </summary>
		public new virtual object MemberwiseClone()
		{

			object result = base.MemberwiseClone();
		    return result;
		}
	}

}
