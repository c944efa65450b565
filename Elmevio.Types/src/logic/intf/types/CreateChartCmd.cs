/*
 * Holds an immutable request to create a chart, made of a user id, an ERSchema, a UFNames and a
 * ChartDesc, all four required. The constructor is private, so instances come only from create or
 * from a setter called on an existing instance. Create and each setter pass a non-null condition
 * to SchemaException.ensure for every value they take. Setters never change the receiver; each
 * builds a new instance with one field replaced. Equality compares the four fields one by one, and
 * the hash code is computed from the same fields once and then cached.
 */
using java.lang;
using elmevio.odl.intf.types.erschema;
using elmevio.ufn.intf.types;
using elmevio.reportschema.document;

namespace elmevio.logic.intf.types
{
    /**
     * @immobject
     */
    public class CreateChartCmd : global::schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Assigns without checks. Create and the setters run the non-null checks before calling
        /// here, and a setter copies the other fields from an instance that already passed them.
        /// </summary>
        private CreateChartCmd( 
            string userId, 
            ERSchema schema, 
            UFNames ufn, 
            ChartDesc chart
        )
        {
            this.userId = userId;
            this.schema = schema;
            this.ufn = ufn;
            this.chart = chart;
        }
        
        /// <summary>
        /// The public way to build a command. All four arguments are required, so this type has no
        /// optional part.
        /// </summary>
        public static CreateChartCmd create( 
            string userId, 
            ERSchema schema, 
            UFNames ufn, 
            ChartDesc chart
        )
        {
            global::schema.runtime.err.SchemaException.ensure( userId != null );
            global::schema.runtime.err.SchemaException.ensure( schema != null );
            global::schema.runtime.err.SchemaException.ensure( ufn != null );
            global::schema.runtime.err.SchemaException.ensure( chart != null );
            return 
                new CreateChartCmd( userId, schema, ufn, chart );
        }
        
        public virtual string getUserId()
        {
            return userId;
        }

        public virtual ERSchema getSchema()
        {
            return schema;
        }

        public virtual UFNames getUfn()
        {
            return ufn;
        }

        public virtual ChartDesc getChart()
        {
            return chart;
        }

        /// <summary>
        /// Returns a new command with only userId replaced. This instance and its cached hash stay
        /// as they are, and the other setters follow the same pattern for their own field.
        /// </summary>
        public virtual CreateChartCmd setUserId( string userId )
        {
            global::schema.runtime.err.SchemaException.ensure( userId != null );
            return 
                new CreateChartCmd( userId, schema, ufn, chart );
        }

        public virtual CreateChartCmd setSchema( ERSchema schema )
        {
            global::schema.runtime.err.SchemaException.ensure( schema != null );
            return 
                new CreateChartCmd( userId, schema, ufn, chart );
        }

        public virtual CreateChartCmd setUfn( UFNames ufn )
        {
            global::schema.runtime.err.SchemaException.ensure( ufn != null );
            return 
                new CreateChartCmd( userId, schema, ufn, chart );
        }

        public virtual CreateChartCmd setChart( ChartDesc chart )
        {
            global::schema.runtime.err.SchemaException.ensure( chart != null );
            return 
                new CreateChartCmd( userId, schema, ufn, chart );
        }


        /// <summary>
        /// Null and objects that are not a CreateChartCmd compare unequal; otherwise the comparison
        /// is handed to eq.
        /// </summary>
        public override bool Equals( object obj )
        {
            return obj is CreateChartCmd && eq( (CreateChartCmd)obj );
        }

        /// <summary>
        /// The same reference is equal without any field being read. Otherwise the four fields are
        /// compared in declaration order, and the &amp;&amp; chain stops at the first mismatch.
        /// </summary>
        public virtual bool eq( CreateChartCmd obj )
        {
            if ( obj == null )
                return false;
            else if ( (object)this == (object)obj )
                return true;
            else
                return 
                    eqUserId( this, obj ) &&
                    eqSchema( this, obj ) &&
                    eqUfn( this, obj ) &&
                    eqChart( this, obj );
        }

        /// <summary>
        /// Strings compare by value. Two nulls count as equal and a single null as unequal, while
        /// the other fields are compared with their own eq methods.
        /// </summary>
        private static bool eqUserId( CreateChartCmd o1, CreateChartCmd o2 )
        {
            string v1 = o1.getUserId();
            string v2 = o2.getUserId();
            
            return v1 == null ? v2 == null : v2 != null && v1.Equals( v2 );
        }

        private static bool eqSchema( CreateChartCmd o1, CreateChartCmd o2 )
        {
            ERSchema v1 = o1.getSchema();
            ERSchema v2 = o2.getSchema();
            
            return v1 == null ? v2 == null : v2 != null && v1.eq( v2 );
        }

        private static bool eqUfn( CreateChartCmd o1, CreateChartCmd o2 )
        {
            UFNames v1 = o1.getUfn();
            UFNames v2 = o2.getUfn();
            
            return v1 == null ? v2 == null : v2 != null && v1.eq( v2 );
        }

        private static bool eqChart( CreateChartCmd o1, CreateChartCmd o2 )
        {
            ChartDesc v1 = o1.getChart();
            ChartDesc v2 = o2.getChart();
            
            return v1 == null ? v2 == null : v2 != null && v1.eq( v2 );
        }

        /// <summary>
        /// Produces text of the form {userId=..., schema=..., ufn=..., chart=...}, with each nested
        /// value rendered by its own string form.
        /// </summary>
        public override string ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append( "{" );
            buf.append( "userId=" ); buf.append( getUserId() ); buf.append( ", " );
            buf.append( "schema=" ); buf.append( (object)getSchema() ); buf.append( ", " );
            buf.append( "ufn=" ); buf.append( (object)getUfn() ); buf.append( ", " );
            buf.append( "chart=" ); buf.append( (object)getChart() );
            buf.append( "}" );
            return buf.ToString();
        }


        // For immutable data types only - cache the 'hashCode' value
        private int hash = 0;
        
        /// <summary>
        /// Computed on the first call and kept in hash, where 0 means not yet computed. Each
        /// field's hash gets its own constant added before the XOR, so two fields with equal hashes
        /// do not cancel out. A result of 0 is replaced by TYPE_HASH; otherwise the cache would
        /// look empty and be recomputed on every call.
        /// </summary>
        public override int GetHashCode()
        {
            if ( hash == 0 )    {
                int h = TYPE_HASH;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode( userId ) + 2134472598;
                h ^= schema.GetHashCode() + 2062515953;
                h ^= ufn.GetHashCode() + 1227390125;
                h ^= chart.GetHashCode() + -1610668914;
                hash = h != 0 ? h : TYPE_HASH;
            }
            
            return hash;
        }

        private const int TYPE_HASH = 1357042104;

        /// <summary>
        /// Public shallow copy. The copy shares the field references and carries over any cached
        /// hash, which stays valid because the fields are readonly.
        /// </summary>
        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone( (object)this );
            return base.MemberwiseClone();
        }


        /// <summary>
        /// Set only in the constructor and never reassigned, which is what makes caching the hash
        /// code valid.
        /// </summary>
        private readonly string userId;
        private readonly ERSchema schema;
        private readonly UFNames ufn;
        private readonly ChartDesc chart;
    }
}
