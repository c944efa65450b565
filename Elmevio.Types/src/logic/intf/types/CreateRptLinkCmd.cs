/*
 * Holds an immutable request to create a report link, made of a user id, a title, an RSSel, an
 * RptLinkDest destination, an ERSchema and a UFNames, all six required. The constructor is
 * private, so create and the six setters are the only ways to build an instance. Each of them
 * passes a non-null condition to SchemaException.ensure for the values it takes before
 * constructing. Setters return a new command with one field replaced and never alter the receiver.
 * Equality compares the six fields in declaration order, and the hash code combines the same
 * fields once and caches the result.
 */
using java.lang;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema;
using elmevio.reportschema.selAndPtrs;
using elmevio.ufn.intf.types;

namespace elmevio.logic.intf.types
{
    /**
     * @immobject
     */
    public class CreateRptLinkCmd : global::schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Plain assignment with no checks, which relies on create and the setters to have run them
        /// first. The parameter order here is also the order in which the fields are compared,
        /// printed and hashed.
        /// </summary>
        private CreateRptLinkCmd( 
            string userId, 
            string title, 
            RSSel sel, 
            RptLinkDest dest, 
            ERSchema schema, 
            UFNames ufn
        )
        {
            this.userId = userId;
            this.title = title;
            this.sel = sel;
            this.dest = dest;
            this.schema = schema;
            this.ufn = ufn;
        }
        
        /// <summary>
        /// Checks the arguments in parameter order, starting with userId and ending with ufn,
        /// before any instance is built.
        /// </summary>
        public static CreateRptLinkCmd create( 
            string userId, 
            string title, 
            RSSel sel, 
            RptLinkDest dest, 
            ERSchema schema, 
            UFNames ufn
        )
        {
            global::schema.runtime.err.SchemaException.ensure( userId != null );
            global::schema.runtime.err.SchemaException.ensure( title != null );
            global::schema.runtime.err.SchemaException.ensure( sel != null );
            global::schema.runtime.err.SchemaException.ensure( dest != null );
            global::schema.runtime.err.SchemaException.ensure( schema != null );
            global::schema.runtime.err.SchemaException.ensure( ufn != null );
            return 
                new CreateRptLinkCmd( userId, title, sel, dest, schema, ufn );
        }
        
        public virtual string getUserId()
        {
            return userId;
        }

        public virtual string getTitle()
        {
            return title;
        }

        public virtual RSSel getSel()
        {
            return sel;
        }

        public virtual RptLinkDest getDest()
        {
            return dest;
        }

        public virtual ERSchema getSchema()
        {
            return schema;
        }

        public virtual UFNames getUfn()
        {
            return ufn;
        }

        /// <summary>
        /// Returns a copy with only userId replaced. The new instance starts with an empty hash
        /// cache, so its hash is computed from the new values on first use.
        /// </summary>
        public virtual CreateRptLinkCmd setUserId( string userId )
        {
            global::schema.runtime.err.SchemaException.ensure( userId != null );
            return 
                new CreateRptLinkCmd( userId, title, sel, dest, schema, ufn );
        }

        public virtual CreateRptLinkCmd setTitle( string title )
        {
            global::schema.runtime.err.SchemaException.ensure( title != null );
            return 
                new CreateRptLinkCmd( userId, title, sel, dest, schema, ufn );
        }

        public virtual CreateRptLinkCmd setSel( RSSel sel )
        {
            global::schema.runtime.err.SchemaException.ensure( sel != null );
            return 
                new CreateRptLinkCmd( userId, title, sel, dest, schema, ufn );
        }

        /// <summary>
        /// Replacing the destination follows the same copy pattern. The new RptLinkDest must be
        /// non-null, just like the one given to create.
        /// </summary>
        public virtual CreateRptLinkCmd setDest( RptLinkDest dest )
        {
            global::schema.runtime.err.SchemaException.ensure( dest != null );
            return 
                new CreateRptLinkCmd( userId, title, sel, dest, schema, ufn );
        }

        public virtual CreateRptLinkCmd setSchema( ERSchema schema )
        {
            global::schema.runtime.err.SchemaException.ensure( schema != null );
            return 
                new CreateRptLinkCmd( userId, title, sel, dest, schema, ufn );
        }

        public virtual CreateRptLinkCmd setUfn( UFNames ufn )
        {
            global::schema.runtime.err.SchemaException.ensure( ufn != null );
            return 
                new CreateRptLinkCmd( userId, title, sel, dest, schema, ufn );
        }


        /// <summary>
        /// Returns false for null and for objects that are not a CreateRptLinkCmd; otherwise the
        /// field comparison is delegated to eq.
        /// </summary>
        public override bool Equals( object obj )
        {
            return obj is CreateRptLinkCmd && eq( (CreateRptLinkCmd)obj );
        }

        /// <summary>
        /// Checks identity first. After that, userId and title are compared by string value and
        /// sel, dest, schema and ufn by their own eq methods, stopping at the first field that
        /// differs.
        /// </summary>
        public virtual bool eq( CreateRptLinkCmd obj )
        {
            if ( obj == null )
                return false;
            else if ( (object)this == (object)obj )
                return true;
            else
                return 
                    eqUserId( this, obj ) &&
                    eqTitle( this, obj ) &&
                    eqSel( this, obj ) &&
                    eqDest( this, obj ) &&
                    eqSchema( this, obj ) &&
                    eqUfn( this, obj );
        }

        /// <summary>
        /// Null-tolerant string comparison: both null is equal and exactly one null is unequal. For
        /// instances built by create, neither side is null.
        /// </summary>
        private static bool eqUserId( CreateRptLinkCmd o1, CreateRptLinkCmd o2 )
        {
            string v1 = o1.getUserId();
            string v2 = o2.getUserId();
            
            return v1 == null ? v2 == null : v2 != null && v1.Equals( v2 );
        }

        private static bool eqTitle( CreateRptLinkCmd o1, CreateRptLinkCmd o2 )
        {
            string v1 = o1.getTitle();
            string v2 = o2.getTitle();
            
            return v1 == null ? v2 == null : v2 != null && v1.Equals( v2 );
        }

        private static bool eqSel( CreateRptLinkCmd o1, CreateRptLinkCmd o2 )
        {
            RSSel v1 = o1.getSel();
            RSSel v2 = o2.getSel();
            
            return v1 == null ? v2 == null : v2 != null && v1.eq( v2 );
        }

        /// <summary>
        /// Destinations are compared with RptLinkDest.eq, so two distinct but equal destination
        /// objects still make the commands equal.
        /// </summary>
        private static bool eqDest( CreateRptLinkCmd o1, CreateRptLinkCmd o2 )
        {
            RptLinkDest v1 = o1.getDest();
            RptLinkDest v2 = o2.getDest();
            
            return v1 == null ? v2 == null : v2 != null && v1.eq( v2 );
        }

        private static bool eqSchema( CreateRptLinkCmd o1, CreateRptLinkCmd o2 )
        {
            ERSchema v1 = o1.getSchema();
            ERSchema v2 = o2.getSchema();
            
            return v1 == null ? v2 == null : v2 != null && v1.eq( v2 );
        }

        private static bool eqUfn( CreateRptLinkCmd o1, CreateRptLinkCmd o2 )
        {
            UFNames v1 = o1.getUfn();
            UFNames v2 = o2.getUfn();
            
            return v1 == null ? v2 == null : v2 != null && v1.eq( v2 );
        }

        /// <summary>
        /// Builds text of the form {userId=..., title=..., sel=..., dest=..., schema=..., ufn=...},
        /// with nested values rendered by their own string form.
        /// </summary>
        public override string ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append( "{" );
            buf.append( "userId=" ); buf.append( getUserId() ); buf.append( ", " );
            buf.append( "title=" ); buf.append( getTitle() ); buf.append( ", " );
            buf.append( "sel=" ); buf.append( (object)getSel() ); buf.append( ", " );
            buf.append( "dest=" ); buf.append( (object)getDest() ); buf.append( ", " );
            buf.append( "schema=" ); buf.append( (object)getSchema() ); buf.append( ", " );
            buf.append( "ufn=" ); buf.append( (object)getUfn() );
            buf.append( "}" );
            return buf.ToString();
        }


        // For immutable data types only - cache the 'hashCode' value
        private int hash = 0;
        
        /// <summary>
        /// Computed once and cached in hash, where 0 means not yet computed. userId and title are
        /// hashed with StringImpl.hashCode and the other four fields with their own GetHashCode,
        /// each plus a distinct constant before the XOR. If the XOR result is 0, TYPE_HASH is
        /// stored instead so the cache never stays at its empty marker.
        /// </summary>
        public override int GetHashCode()
        {
            if ( hash == 0 )    {
                int h = TYPE_HASH;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode( userId ) + 2134472598;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode( title ) + -1594921208;
                h ^= sel.GetHashCode() + 1227388170;
                h ^= dest.GetHashCode() + -606118926;
                h ^= schema.GetHashCode() + 2062515953;
                h ^= ufn.GetHashCode() + 1227390125;
                hash = h != 0 ? h : TYPE_HASH;
            }
            
            return hash;
        }

        private const int TYPE_HASH = 1627861574;

        /// <summary>
        /// Public shallow copy that shares all field references and the cached hash with the source
        /// instance.
        /// </summary>
        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone( (object)this );
            return base.MemberwiseClone();
        }


        /// <summary>
        /// Readonly and set only by the constructor. Because they never change, the cached hash
        /// code stays correct for the life of the instance.
        /// </summary>
        private readonly string userId;
        private readonly string title;
        private readonly RSSel sel;
        private readonly RptLinkDest dest;
        private readonly ERSchema schema;
        private readonly UFNames ufn;
    }
}
