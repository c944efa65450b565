using System;


namespace elmevio.logic.intf.types
{
	/// <summary>
	/// **
	///	 * Command to insert page number.
	///	 * 
	///	 * @javatypes
	///	 *     headerOrFooter : PageNumberPlace
	///	 *     pageAlign : PageNumberAlign
	///	 *     firstlastPgNr : FirstLastInsertPgNr
	///	 
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InsertPageNumberCmd : schema.runtime.datatypes.ImmObject
	{
		//////////////////////////////////////////////////////////////////////////////
		/// Constructors
		//////////////////////////////////////////////////////////////////////////////
		/// 
		/// <summary> Constructors, constructs a new instance of this type. This constructor
		/// is <em>private</em>. Use the <code>create</code> method to create a new
		/// value.
		/// 
		/// </summary>
		/// <seealso cref="create">
		/// </seealso>
		private InsertPageNumberCmd( string userId, elmevio.odl.intf.types.erschema.ERSchema schema, PageNumberPlace headerOrFooter, PageNumberAlign pageAlign, FirstLastInsertPgNr firstLastPgNr, elmevio.manip.intf.types.NewElemStyle style, int pageCount )

		///////// Store field values
		{
			
			
			//Init hash code
			hash=0;
			// The constructor only stores values. All invariant checks live in create and the
			// setters, so every new instance must go through one of them.
			this.userId=userId;
			this.schema=schema;
			this.headerOrFooter=headerOrFooter;
			this.pageAlign=pageAlign;
			this.firstLastPgNr=firstLastPgNr;
			this.style=style;
			this.pageCount=pageCount;
		}
		
		/// <summary> static factory method for the class InsertPageNumberCmd
		/// 
		/// </summary>
		/// <exception cref=""> SchemaException
		/// if invariants are violated
		/// 
		/// </exception>
		public static InsertPageNumberCmd create( string userId, elmevio.odl.intf.types.erschema.ERSchema schema, PageNumberPlace headerOrFooter, PageNumberAlign pageAlign, FirstLastInsertPgNr firstLastPgNr, elmevio.manip.intf.types.NewElemStyle style, int pageCount )

		///////// Check invariants
		{
			// Each ensure states one invariant, and a violated one is reported as SchemaException.
			// userId and the five object fields must be non-null.
			global::schema.runtime.err.SchemaException.ensure( userId != null );
			global::schema.runtime.err.SchemaException.ensure( schema != null );
			global::schema.runtime.err.SchemaException.ensure( headerOrFooter != null );
			global::schema.runtime.err.SchemaException.ensure( pageAlign != null );
			global::schema.runtime.err.SchemaException.ensure( firstLastPgNr != null );
			global::schema.runtime.err.SchemaException.ensure( style != null );
			// pageCount has no condition beyond its type, so any int is accepted, including zero
			// or a negative count.
			global::schema.runtime.err.SchemaException.ensure( true );
			
			return (new InsertPageNumberCmd( userId, schema, headerOrFooter, pageAlign, firstLastPgNr, style, pageCount ));
		}
		
		//////////////////////////////////////////////////////////////////////////////
		/// Getters
		//////////////////////////////////////////////////////////////////////////////
		/// <summary> Get the value of userId.</summary>
		public virtual string getUserId() 
		{
			string result = this.userId;
			return result;
		}
		
		/// <summary> Get the value of schema.</summary>
		public virtual elmevio.odl.intf.types.erschema.ERSchema getSchema() 
		{
			elmevio.odl.intf.types.erschema.ERSchema result = this.schema;
			return result;
		}
		
		/// <summary> Get the value of headerOrFooter.</summary>
		public virtual PageNumberPlace getHeaderOrFooter() 
		{
			PageNumberPlace result = this.headerOrFooter;
			return result;
		}
		
		/// <summary> Get the value of pageAlign.</summary>
		public virtual PageNumberAlign getPageAlign() 
		{
			PageNumberAlign result = this.pageAlign;
			return result;
		}
		
		/// <summary> Get the value of firstLastPgNr.</summary>
		public virtual FirstLastInsertPgNr getFirstLastPgNr() 
		{
			FirstLastInsertPgNr result = this.firstLastPgNr;
			return result;
		}
		
		/// <summary> Get the value of style.</summary>
		public virtual elmevio.manip.intf.types.NewElemStyle getStyle() 
		{
			elmevio.manip.intf.types.NewElemStyle result = this.style;
			return result;
		}
		
		/// <summary> Get the value of pageCount.</summary>
		public virtual int getPageCount() 
		{
			int result = this.pageCount;
			return result;
		}

		
		//////////////////////////////////////////////////////////////////////////////
		/// Setters
		//////////////////////////////////////////////////////////////////////////////
		/// <summary> Set the value of userId.</summary>
		public virtual InsertPageNumberCmd setUserId( string userId ) 
		{
			global::schema.runtime.err.SchemaException.ensure( userId != null );
			
			// Setters never change this instance; they return a new one with a single field
			// replaced. The parameter shadows the field of the same name, so the new value comes
			// from the argument and every other field from this instance. The new instance starts
			// with an uncomputed hash.
			return (new InsertPageNumberCmd( userId, this.schema, headerOrFooter, pageAlign, firstLastPgNr, style, pageCount ));
		}
		
		/// <summary> Set the value of schema.</summary>
		public virtual InsertPageNumberCmd setSchema( elmevio.odl.intf.types.erschema.ERSchema schema ) 
		{
			global::schema.runtime.err.SchemaException.ensure( schema != null );
			
			// Here the parameter is named schema, so the bare name is the argument. The other
			// setters write this.schema to take the field.
			return (new InsertPageNumberCmd( userId, schema, headerOrFooter, pageAlign, firstLastPgNr, style, pageCount ));
		}
		
		/// <summary> Set the value of headerOrFooter.</summary>
		public virtual InsertPageNumberCmd setHeaderOrFooter( PageNumberPlace headerOrFooter ) 
		{
			global::schema.runtime.err.SchemaException.ensure( headerOrFooter != null );
			
			return (new InsertPageNumberCmd( userId, this.schema, headerOrFooter, pageAlign, firstLastPgNr, style, pageCount ));
		}
		
		/// <summary> Set the value of pageAlign.</summary>
		public virtual InsertPageNumberCmd setPageAlign( PageNumberAlign pageAlign ) 
		{
			global::schema.runtime.err.SchemaException.ensure( pageAlign != null );
			
			return (new InsertPageNumberCmd( userId, this.schema, headerOrFooter, pageAlign, firstLastPgNr, style, pageCount ));
		}
		
		/// <summary> Set the value of firstLastPgNr.</summary>
		public virtual InsertPageNumberCmd setFirstLastPgNr( FirstLastInsertPgNr firstLastPgNr ) 
		{
			global::schema.runtime.err.SchemaException.ensure( firstLastPgNr != null );
			
			return (new InsertPageNumberCmd( userId, this.schema, headerOrFooter, pageAlign, firstLastPgNr, style, pageCount ));
		}
		
		/// <summary> Set the value of style.</summary>
		public virtual InsertPageNumberCmd setStyle( elmevio.manip.intf.types.NewElemStyle style ) 
		{
			global::schema.runtime.err.SchemaException.ensure( style != null );
			
			return (new InsertPageNumberCmd( userId, this.schema, headerOrFooter, pageAlign, firstLastPgNr, style, pageCount ));
		}
		
		/// <summary> Set the value of pageCount.</summary>
		public virtual InsertPageNumberCmd setPageCount( int pageCount ) 
		{
			// As in create, any int is accepted for pageCount.
			global::schema.runtime.err.SchemaException.ensure( true );
			
			return (new InsertPageNumberCmd( userId, this.schema, headerOrFooter, pageAlign, firstLastPgNr, style, pageCount ));
		}

		//////////////////////////////////////////////////////////////////////////////
		/// equals/hashcode
		//////////////////////////////////////////////////////////////////////////////
		public override bool Equals( object obj )
{ return ((obj is InsertPageNumberCmd) && eq( (InsertPageNumberCmd) obj ));
}
/// <summary> Check if two values of this type are equal.</summary>
public virtual bool eq( InsertPageNumberCmd obj ) 
		{
			bool retValue;
			
			// The null test comes first, so eq(null) returns false rather than failing. The
			// same-reference test then skips the field comparisons.
			if (obj == null)
				retValue = false;
			
				else if (this == obj)
				// Equal since they are the same object.
				retValue = true;
			else
				retValue = eqUserId( this, obj ) && eqSchema( this, obj ) && eqHeaderOrFooter( this, obj ) && eqPageAlign( this, obj ) && eqFirstLastPgNr( this, obj ) && eqStyle( this, obj ) && eqPageCount( this, obj );
			
			return retValue;
		}
		
		/// <summary> Checks if the two values are equal in respect of the field userId
		/// defined in type InsertPageNumberCmd
		/// 
		/// </summary>
		private static bool eqUserId( InsertPageNumberCmd o1, InsertPageNumberCmd o2 ) 
		{
			string v1 = o1.getUserId();
			string v2 = o2.getUserId();
			
			// Null equals only null. string.Equals is an ordinal comparison, so userIds that
			// differ only in case are not equal.
			bool result = (v1 == null ? v2 == null : (v2 != null && (v1.Equals(v2))));
			
			return result;
		}
		
		/// <summary> Checks if the two values are equal in respect of the field schema
		/// defined in type InsertPageNumberCmd
		/// 
		/// </summary>
		private static bool eqSchema( InsertPageNumberCmd o1, InsertPageNumberCmd o2 ) 
		{
			elmevio.odl.intf.types.erschema.ERSchema v1 = o1.getSchema();
			elmevio.odl.intf.types.erschema.ERSchema v2 = o2.getSchema();
			
			// Object fields are compared with their own eq method, so equality here depends on how
			// each field type defines eq.
			bool result = (v1 == null ? v2 == null : (v2 != null && (v1.eq(v2))));
			
			return result;
		}
		
		/// <summary> Checks if the two values are equal in respect of the field
		/// headerOrFooter defined in type InsertPageNumberCmd
		/// 
		/// </summary>
		private static bool eqHeaderOrFooter( InsertPageNumberCmd o1, InsertPageNumberCmd o2 ) 
		{
			PageNumberPlace v1 = o1.getHeaderOrFooter();
			PageNumberPlace v2 = o2.getHeaderOrFooter();
			
			bool result = (v1 == null ? v2 == null : (v2 != null && (v1.eq(v2))));
			
			return result;
		}
		
		/// <summary> Checks if the two values are equal in respect of the field pageAlign
		/// defined in type InsertPageNumberCmd
		/// 
		/// </summary>
		private static bool eqPageAlign( InsertPageNumberCmd o1, InsertPageNumberCmd o2 ) 
		{
			PageNumberAlign v1 = o1.getPageAlign();
			PageNumberAlign v2 = o2.getPageAlign();
			
			bool result = (v1 == null ? v2 == null : (v2 != null && (v1.eq(v2))));
			
			return result;
		}
		
		/// <summary> Checks if the two values are equal in respect of the field
		/// firstLastPgNr defined in type InsertPageNumberCmd
		/// 
		/// </summary>
		private static bool eqFirstLastPgNr( InsertPageNumberCmd o1, InsertPageNumberCmd o2 ) 
		{
			FirstLastInsertPgNr v1 = o1.getFirstLastPgNr();
			FirstLastInsertPgNr v2 = o2.getFirstLastPgNr();
			
			bool result = (v1 == null ? v2 == null : (v2 != null && (v1.eq(v2))));
			
			return result;
		}
		
		/// <summary> Checks if the two values are equal in respect of the field style
		/// defined in type InsertPageNumberCmd
		/// 
		/// </summary>
		private static bool eqStyle( InsertPageNumberCmd o1, InsertPageNumberCmd o2 ) 
		{
			elmevio.manip.intf.types.NewElemStyle v1 = o1.getStyle();
			elmevio.manip.intf.types.NewElemStyle v2 = o2.getStyle();
			
			bool result = (v1 == null ? v2 == null : (v2 != null && (v1.eq(v2))));
			
			return result;
		}
		
		/// <summary> Checks if the two values are equal in respect of the field pageCount
		/// defined in type InsertPageNumberCmd
		/// 
		/// </summary>
		private static bool eqPageCount( InsertPageNumberCmd o1, InsertPageNumberCmd o2 ) 
		{
			int v1 = o1.getPageCount();
			int v2 = o2.getPageCount();
			
			bool result = v1 == v2;
			
			return result;
		}
		
		/// <summary> Converts the value to a string.</summary>
		public  override string ToString() 
		{
			string val = null;
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			
			result.Append( ("{" + "userId" + "=") );
			// StringBuilder.Append writes nothing for a null argument, so a null field would show
			// as an empty value after "=". Object fields are rendered through their own ToString.
			result.Append( this.getUserId() );
			result.Append( (", " + "schema" + "=") );
			result.Append( this.getSchema() );
			result.Append( (", " + "headerOrFooter" + "=") );
			result.Append( this.getHeaderOrFooter() );
			result.Append( (", " + "pageAlign" + "=") );
			result.Append( this.getPageAlign() );
			result.Append( (", " + "firstLastPgNr" + "=") );
			result.Append( this.getFirstLastPgNr() );
			result.Append( (", " + "style" + "=") );
			result.Append( this.getStyle() );
			result.Append( (", " + "pageCount" + "=") );
			result.Append( this.getPageCount() );
			result.Append( "}" );
			
			val = result.ToString();
			
			return val;
		}
		
		/// <summary> type hashcode.</summary>
		private const int TYPE_HASH = 1230886153;
		
		/// <summary> Computed hashCode.</summary>
		private int hash;
		
		private readonly string userId;
		private readonly elmevio.odl.intf.types.erschema.ERSchema schema;
		private readonly PageNumberPlace headerOrFooter;
		private readonly PageNumberAlign pageAlign;
		private readonly FirstLastInsertPgNr firstLastPgNr;
		private readonly elmevio.manip.intf.types.NewElemStyle style;
		private readonly int pageCount;
		
		
public override int GetHashCode()
		{
			
			// The hash is computed on the first call and then cached in the hash field. Computing
			// it again gives the same result, because it reads only readonly fields.
			if (hash == 0)
				// Need to compute hashcode.
			
			{
				int tmp;
				
				// The hash starts from the per-type constant. Each field's hash, plus its own
				// fixed offset, is then XORed in. Each term is independent of tmp and XOR is
				// order-independent, so reordering these lines does not change the result.
				tmp = TYPE_HASH;
				
				// userId is hashed with the J# runtime's string hash, and a null userId
				// contributes only the offset. Strings that are equal under string.Equals in
				// eqUserId get the same hash, which keeps Equals and GetHashCode consistent.
				tmp ^= ( + 2134472598 + (this.getUserId() == null?0:com.ms.vjsharp.lang.StringImpl.hashCode(this.getUserId())));

				// schema, headerOrFooter, pageAlign, firstLastPgNr and style are dereferenced here
				// without a null test. This relies on create and every setter rejecting null for
				// them, since apart from cloning those are the only ways an instance is built.
				tmp ^= this.getSchema().GetHashCode() + 2062515953 ;

				tmp ^= this.getHeaderOrFooter().GetHashCode() + 230874203 ;

				tmp ^= this.getPageAlign().GetHashCode() + 1619655270 ;

				tmp ^= this.getFirstLastPgNr().GetHashCode() + 1713399121 ;

				tmp ^= this.getStyle().GetHashCode() + -1595512223 ;
				// This is int arithmetic and wraps in the default unchecked context. For example,
				// pageCount 600000000 gives 2221603440, which wraps to -2073363856. Any pageCount
				// therefore still yields a hash.
				tmp ^= (this.getPageCount() + 1621603440 );
				
				// A computed hash that comes out as 0 is replaced by TYPE_HASH. The hash field
				// uses 0 to mean "not yet computed", so without this swap such a value would be
				// recomputed on every call. Because every field is readonly, the cached value
				// stays valid for the life of the instance.
				hash = tmp == 0?TYPE_HASH:tmp;
			}
			
			return hash;
		}
		
/// <summary> Makes a copy of the value.
/// 
/// </summary>
/// <exception cref=""> CloneNotSupportedException
/// if the object's class does not support the Cloneable interface.
/// Subclasses that override the clone method can also throw this
/// exception to indicate that an instance cannot be cloned.
/// 
/// </exception>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[com.ms.vjsharp.cor.JavaFlags(4227076)]
public virtual System.Object MemberwiseClone()
{
	// The value returned by ObjectImpl.clone is discarded, and the copy handed back comes from
	// base.MemberwiseClone. Any exception thrown by ObjectImpl.clone propagates before a copy is
	// made.
	com.ms.vjsharp.lang.ObjectImpl.clone( this );
	// The base qualifier is required. This method hides Object.MemberwiseClone, so an unqualified
	// call would recurse into itself. The copy is shallow: it shares the field objects and carries
	// over the cached hash, which stays correct because the fields are identical.
	System.Object result = base.MemberwiseClone();
	return result;
}
	}
	/// <summary> **
	///	 * Command to add row. And all following to new pages, if necessary.
	///	 
	/// </summary>
	// @javatypes
	//     userId : String
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InsertRowCmd : schema.runtime.datatypes.ImmObject
	{
		//////////////////////////////////////////////////////////////////////////////
		/// Constructors
		//////////////////////////////////////////////////////////////////////////////
		/// 
		/// <summary> Constructors, constructs a new instance of this type. This constructor
		/// is <em>private</em>. Use the <code>create</code> method to create a new
		/// value.
		/// 
		/// </summary>
		/// <seealso cref="create">
		/// </seealso>
		private InsertRowCmd( string userId )

		///////// Store field values
		{
			
			
			//Init hash code
			hash=0;
			this.userId=userId;
		}
		
		/// <summary> static factory method for the class InsertRowCmd
		/// 
		/// </summary>
		/// <exception cref=""> SchemaException
		/// if invariants are violated
		/// 
		/// </exception>
		public static InsertRowCmd create( string userId )

		///////// Check invariants
		{
			// userId is the only field and must be non-null.
			schema.runtime.err.SchemaException.ensure( userId != null );
			
			return (new InsertRowCmd( userId ));
		}
		
		//////////////////////////////////////////////////////////////////////////////
		/// Getters
		//////////////////////////////////////////////////////////////////////////////
		/// <summary> Get the value of userId.</summary>
		public virtual string getUserId() 
		{
			string result = this.userId;
			return result;
		}

		
		//////////////////////////////////////////////////////////////////////////////
		/// Setters
		//////////////////////////////////////////////////////////////////////////////
		/// <summary> Set the value of userId.</summary>
		public virtual InsertRowCmd setUserId( string userId ) 
		{
			schema.runtime.err.SchemaException.ensure( userId != null );
			
			// This returns a new command and leaves this one unchanged.
			return (new InsertRowCmd( userId ));
		}

		//////////////////////////////////////////////////////////////////////////////
		/// equals/hashcode
		//////////////////////////////////////////////////////////////////////////////
		public override bool Equals( object obj )
{ return ((obj is InsertRowCmd) && eq( (InsertRowCmd) obj ));
}
/// <summary> Check if two values of this type are equal.</summary>
public virtual bool eq( InsertRowCmd obj ) 
		{
			bool retValue;
			
			if (obj == null)
				retValue = false;
			
				else if (this == obj)
				// Equal since they are the same object.
				retValue = true;
			else
				retValue = eqUserId( this, obj );
			
			return retValue;
		}
		
		/// <summary> Checks if the two values are equal in respect of the field userId
		/// defined in type InsertRowCmd
		/// 
		/// </summary>
		private static bool eqUserId( InsertRowCmd o1, InsertRowCmd o2 ) 
		{
			string v1 = o1.getUserId();
			string v2 = o2.getUserId();
			
			bool result = (v1 == null ? v2 == null : (v2 != null && (v1.Equals(v2))));
			
			return result;
		}
		
		/// <summary> Converts the value to a string.</summary>
		public  override string ToString() 
		{
			string val = null;
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			
			result.Append( ("{" + "userId" + "=") );
			result.Append( this.getUserId() );
			result.Append( "}" );
			
			val = result.ToString();
			
			return val;
		}
		
		/// <summary> type hashcode.</summary>
		private const int TYPE_HASH = 885267769;
		
		/// <summary> Computed hashCode.</summary>
		private int hash;
		
		private readonly string userId;
		
		
public override int GetHashCode()
		{
			
			if (hash == 0)
				// Need to compute hashcode.
			
			{
				int tmp;
				
				tmp = TYPE_HASH;
				
				// This uses the same string hash scheme as InsertPageNumberCmd. With a single
				// field, equal userIds always give equal hashes.
				tmp ^= ( + 2134472598 + (this.getUserId() == null?0:com.ms.vjsharp.lang.StringImpl.hashCode(this.getUserId())));
				
				hash = tmp == 0?TYPE_HASH:tmp;
			}
			
			return hash;
		}
		
/// <summary> Makes a copy of the value.
/// 
/// </summary>
/// <exception cref=""> CloneNotSupportedException
/// if the object's class does not support the Cloneable interface.
/// Subclasses that override the clone method can also throw this
/// exception to indicate that an instance cannot be cloned.
/// 
/// </exception>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[com.ms.vjsharp.cor.JavaFlags(4227076)]
public virtual System.Object MemberwiseClone()
{
	com.ms.vjsharp.lang.ObjectImpl.clone( this );
	System.Object result = base.MemberwiseClone();
	return result;
}
	}
	/// <summary>
	/// InsertState holds two flags that say whether a column and whether a row may be inserted.
	/// create places no condition on either flag, so all four combinations are valid.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InsertState : schema.runtime.datatypes.ImmObject
	{
		//////////////////////////////////////////////////////////////////////////////
		/// Constructors
		//////////////////////////////////////////////////////////////////////////////
		/// 
		/// <summary> Constructors, constructs a new instance of this type. This constructor
		/// is <em>private</em>. Use the <code>create</code> method to create a new
		/// value.
		/// 
		/// </summary>
		/// <seealso cref="create">
		/// </seealso>
		private InsertState( bool canInsertCol, bool canInsertRow )
		{
			
			
			//Init hash code
			hash=0;
			this.canInsertCol=canInsertCol;
			this.canInsertRow=canInsertRow;
		}
		
		/// <summary> static factory method for the class InsertState
		/// 
		/// </summary>
		/// <exception cref=""> SchemaException
		/// if invariants are violated
		/// 
		/// </exception>
		public static InsertState create( bool canInsertCol, bool canInsertRow )

		///////// Check invariants
		{
			schema.runtime.err.SchemaException.ensure( true );
			schema.runtime.err.SchemaException.ensure( true );
			
			return (new InsertState( canInsertCol, canInsertRow ));
		}
		
		//////////////////////////////////////////////////////////////////////////////
		/// Getters
		//////////////////////////////////////////////////////////////////////////////
		/// <summary> Get the value of canInsertCol.</summary>
		public virtual bool getCanInsertCol() 
		{
			bool result = this.canInsertCol;
			return result;
		}
		
		/// <summary> Get the value of canInsertRow.</summary>
		public virtual bool getCanInsertRow() 
		{
			bool result = this.canInsertRow;
			return result;
		}

		
		//////////////////////////////////////////////////////////////////////////////
		/// Setters
		//////////////////////////////////////////////////////////////////////////////
		/// <summary> Set the value of canInsertCol.</summary>
		public virtual InsertState setCanInsertCol( bool canInsertCol ) 
		{
			schema.runtime.err.SchemaException.ensure( true );
			
			return (new InsertState( canInsertCol, canInsertRow ));
		}
		
		/// <summary> Set the value of canInsertRow.</summary>
		public virtual InsertState setCanInsertRow( bool canInsertRow ) 
		{
			schema.runtime.err.SchemaException.ensure( true );
			
			// The other flag is copied from this instance, and this instance is left unchanged.
			return (new InsertState( canInsertCol, canInsertRow ));
		}

		//////////////////////////////////////////////////////////////////////////////
		/// equals/hashcode
		//////////////////////////////////////////////////////////////////////////////
		public override bool Equals( object obj )
{ return ((obj is InsertState) && eq( (InsertState) obj ));
}
/// <summary> Check if two values of this type are equal.</summary>
public virtual bool eq( InsertState obj ) 
		{
			bool retValue;
			
			if (obj == null)
				retValue = false;
			
				else if (this == obj)
				// Equal since they are the same object.
				retValue = true;
			else
				retValue = eqCanInsertCol( this, obj ) && eqCanInsertRow( this, obj );
			
			return retValue;
		}
		
		/// <summary> Checks if the two values are equal in respect of the field
		/// canInsertCol defined in type InsertState
		/// 
		/// </summary>
		private static bool eqCanInsertCol( InsertState o1, InsertState o2 ) 
		{
			bool v1 = o1.getCanInsertCol();
			bool v2 = o2.getCanInsertCol();
			
			bool result = v1 == v2;
			
			return result;
		}
		
		/// <summary> Checks if the two values are equal in respect of the field
		/// canInsertRow defined in type InsertState
		/// 
		/// </summary>
		private static bool eqCanInsertRow( InsertState o1, InsertState o2 ) 
		{
			bool v1 = o1.getCanInsertRow();
			bool v2 = o2.getCanInsertRow();
			
			bool result = v1 == v2;
			
			return result;
		}
		
		/// <summary> Converts the value to a string.</summary>
		public  override string ToString() 
		{
			string val = null;
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			
			result.Append( ("{" + "canInsertCol" + "=") );
			// The booleans are written as lower-case "true" and "false". Appending the bool
			// directly would give "True" or "False" from Boolean.ToString.
			result.Append( this.getCanInsertCol() ? "true" : "false" );
			result.Append( (", " + "canInsertRow" + "=") );
			result.Append( this.getCanInsertRow() ? "true" : "false" );
			result.Append( "}" );
			
			val = result.ToString();
			
			return val;
		}
		
		/// <summary> type hashcode.</summary>
		private const int TYPE_HASH = 1553630520;
		
		/// <summary> Computed hashCode.</summary>
		private int hash;
		
		private readonly bool canInsertCol;
		private readonly bool canInsertRow;
		
		
public override int GetHashCode()
		{
			
			if (hash == 0)
				// Need to compute hashcode.
			
			{
				int tmp;
				
				tmp = TYPE_HASH;
				// For each flag, the true and false contributions are bitwise complements:
				// ~433493863 is -433493864. Two values that differ in one flag therefore differ in
				// every bit of the pre-swap hash, so they never share a hash.
				tmp ^= this.getCanInsertCol()?433493863:-433493864;
tmp ^= this.getCanInsertRow()?433508289:-433508290;
				
				hash = tmp == 0?TYPE_HASH:tmp;
			}
			
			return hash;
		}
		
/// <summary> Makes a copy of the value.
/// 
/// </summary>
/// <exception cref=""> CloneNotSupportedException
/// if the object's class does not support the Cloneable interface.
/// Subclasses that override the clone method can also throw this
/// exception to indicate that an instance cannot be cloned.
/// 
/// </exception>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[com.ms.vjsharp.cor.JavaFlags(4227076)]
public virtual System.Object MemberwiseClone()
{
	com.ms.vjsharp.lang.ObjectImpl.clone( this );
	System.Object result = base.MemberwiseClone();
	return result;
}
	}
	/// <summary>
	/// LayoutDirtyState wraps the current page of a layout that needs updating. currentPage must be
	/// non-null.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LayoutDirtyState : schema.runtime.datatypes.ImmObject
	{
		//////////////////////////////////////////////////////////////////////////////
		/// Constructors
		//////////////////////////////////////////////////////////////////////////////
		/// 
		/// <summary> Constructors, constructs a new instance of this type. This constructor
		/// is <em>private</em>. Use the <code>create</code> method to create a new
		/// value.
		/// 
		/// </summary>
		/// <seealso cref="create">
		/// </seealso>
		private LayoutDirtyState( CurrentPageNo currentPage )

		///////// Store field values
		{
			
			
			//Init hash code
			hash=0;
			this.currentPage=currentPage;
		}
		
		/// <summary> static factory method for the class LayoutDirtyState
		/// 
		/// </summary>
		/// <exception cref=""> SchemaException
		/// if invariants are violated
		/// 
		/// </exception>
		public static LayoutDirtyState create( CurrentPageNo currentPage )

		///////// Check invariants
		{
			schema.runtime.err.SchemaException.ensure( currentPage != null );
			
			return (new LayoutDirtyState( currentPage ));
		}
		
		//////////////////////////////////////////////////////////////////////////////
		/// Getters
		//////////////////////////////////////////////////////////////////////////////
		/// <summary> Get the value of currentPage.</summary>
		public virtual CurrentPageNo getCurrentPage() 
		{
			CurrentPageNo result = this.currentPage;
			return result;
		}

		
		//////////////////////////////////////////////////////////////////////////////
		/// Setters
		//////////////////////////////////////////////////////////////////////////////
		/// <summary> Set the value of currentPage.</summary>
		public virtual LayoutDirtyState setCurrentPage( CurrentPageNo currentPage ) 
		{
			schema.runtime.err.SchemaException.ensure( currentPage != null );
			
			// This returns a new state and leaves this one unchanged.
			return (new LayoutDirtyState( currentPage ));
		}

		//////////////////////////////////////////////////////////////////////////////
		/// equals/hashcode
		//////////////////////////////////////////////////////////////////////////////
		public override bool Equals( object obj )
{ return ((obj is LayoutDirtyState) && eq( (LayoutDirtyState) obj ));
}
/// <summary> Check if two values of this type are equal.</summary>
public virtual bool eq( LayoutDirtyState obj ) 
		{
			bool retValue;
			
			if (obj == null)
				retValue = false;
			
				else if (this == obj)
				// Equal since they are the same object.
				retValue = true;
			else
				retValue = eqCurrentPage( this, obj );
			
			return retValue;
		}
		
		/// <summary> Checks if the two values are equal in respect of the field
		/// currentPage defined in type LayoutDirtyState
		/// 
		/// </summary>
		private static bool eqCurrentPage( LayoutDirtyState o1, LayoutDirtyState o2 ) 
		{
			CurrentPageNo v1 = o1.getCurrentPage();
			CurrentPageNo v2 = o2.getCurrentPage();
			
			// Page numbers are compared with CurrentPageNo.eq, not by reference.
			bool result = (v1 == null ? v2 == null : (v2 != null && (v1.eq(v2))));
			
			return result;
		}
		
		/// <summary> Converts the value to a string.</summary>
		public  override string ToString() 
		{
			string val = null;
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			
			result.Append( ("{" + "currentPage" + "=") );
			result.Append( this.getCurrentPage() );
			result.Append( "}" );
			
			val = result.ToString();
			
			return val;
		}
		
		/// <summary> type hashcode.</summary>
		private const int TYPE_HASH = -313167159;
		
		/// <summary> Computed hashCode.</summary>
		private int hash;
		
		private readonly CurrentPageNo currentPage;
		
		
public override int GetHashCode()
		{
			
			if (hash == 0)
				// Need to compute hashcode.
			
			{
				int tmp;
				
				tmp = TYPE_HASH;
				
				// currentPage is dereferenced without a null test. This relies on the non-null
				// checks in create and setCurrentPage.
				tmp ^= ( this.getCurrentPage().GetHashCode() + 97466456 );
				
				hash = tmp == 0?TYPE_HASH:tmp;
			}
			
			return hash;
		}
		
/// <summary> Makes a copy of the value.
/// 
/// </summary>
/// <exception cref=""> CloneNotSupportedException
/// if the object's class does not support the Cloneable interface.
/// Subclasses that override the clone method can also throw this
/// exception to indicate that an instance cannot be cloned.
/// 
/// </exception>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[com.ms.vjsharp.cor.JavaFlags(4227076)]
public virtual System.Object MemberwiseClone()
{
	com.ms.vjsharp.lang.ObjectImpl.clone( this );
	System.Object result = base.MemberwiseClone();
	return result;
}
	}
	///*
	///    @javatypes
	///      listing : String
	///      error : DataErrorInfo
	///  */
	///  
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ListingError : schema.runtime.datatypes.ImmObject
	{
		//////////////////////////////////////////////////////////////////////////////
		/// Constructors
		//////////////////////////////////////////////////////////////////////////////
		/// 
		/// <summary> Constructors, constructs a new instance of this type. This constructor
		/// is <em>private</em>. Use the <code>create</code> method to create a new
		/// value.
		/// 
		/// </summary>
		/// <seealso cref="create">
		/// </seealso>
		private ListingError( string listing, elmevio.odl.intf.types.datatypes.DataErrorInfo error )

		///////// Store field values
		{
			
			
			//Init hash code
			hash=0;
			this.listing=listing;
			this.error=error;
		}
		
		/// <summary> static factory method for the class ListingError
		/// 
		/// </summary>
		/// <exception cref=""> SchemaException
		/// if invariants are violated
		/// 
		/// </exception>
		public static ListingError create( string listing, elmevio.odl.intf.types.datatypes.DataErrorInfo error )

		///////// Check invariants
		{
			// listing and error must both be non-null. Only null is rejected, so an empty listing
			// string passes.
			schema.runtime.err.SchemaException.ensure( listing != null );
			schema.runtime.err.SchemaException.ensure( error != null );
			
			return (new ListingError( listing, error ));
		}
		
		//////////////////////////////////////////////////////////////////////////////
		/// Getters
		//////////////////////////////////////////////////////////////////////////////
		/// <summary> Get the value of listing.</summary>
		public virtual string getListing() 
		{
			string result = this.listing;
			return result;
		}
		
		/// <summary> Get the value of error.</summary>
		public virtual elmevio.odl.intf.types.datatypes.DataErrorInfo getError() 
		{
			elmevio.odl.intf.types.datatypes.DataErrorInfo result = this.error;
			return result;
		}

		
		//////////////////////////////////////////////////////////////////////////////
		/// Setters
		//////////////////////////////////////////////////////////////////////////////
		/// <summary> Set the value of listing.</summary>
		public virtual ListingError setListing( string listing ) 
		{
			schema.runtime.err.SchemaException.ensure( listing != null );
			
			// The error is copied from this instance, and a new ListingError is returned.
			return (new ListingError( listing, error ));
		}
		
		/// <summary> Set the value of error.</summary>
		public virtual ListingError setError( elmevio.odl.intf.types.datatypes.DataErrorInfo error ) 
		{
			schema.runtime.err.SchemaException.ensure( error != null );
			
			return (new ListingError( listing, error ));
		}

		//////////////////////////////////////////////////////////////////////////////
		/// equals/hashcode
		//////////////////////////////////////////////////////////////////////////////
		public override bool Equals( object obj )
{ return ((obj is ListingError) && eq( (ListingError) obj ));
}
/// <summary> Check if two values of this type are equal.</summary>
public virtual bool eq( ListingError obj ) 
		{
			bool retValue;
			
			if (obj == null)
				retValue = false;
			
				else if (this == obj)
				// Equal since they are the same object.
				retValue = true;
			else
				retValue = eqListing( this, obj ) && eqError( this, obj );
			
			return retValue;
		}
		
		/// <summary> Checks if the two values are equal in respect of the field listing
		/// defined in type ListingError
		/// 
		/// </summary>
		private static bool eqListing( ListingError o1, ListingError o2 ) 
		{
			string v1 = o1.getListing();
			string v2 = o2.getListing();
			
			// Listing text is compared ordinally with string.Equals, so case and whitespace
			// matter.
			bool result = (v1 == null ? v2 == null : (v2 != null && (v1.Equals(v2))));
			
			return result;
		}
		
		/// <summary> Checks if the two values are equal in respect of the field error
		/// defined in type ListingError
		/// 
		/// </summary>
		private static bool eqError( ListingError o1, ListingError o2 ) 
		{
			elmevio.odl.intf.types.datatypes.DataErrorInfo v1 = o1.getError();
			elmevio.odl.intf.types.datatypes.DataErrorInfo v2 = o2.getError();
			
			bool result = (v1 == null ? v2 == null : (v2 != null && (v1.eq(v2))));
			
			return result;
		}
		
		/// <summary> Converts the value to a string.</summary>
		public  override string ToString() 
		{
			string val = null;
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			
			result.Append( ("{" + "listing" + "=") );
			result.Append( this.getListing() );
			result.Append( (", " + "error" + "=") );
			result.Append( this.getError() );
			result.Append( "}" );
			
			val = result.ToString();
			
			return val;
		}
		
		/// <summary> type hashcode.</summary>
		private const int TYPE_HASH = 1352166916;
		
		/// <summary> Computed hashCode.</summary>
		private int hash;
		
		private readonly string listing;
		private readonly elmevio.odl.intf.types.datatypes.DataErrorInfo error;
		
		
public override int GetHashCode()
		{
			
			if (hash == 0)
				// Need to compute hashcode.
			
			{
				int tmp;
				
				tmp = TYPE_HASH;
				
				// The listing string is hashed the same way as userId in the command types, with
				// its own offset.
				tmp ^= ( + 2073271092 + (this.getListing() == null?0:com.ms.vjsharp.lang.StringImpl.hashCode(this.getListing())));

				// error is dereferenced without a null test. This relies on create and setError
				// rejecting null.
				tmp ^= this.getError().GetHashCode() + -1608507720 ;
				
				hash = tmp == 0?TYPE_HASH:tmp;
			}
			
			return hash;
		}
		
/// <summary> Makes a copy of the value.
/// 
/// </summary>
/// <exception cref=""> CloneNotSupportedException
/// if the object's class does not support the Cloneable interface.
/// Subclasses that override the clone method can also throw this
/// exception to indicate that an instance cannot be cloned.
/// 
/// </exception>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[com.ms.vjsharp.cor.JavaFlags(4227076)]
public virtual System.Object MemberwiseClone()
{
	com.ms.vjsharp.lang.ObjectImpl.clone( this );
	System.Object result = base.MemberwiseClone();
	return result;
}
	}
	/// <summary> *
	///	 * 
	///	 * Point (x,y) and PageNumber/index (tuple)
	///	 * javatypes
	///	 *   x : long
	///	 *   y : long
	///	 *   pageIx : int
	///	 * 
	///	 * 
	///	 
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Loc : schema.runtime.datatypes.ImmObject
	{
		//////////////////////////////////////////////////////////////////////////////
		/// Constructors
		//////////////////////////////////////////////////////////////////////////////
		/// 
		/// <summary> Constructors, constructs a new instance of this type. This constructor
		/// is <em>private</em>. Use the <code>create</code> method to create a new
		/// value.
		/// 
		/// </summary>
		/// <seealso cref="create">
		/// </seealso>
		private Loc( long x, long y, int pageIx )

		///////// Store field values
		{
			
			
			//Init hash code
			hash=0;
			this.x=x;
			this.y=y;
			this.pageIx=pageIx;
		}
		
		/// <summary> static factory method for the class Loc
		/// 
		/// </summary>
		/// <exception cref=""> SchemaException
		/// if invariants are violated
		/// 
		/// </exception>
		public static Loc create( long x, long y, int pageIx )

		///////// Check invariants
		{
			// x, y and pageIx carry no conditions, so any long or int value is accepted, including
			// negative ones.
			schema.runtime.err.SchemaException.ensure( true );
			schema.runtime.err.SchemaException.ensure( true );
			schema.runtime.err.SchemaException.ensure( true );
			
			return (new Loc( x, y, pageIx ));
		}
		
		//////////////////////////////////////////////////////////////////////////////
		/// Getters
		//////////////////////////////////////////////////////////////////////////////
		/// <summary> Get the value of x.</summary>
		public virtual long getX() 
		{
			long result = this.x;
			return result;
		}
		
		/// <summary> Get the value of y.</summary>
		public virtual long getY() 
		{
			long result = this.y;
			return result;
		}
		
		/// <summary> Get the value of pageIx.</summary>
		public virtual int getPageIx() 
		{
			int result = this.pageIx;
			return result;
		}

		
		//////////////////////////////////////////////////////////////////////////////
		/// Setters
		//////////////////////////////////////////////////////////////////////////////
		/// <summary> Set the value of x.</summary>
		public virtual Loc setX( long x ) 
		{
			schema.runtime.err.SchemaException.ensure( true );
			
			// Each Loc setter returns a new Loc with one coordinate or the page index replaced.
			// The original is left unchanged.
			return (new Loc( x, y, pageIx ));
		}
		
		/// <summary> Set the value of y.</summary>
		public virtual Loc setY( long y ) 
		{
			schema.runtime.err.SchemaException.ensure( true );
			
			return (new Loc( x, y, pageIx ));
		}
		
		/// <summary> Set the value of pageIx.</summary>
		public virtual Loc setPageIx( int pageIx ) 
		{
			schema.runtime.err.SchemaException.ensure( true );
			
			return (new Loc( x, y, pageIx ));
		}

		//////////////////////////////////////////////////////////////////////////////
		/// equals/hashcode
		//////////////////////////////////////////////////////////////////////////////
		public override bool Equals( object obj )
{ return ((obj is Loc) && eq( (Loc) obj ));
}
/// <summary> Check if two values of this type are equal.</summary>
public virtual bool eq( Loc obj ) 
		{
			bool retValue;
			
			if (obj == null)
				retValue = false;
			
				else if (this == obj)
				// Equal since they are the same object.
				retValue = true;
			else
				retValue = eqX( this, obj ) && eqY( this, obj ) && eqPageIx( this, obj );
			
			return retValue;
		}
		
		/// <summary> Checks if the two values are equal in respect of the field x defined
		/// in type Loc
		/// 
		/// </summary>
		private static bool eqX( Loc o1, Loc o2 ) 
		{
			long v1 = o1.getX();
			long v2 = o2.getX();
			
			bool result = v1 == v2;
			
			return result;
		}
		
		/// <summary> Checks if the two values are equal in respect of the field y defined
		/// in type Loc
		/// 
		/// </summary>
		private static bool eqY( Loc o1, Loc o2 ) 
		{
			long v1 = o1.getY();
			long v2 = o2.getY();
			
			bool result = v1 == v2;
			
			return result;
		}
		
		/// <summary> Checks if the two values are equal in respect of the field pageIx
		/// defined in type Loc
		/// 
		/// </summary>
		private static bool eqPageIx( Loc o1, Loc o2 ) 
		{
			int v1 = o1.getPageIx();
			int v2 = o2.getPageIx();
			
			bool result = v1 == v2;
			
			return result;
		}
		
		/// <summary> Converts the value to a string.</summary>
		public  override string ToString() 
		{
			string val = null;
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			
			result.Append( ("{" + "x" + "=") );
			// Append formats the long values as decimal numbers.
			result.Append( this.getX() );
			result.Append( (", " + "y" + "=") );
			result.Append( this.getY() );
			result.Append( (", " + "pageIx" + "=") );
			result.Append( this.getPageIx() );
			result.Append( "}" );
			
			val = result.ToString();
			
			return val;
		}
		
		/// <summary> type hashcode.</summary>
		private const int TYPE_HASH = 76576;
		
		/// <summary> Computed hashCode.</summary>
		private int hash;
		
		private readonly long x;
		private readonly long y;
		private readonly int pageIx;
		
		
public override int GetHashCode()
		{
			
			if (hash == 0)
				// Need to compute hashcode.
			
			{
				int tmp;
				
				tmp = TYPE_HASH;
				tmp ^= this.getX().GetHashCode();
				tmp = tmp * 31 ^ this.getY().GetHashCode();
				tmp = tmp * 31 ^ this.getPageIx();
				
				hash = tmp == 0?TYPE_HASH:tmp;
			}
			
			return hash;
		}
		
/// <summary> Makes a copy of the value.
/// 
/// </summary>
/// <exception cref=""> CloneNotSupportedException
/// if the object's class does not support the Cloneable interface.
/// Subclasses that override the clone method can also throw this
/// exception to indicate that an instance cannot be cloned.
/// 
/// </exception>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[com.ms.vjsharp.cor.JavaFlags(4227076)]
public virtual System.Object MemberwiseClone()
{
	com.ms.vjsharp.lang.ObjectImpl.clone( this );
	// base is needed here as in the other types, because an unqualified MemberwiseClone would call
	// this method again.
	System.Object result = base.MemberwiseClone();
	return result;
}
	}
}
