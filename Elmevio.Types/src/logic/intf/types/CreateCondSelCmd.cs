/*
 * Holds an immutable request to create a conditional selection. It is built from a user id, an
 * ERSchema, a title, an expression string, an RSStyleModifier, an RSSel and a UFNames, plus an
 * optional java.lang.Boolean gridCells. Create and the setters for the seven required values pass
 * a non-null condition to SchemaException.ensure, while gridCells is never checked and may be
 * null. The private constructor leaves create and the setters as the only ways to build an
 * instance, and each setter returns a new instance with one field replaced. Equality and the
 * cached hash code cover all eight fields and treat a null gridCells as a value of its own.
 */
using java.lang;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.ufn.intf.types;

namespace elmevio.logic.intf.types
{
    /**
     * @immobject
     */
    public class CreateCondSelCmd : global::schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Assigns without checks. It is reached only from create and the setters, which have
        /// already checked the required values, so gridCells is the only field that can be null
        /// here.
        /// </summary>
        private CreateCondSelCmd( 
            string userId, 
            ERSchema schema, 
            string title, 
            string expr, 
            RSStyleModifier smod, 
            RSSel sel, 
            UFNames ufn, 
            java.lang.Boolean gridCells
        )
        {
            this.userId = userId;
            this.schema = schema;
            this.title = title;
            this.expr = expr;
            this.smod = smod;
            this.sel = sel;
            this.ufn = ufn;
            this.gridCells = gridCells;
        }
        
        /// <summary>
        /// gridCellsOrNull is passed through unchecked, so null means the option was not given.
        /// Every other argument is checked for null in parameter order.
        /// </summary>
        public static CreateCondSelCmd create( 
            string userId, 
            ERSchema schema, 
            string title, 
            string expr, 
            RSStyleModifier smod, 
            RSSel sel, 
            UFNames ufn, 
            java.lang.Boolean gridCellsOrNull
        )
        {
            global::schema.runtime.err.SchemaException.ensure( userId != null );
            global::schema.runtime.err.SchemaException.ensure( schema != null );
            global::schema.runtime.err.SchemaException.ensure( title != null );
            global::schema.runtime.err.SchemaException.ensure( expr != null );
            global::schema.runtime.err.SchemaException.ensure( smod != null );
            global::schema.runtime.err.SchemaException.ensure( sel != null );
            global::schema.runtime.err.SchemaException.ensure( ufn != null );
            return 
                new CreateCondSelCmd( userId, schema, title, expr, smod, sel, ufn, gridCellsOrNull );
        }
        
        public virtual string getUserId()
        {
            return userId;
        }

        public virtual ERSchema getSchema()
        {
            return schema;
        }

        public virtual string getTitle()
        {
            return title;
        }

        public virtual string getExpr()
        {
            return expr;
        }

        public virtual RSStyleModifier getSmod()
        {
            return smod;
        }

        public virtual RSSel getSel()
        {
            return sel;
        }

        public virtual UFNames getUfn()
        {
            return ufn;
        }

        /// <summary>
        /// Named tryGet because the result may be null. Callers must test for null before reading
        /// it as a boolean.
        /// </summary>
        public virtual java.lang.Boolean tryGetGridCells()
        {
            return gridCells;
        }

        /// <summary>
        /// Builds a new command with one field swapped and the rest copied from this one. This
        /// instance keeps its values and its cached hash, and the setters below work the same way.
        /// </summary>
        public virtual CreateCondSelCmd setUserId( string userId )
        {
            global::schema.runtime.err.SchemaException.ensure( userId != null );
            return 
                new CreateCondSelCmd( userId, schema, title, expr, smod, sel, ufn, gridCells );
        }

        public virtual CreateCondSelCmd setSchema( ERSchema schema )
        {
            global::schema.runtime.err.SchemaException.ensure( schema != null );
            return 
                new CreateCondSelCmd( userId, schema, title, expr, smod, sel, ufn, gridCells );
        }

        public virtual CreateCondSelCmd setTitle( string title )
        {
            global::schema.runtime.err.SchemaException.ensure( title != null );
            return 
                new CreateCondSelCmd( userId, schema, title, expr, smod, sel, ufn, gridCells );
        }

        public virtual CreateCondSelCmd setExpr( string expr )
        {
            global::schema.runtime.err.SchemaException.ensure( expr != null );
            return 
                new CreateCondSelCmd( userId, schema, title, expr, smod, sel, ufn, gridCells );
        }

        public virtual CreateCondSelCmd setSmod( RSStyleModifier smod )
        {
            global::schema.runtime.err.SchemaException.ensure( smod != null );
            return 
                new CreateCondSelCmd( userId, schema, title, expr, smod, sel, ufn, gridCells );
        }

        public virtual CreateCondSelCmd setSel( RSSel sel )
        {
            global::schema.runtime.err.SchemaException.ensure( sel != null );
            return 
                new CreateCondSelCmd( userId, schema, title, expr, smod, sel, ufn, gridCells );
        }

        public virtual CreateCondSelCmd setUfn( UFNames ufn )
        {
            global::schema.runtime.err.SchemaException.ensure( ufn != null );
            return 
                new CreateCondSelCmd( userId, schema, title, expr, smod, sel, ufn, gridCells );
        }

        /// <summary>
        /// The only setter without a check. Passing null leaves the option unset in the new
        /// instance, while the original keeps its value.
        /// </summary>
        public virtual CreateCondSelCmd setGridCells( java.lang.Boolean gridCellsOrNull )
        {
            return 
                new CreateCondSelCmd( userId, schema, title, expr, smod, sel, ufn, gridCellsOrNull );
        }


        public override bool Equals( object obj )
        {
            return obj is CreateCondSelCmd && eq( (CreateCondSelCmd)obj );
        }

        /// <summary>
        /// Reference identity returns true at once. Otherwise the eight fields are compared in
        /// declaration order, and the first mismatch ends the &amp;&amp; chain.
        /// </summary>
        public virtual bool eq( CreateCondSelCmd obj )
        {
            if ( obj == null )
                return false;
            else if ( (object)this == (object)obj )
                return true;
            else
                return 
                    eqUserId( this, obj ) &&
                    eqSchema( this, obj ) &&
                    eqTitle( this, obj ) &&
                    eqExpr( this, obj ) &&
                    eqSmod( this, obj ) &&
                    eqSel( this, obj ) &&
                    eqUfn( this, obj ) &&
                    eqGridCells( this, obj );
        }

        /// <summary>
        /// The text fields userId, title and expr compare by value with string Equals, with two
        /// nulls treated as equal.
        /// </summary>
        private static bool eqUserId( CreateCondSelCmd o1, CreateCondSelCmd o2 )
        {
            string v1 = o1.getUserId();
            string v2 = o2.getUserId();
            
            return v1 == null ? v2 == null : v2 != null && v1.Equals( v2 );
        }

        /// <summary>
        /// Object-valued fields use their own type's eq method, the same style of comparison this
        /// class offers through its own eq.
        /// </summary>
        private static bool eqSchema( CreateCondSelCmd o1, CreateCondSelCmd o2 )
        {
            ERSchema v1 = o1.getSchema();
            ERSchema v2 = o2.getSchema();
            
            return v1 == null ? v2 == null : v2 != null && v1.eq( v2 );
        }

        private static bool eqTitle( CreateCondSelCmd o1, CreateCondSelCmd o2 )
        {
            string v1 = o1.getTitle();
            string v2 = o2.getTitle();
            
            return v1 == null ? v2 == null : v2 != null && v1.Equals( v2 );
        }

        private static bool eqExpr( CreateCondSelCmd o1, CreateCondSelCmd o2 )
        {
            string v1 = o1.getExpr();
            string v2 = o2.getExpr();
            
            return v1 == null ? v2 == null : v2 != null && v1.Equals( v2 );
        }

        private static bool eqSmod( CreateCondSelCmd o1, CreateCondSelCmd o2 )
        {
            RSStyleModifier v1 = o1.getSmod();
            RSStyleModifier v2 = o2.getSmod();
            
            return v1 == null ? v2 == null : v2 != null && v1.eq( v2 );
        }

        private static bool eqSel( CreateCondSelCmd o1, CreateCondSelCmd o2 )
        {
            RSSel v1 = o1.getSel();
            RSSel v2 = o2.getSel();
            
            return v1 == null ? v2 == null : v2 != null && v1.eq( v2 );
        }

        private static bool eqUfn( CreateCondSelCmd o1, CreateCondSelCmd o2 )
        {
            UFNames v1 = o1.getUfn();
            UFNames v2 = o2.getUfn();
            
            return v1 == null ? v2 == null : v2 != null && v1.eq( v2 );
        }

        /// <summary>
        /// Casts to object so the null tests are plain reference tests. Two absent values are
        /// equal, and an absent value never equals a present one. Two present values go to
        /// Boolean.Equals, so TRUE against FALSE is unequal.
        /// </summary>
        private static bool eqGridCells( CreateCondSelCmd o1, CreateCondSelCmd o2 )
        {
            java.lang.Boolean v1 = o1.tryGetGridCells();
            java.lang.Boolean v2 = o2.tryGetGridCells();
            
            return (object)v1 == null ? (object)v2 == null : (object)v2 != null && v1.Equals( (object)v2 );
        }

        /// <summary>
        /// Produces {userId=..., schema=..., title=..., expr=..., smod=..., sel=..., ufn=...,
        /// gridCells=...}, with nested values rendered by their own string form.
        /// </summary>
        public override string ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append( "{" );
            buf.append( "userId=" ); buf.append( getUserId() ); buf.append( ", " );
            buf.append( "schema=" ); buf.append( (object)getSchema() ); buf.append( ", " );
            buf.append( "title=" ); buf.append( getTitle() ); buf.append( ", " );
            buf.append( "expr=" ); buf.append( getExpr() ); buf.append( ", " );
            buf.append( "smod=" ); buf.append( (object)getSmod() ); buf.append( ", " );
            buf.append( "sel=" ); buf.append( (object)getSel() ); buf.append( ", " );
            buf.append( "ufn=" ); buf.append( (object)getUfn() ); buf.append( ", " );
            buf.append( "gridCells=" ); buf.append( (object)tryGetGridCells() );
            buf.append( "}" );
            return buf.ToString();
        }


        // For immutable data types only - cache the 'hashCode' value
        private int hash = 0;
        
        /// <summary>
        /// Computed lazily: hash stays 0 until the first call, and the result is stored for later
        /// calls. Each field's hash is offset by its own constant before the XOR, so equal strings
        /// in title and expr do not cancel each other. A zero result is swapped for TYPE_HASH,
        /// which keeps 0 free as the not-yet-computed marker.
        /// </summary>
        public override int GetHashCode()
        {
            if ( hash == 0 )    {
                int h = TYPE_HASH;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode( userId ) + 2134472598;
                h ^= schema.GetHashCode() + 2062515953;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode( title ) + -1594921208;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode( expr ) + -606070971;
                h ^= smod.GetHashCode() + -605664513;
                h ^= sel.GetHashCode() + 1227388170;
                h ^= ufn.GetHashCode() + 1227390125;
                // A null gridCells still changes the hash. With null this step is h ^= 2017900635,
                // and with a value it is h ^= (its hash + 2017900635).
                h ^= (object)gridCells != null ? gridCells.GetHashCode() + 2017900635 : 2017900635;
                hash = h != 0 ? h : TYPE_HASH;
            }
            
            return hash;
        }

        private const int TYPE_HASH = -591747458;

        /// <summary>
        /// Public shallow copy. The copy shares all field references and the cached hash, which
        /// stays valid because the readonly fields never change.
        /// </summary>
        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone( (object)this );
            return base.MemberwiseClone();
        }


        /// <summary>
        /// Readonly and set only by the constructor. For instances built through create or a
        /// setter, every field except gridCells is non-null, which lets GetHashCode call the
        /// fields' methods without null tests.
        /// </summary>
        private readonly string userId;
        private readonly ERSchema schema;
        private readonly string title;
        private readonly string expr;
        private readonly RSStyleModifier smod;
        private readonly RSSel sel;
        private readonly UFNames ufn;
        private readonly java.lang.Boolean gridCells;
    }
}
