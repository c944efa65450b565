/*
 * Immutable value holding an optional file path and a changed flag, compared by value and hashed
 * lazily. Instances come only from create, and each set method returns a new instance with one
 * field replaced, so a held reference never changes. Equals and eq compare both fields through the
 * private per-field helpers, and GetHashCode folds the same two fields, so instances that are eq
 * hash alike.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.logic.intf.appliers
{
	public class UfnDocument : ImmObject
	{
		/// <summary>
		/// Seed for the hash, and also the value stored when the fold comes out as 0, because 0
		/// marks the cache as empty.
		/// </summary>
		private static readonly int TYPE_HASH = -1311681512;
		/// <summary>
		/// Hash cache filled on the first GetHashCode call; it is not readonly so that call can
		/// write it.
		/// </summary>
		private int hash;
		/// <summary>
		/// May be null: create and setUfsFilePath accept null, and the equality helper, ToString
		/// and GetHashCode each handle it.
		/// </summary>
		private readonly FSPath ufsFilePath;
		private readonly bool isChanged;

		private UfnDocument( FSPath ufsFilePath, bool isChanged )
		{
			this.hash = 0;
			this.ufsFilePath = ufsFilePath;
			this.isChanged = isChanged;
		}

		public static elmevio.logic.intf.appliers.UfnDocument create( FSPath ufsFilePathOrNull, bool isChanged )
		{
			SchemaException.ensure( true );
			elmevio.logic.intf.appliers.UfnDocument result = new elmevio.logic.intf.appliers.UfnDocument( ufsFilePathOrNull, isChanged );
		    return result;
		}

		public virtual FSPath tryGetUfsFilePath()
		{
			FSPath result = this.ufsFilePath;
		    return result;
		}

		public virtual bool getIsChanged()
		{
			bool result = this.isChanged;
		    return result;
		}

		public virtual elmevio.logic.intf.appliers.UfnDocument setUfsFilePath( FSPath ufsFilePathOrNull )
		{
			// Keeps the current isChanged; the new instance starts with an empty hash cache.
			elmevio.logic.intf.appliers.UfnDocument result = new elmevio.logic.intf.appliers.UfnDocument( ufsFilePathOrNull, this.isChanged );
		    return result;
		}

		public virtual elmevio.logic.intf.appliers.UfnDocument setIsChanged( bool isChanged )
		{
		SchemaException.ensure(true);
			elmevio.logic.intf.appliers.UfnDocument result = new elmevio.logic.intf.appliers.UfnDocument( this.ufsFilePath, isChanged );
		    return result;
		}


		public override bool Equals(object obj)
		{
			bool result = false;
		// The is test gives false for null or any other type before eq runs.
		if ( obj is elmevio.logic.intf.appliers.UfnDocument && this.eq( (elmevio.logic.intf.appliers.UfnDocument)obj ) )
		{
			result = true;
		}

			return result;
		}

		public virtual bool eq( elmevio.logic.intf.appliers.UfnDocument obj )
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
		else if ( eqUfsFilePath( this, obj ) && elmevio.logic.intf.appliers.UfnDocument.eqIsChanged( this, obj ) )
		{
			result = true;
		};

			return result;
		}

		private static bool eqUfsFilePath( elmevio.logic.intf.appliers.UfnDocument o1, elmevio.logic.intf.appliers.UfnDocument o2 )
		{
			FSPath f1 = o1.tryGetUfsFilePath();
		FSPath f2 = o2.tryGetUfsFilePath();

			bool result = false;
		// Null matches only null; two set paths are compared with FSPath.eq.
		if ( f1 == null && f2 == null || f1 != null && f2 != null && f1.eq( f2 ) )
		{
			result = true;
		}
		
		return result;
		}

		private static bool eqIsChanged( elmevio.logic.intf.appliers.UfnDocument o1, elmevio.logic.intf.appliers.UfnDocument o2 )
		{
			bool f1 = o1.getIsChanged();
		bool f2 = o2.getIsChanged();

			bool result = f1 == f2;
		    return result;
		}

		public override string ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
		buf.Append( "{" );
		buf.Append( "ufsFilePath" ).Append( "=" ).Append( (object)this.tryGetUfsFilePath() ?? "null" ).Append( ", " );
		buf.Append( "isChanged" ).Append( "=" ).Append( this.getIsChanged() ? "true" : "false" );
		buf.Append( "}" );
		string result = buf.ToString();
		    return result;
		}

		public override int GetHashCode()
		{
			if ( this.hash == 0 )
		{
			int h = UfnDocument.TYPE_HASH;
			// A null path adds just the bare constant, so no GetHashCode call is needed for it.
			h = h ^ ( this.ufsFilePath != null ? this.ufsFilePath.GetHashCode() + -1232945517 : -1232945517 );
			// The two flag values add different constants, so flipping isChanged changes the hash.
			h = h ^ ( this.isChanged ? 922885850 : -922885851 );
			this.hash = h == 0 ? UfnDocument.TYPE_HASH : h;
		}
		
		return this.hash;
		}

		/// <summary>
		/// Public member hiding the protected object one; the shallow copy also carries the cached
		/// hash.
		/// </summary>
		public new virtual object MemberwiseClone()
		{

			object result = base.MemberwiseClone();
		    return result;
		}
	}

}
