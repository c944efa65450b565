/*
 * Pairs a ColsMetadata with a SqlRowset as one immutable record. Instances come only from create,
 * which passes a failed check to SchemaException.ensure for a null in either part. The two setters
 * run the same check and return a new instance with one part replaced and the other carried over.
 * Equality compares both parts through their eq methods. The hash combines both parts' hash codes
 * on first use and then keeps the result in a cache field.
 */
namespace elmevio.odl_sql.sql.types {
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using java.lang;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SqlRowsetWithMetadata : ImmObject {
        /// <summary>
        /// Starting value for the hash, and the stored hash whenever the combined value comes out
        /// as zero.
        /// </summary>
        private const int TYPE_HASH = -170835765;
        
        /// <summary>
        /// Cached hash, where zero means not yet computed; GetHashCode is the only writer.
        /// </summary>
        private int hash;
        
        private readonly ColsMetadata colsMetadata;
        
        private readonly SqlRowset rowset;
        
        /// <summary>
        /// The private constructor does no checks of its own; create and the setters run the null
        /// checks before calling it.
        /// </summary>
        private SqlRowsetWithMetadata(ColsMetadata colsMetadata, SqlRowset rowset) : 
                base() {
            this.hash = 0;
            this.colsMetadata = colsMetadata;
            this.rowset = rowset;
        }
        
        /// <summary>
        /// Both parts are checked in order, metadata first, and only then is the instance built.
        /// </summary>
        public static SqlRowsetWithMetadata create(ColsMetadata colsMetadata, SqlRowset rowset) {
            if ((colsMetadata == null)) {
                SchemaException.ensure(false);
            }
            else {
                SchemaException.ensure(true);
            }
            if ((rowset == null)) {
                SchemaException.ensure(false);
            }
            else {
                SchemaException.ensure(true);
            }
            SqlRowsetWithMetadata createResult = new SqlRowsetWithMetadata(colsMetadata, rowset);
            return createResult;
        }
        
        public virtual ColsMetadata getColsMetadata() {
            ColsMetadata fieldresult = this.colsMetadata;
            return fieldresult;
        }
        
        public virtual SqlRowset getRowset() {
            SqlRowset fieldresult = this.rowset;
            return fieldresult;
        }
        
        /// <summary>
        /// Returns a new instance pairing the given metadata with this instance's rowset; this
        /// instance stays unchanged.
        /// </summary>
        public virtual SqlRowsetWithMetadata setColsMetadata(ColsMetadata colsMetadata) {
            if ((colsMetadata == null)) {
                SchemaException.ensure(false);
            }
            else {
                SchemaException.ensure(true);
            }
            SqlRowsetWithMetadata setColsMetadataResult = new SqlRowsetWithMetadata(colsMetadata, 
                        this.rowset);
            return setColsMetadataResult;
        }
        
        /// <summary>
        /// Returns a new instance pairing this instance's metadata with the given rowset, after the
        /// same null check.
        /// </summary>
        public virtual SqlRowsetWithMetadata setRowset(SqlRowset rowset) {
            if ((rowset == null)) {
                SchemaException.ensure(false);
            }
            else {
                SchemaException.ensure(true);
            }
            SqlRowsetWithMetadata setRowsetResult = new SqlRowsetWithMetadata(this.colsMetadata, 
                        rowset);
            return setRowsetResult;
        }
        
        /// <summary>
        /// Anything that is not a SqlRowsetWithMetadata, null included, is unequal; otherwise eq
        /// decides.
        /// </summary>
        public override bool Equals(object obj) {
            int p2;
            if (((obj is SqlRowsetWithMetadata) 
                        && this.eq(((SqlRowsetWithMetadata)(obj))))) {
                p2 = 1;
            }
            else {
                p2 = 0;
            }
            bool p1EqualsResult = (p2 != 0);
            return p1EqualsResult;
        }
        
        /// <summary>
        /// The same reference returns true straight away; otherwise both metadata and rowset must
        /// match, checked in that order. A null argument gives false.
        /// </summary>
        public virtual bool eq(SqlRowsetWithMetadata obj) {
            bool eqResult;
            if ((obj == null)) {
                eqResult = false;
            }
            else {
                if (((object)(this) == ((object)(obj)))) {
                    return true;
                }
                bool p2;
                if (((SqlRowsetWithMetadata.eqColsMetadata( 
                                this, obj) 
                            && SqlRowsetWithMetadata.eqRowset(this, 
                                obj)))) {
                    p2 = true;
                }
                else {
                    p2 = false;
                }
                eqResult = p2;
            }
            return eqResult;
        }
        
        /// <summary>
        /// Treats two null parts as equal and one null as unequal, then defers to ColsMetadata.eq.
        /// Instances built through create and the setters go through their non-null checks first.
        /// </summary>
        private static bool eqColsMetadata(SqlRowsetWithMetadata o1, SqlRowsetWithMetadata o2) {
            ColsMetadata v1 = o1.getColsMetadata();
            ColsMetadata v2 = o2.getColsMetadata();
            bool p2;
            if (((v1 == null) 
                        && (v2 == null))) {
                p2 = true;
            }
            else {
                bool p3;
                if (((v1 != null) 
                            && (v2 != null))) {
                    p3 = v1.eq(v2);
                }
                else {
                    p3 = false;
                }
                p2 = p3;
            }
            bool eqColsMetadataResult = p2;
            return eqColsMetadataResult;
        }
        
        /// <summary>
        /// The same null rule as for metadata, then SqlRowset.eq compares the backing arrays.
        /// </summary>
        private static bool eqRowset(SqlRowsetWithMetadata o1, SqlRowsetWithMetadata o2) {
            SqlRowset v1 = o1.getRowset();
            SqlRowset v2 = o2.getRowset();
            bool p2;
            if (((v1 == null) 
                        && (v2 == null))) {
                p2 = true;
            }
            else {
                bool p3;
                if (((v1 != null) 
                            && (v2 != null))) {
                    p3 = v1.eq(v2);
                }
                else {
                    p3 = false;
                }
                p2 = p3;
            }
            bool eqRowsetResult = p2;
            return eqRowsetResult;
        }
        
        /// <summary>
        /// Produces {colsMetadata=&lt;metadata&gt;, rowset=&lt;rowset&gt;} from each part's own
        /// string form.
        /// </summary>
        public override string ToString() {
            StringBuffer buff = new StringBuffer();
            buff.append("{");
            buff.append("colsMetadata=");
            buff.append(this.getColsMetadata());
            buff.append(", ");
            buff.append("rowset=");
            buff.append(this.getRowset());
            buff.append("}");
            string toStringResult = buff.ToString();
            return toStringResult;
        }
        
        /// <summary>
        /// Starts from TYPE_HASH and XORs in each part's hash plus a fixed offset for that field,
        /// metadata first and then rowset. Both parts are dereferenced without null checks, which
        /// relies on the non-null checks in create and the setters.
        /// </summary>
        public override int GetHashCode() {
            int hashResult;
            if ((this.hash == 0)) {
                int hash = SqlRowsetWithMetadata.TYPE_HASH;
                hash = (hash ^ (this.colsMetadata.GetHashCode() 
                                + 2030303378));
                hash = (hash ^ (this.rowset.GetHashCode() 
                                + 2045429144));
                // A zero result is replaced by TYPE_HASH so the cache is not seen as empty and
                // recomputed on every call.
                this.hash = ((hash != 0) 
                                ? hash
                                : SqlRowsetWithMetadata.TYPE_HASH);
            }
            hashResult = this.hash;
            return hashResult;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
