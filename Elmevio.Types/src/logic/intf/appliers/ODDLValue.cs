/*
 * Groups an AppODDLSchema, an ODDLIndex and a dataSourceSchema of type ODDLSchema into one
 * immutable value. All three are required non-null by create and the setters. Every change goes
 * through a setter that returns a new ODDLValue, so a reference held elsewhere, for instance
 * inside an ODDLAndArgs, keeps its contents. eq compares schema, index and dataSourceSchema in
 * that order via their eq methods. GetHashCode XORs the three field hashes into a value cached per
 * instance.
 */
namespace elmevio.logic.intf.appliers {
    using elmevio.odl.intf.types.erschema;
    using schema.runtime.err;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ODDLValue : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -324019628;
        /// <summary>
        /// Cached hash, where zero means not yet computed.
        /// </summary>
        private int hash;
        private readonly AppODDLSchema schema;
        private readonly ODDLIndex index;
        private readonly ODDLSchema dataSourceSchema;

        /// <summary>
        /// Stores the references as given. The null checks live in create and the setters.
        /// </summary>
        private ODDLValue(AppODDLSchema schema, ODDLIndex index, ODDLSchema dataSourceSchema) {
            this.hash = 0;
            this.schema = schema;
            this.index = index;
            this.dataSourceSchema = dataSourceSchema;
        }

        /// <summary>
        /// Fails through SchemaException.ensure on the first null argument, checking schema, then
        /// index, then dataSourceSchema.
        /// </summary>
        public static ODDLValue create(AppODDLSchema schema, ODDLIndex index, ODDLSchema dataSourceSchema) {
            SchemaException.ensure(schema != null);
            SchemaException.ensure(index != null);
            SchemaException.ensure(dataSourceSchema != null);
            ODDLValue result = new ODDLValue(schema, index, dataSourceSchema);
            return result;
        }

        public virtual AppODDLSchema getSchema() {
            AppODDLSchema result = this.schema;
            return result;
        }

        public virtual ODDLIndex getIndex() {
            ODDLIndex result = this.index;
            return result;
        }

        public virtual ODDLSchema getDataSourceSchema() {
            ODDLSchema result = this.dataSourceSchema;
            return result;
        }

        /// <summary>
        /// Returns a new value with schema replaced, keeping index and dataSourceSchema. The old
        /// instance still holds the previous schema.
        /// </summary>
        public virtual ODDLValue setSchema(AppODDLSchema schema) {
            SchemaException.ensure(schema != null);
            ODDLValue result = new ODDLValue(schema, this.index, this.dataSourceSchema);
            return result;
        }

        /// <summary>
        /// New value with only index replaced.
        /// </summary>
        public virtual ODDLValue setIndex(ODDLIndex index) {
            SchemaException.ensure(index != null);
            ODDLValue result = new ODDLValue(this.schema, index, this.dataSourceSchema);
            return result;
        }

        /// <summary>
        /// New value with only dataSourceSchema replaced. Its cleared hash cache makes GetHashCode
        /// reflect the change.
        /// </summary>
        public virtual ODDLValue setDataSourceSchema(ODDLSchema dataSourceSchema) {
            SchemaException.ensure(dataSourceSchema != null);
            ODDLValue result = new ODDLValue(this.schema, this.index, dataSourceSchema);
            return result;
        }

        public override bool Equals(object obj) {
            bool result = ((obj is ODDLValue) 
                        && (this.eq(((ODDLValue)(obj)))));
            return result;
        }

        /// <summary>
        /// null gives false and the same reference gives true. Otherwise all three fields must
        /// match, and the first mismatch stops the comparison.
        /// </summary>
        public virtual bool eq(ODDLValue obj) {
            bool result;
            if ((obj == null)) {
                result = false;
            }
            else {
                if ((this == obj)) {
                    result = true;
                }
                else {
                    result = (((eqSchema(this, obj) 
                                && eqIndex(this, obj)) 
                                && eqDataSourceSchema(this, obj)));
                }
            }
            return result;
        }

        /// <summary>
        /// Null on both sides counts as equal and on one side as unequal. Two present schemas are
        /// compared with AppODDLSchema.eq.
        /// </summary>
        private static bool eqSchema(ODDLValue o1, ODDLValue o2) {
            AppODDLSchema v1 = o1.getSchema();
            AppODDLSchema v2 = o2.getSchema();
            bool result = (((v1 == null) 
                        && (v2 == null)) 
                        || ((v1 != null) 
                        && ((v2 != null) 
                        && v1.eq(v2))));
            return result;
        }

        /// <summary>
        /// Same rule for the index, decided by ODDLIndex.eq.
        /// </summary>
        private static bool eqIndex(ODDLValue o1, ODDLValue o2) {
            ODDLIndex v1 = o1.getIndex();
            ODDLIndex v2 = o2.getIndex();
            bool result = (((v1 == null) 
                        && (v2 == null)) 
                        || ((v1 != null) 
                        && ((v2 != null) 
                        && v1.eq(v2))));
            return result;
        }

        /// <summary>
        /// Same rule for dataSourceSchema, decided by ODDLSchema.eq.
        /// </summary>
        private static bool eqDataSourceSchema(ODDLValue o1, ODDLValue o2) {
            ODDLSchema v1 = o1.getDataSourceSchema();
            ODDLSchema v2 = o2.getDataSourceSchema();
            bool result = (((v1 == null) 
                        && (v2 == null)) 
                        || ((v1 != null) 
                        && ((v2 != null) 
                        && v1.eq(v2))));
            return result;
        }

        /// <summary>
        /// Renders {schema=..., index=..., dataSourceSchema=...} with each part printed by
        /// StringBuffer.append.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("{");
            result.append("schema=");
            result.append(this.getSchema());
            result.append(", ");
            result.append("index=");
            result.append(this.getIndex());
            result.append(", ");
            result.append("dataSourceSchema=");
            result.append(this.getDataSourceSchema());
            result.append("}");
            return result.ToString();
        }

        public override int GetHashCode() {
            // Only the first call computes the hash. Each field hash gets its own constant offset
            // before it is XORed in.
            if ((hash == 0)) {
                int result = TYPE_HASH;
                result = (result ^ (schema.GetHashCode() + 2062515953));
                result = (result ^ (index.GetHashCode() + -1604946558));
                result = (result ^ (dataSourceSchema.GetHashCode() + 792576950));
                // A zero result is stored as TYPE_HASH, since zero would read as an empty cache on
                // the next call.
                hash = ((result == 0) ? TYPE_HASH : result);
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // Shallow copy from base.MemberwiseClone after ObjectImpl.clone, so the copy shares
            // the same schema, index and dataSourceSchema objects.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
