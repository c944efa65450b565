/*
 * Wraps one non-null ODDLSchema, the grsSchema, as an immutable command value. create and
 * setGrsSchema both check the schema through SchemaException.ensure and return a new instance, so
 * existing instances never change. eq compares schemas through ODDLSchema.eq. GetHashCode computes
 * a hash from the schema on first use and caches it.
 */
namespace elmevio.logic.intf.appliers {
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.util;
    using java.io;
    using java.lang;
    using java.util;
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OpenEmptyUfnCmd : schema.runtime.datatypes.ImmObject {
        public static OpenEmptyUfnCmd create(elmevio.odl.intf.types.erschema.ODDLSchema grsSchema) {
            schema.runtime.err.SchemaException.ensure((grsSchema != null));
            OpenEmptyUfnCmd a = new OpenEmptyUfnCmd(grsSchema);
            
            return a;
        }
        
        public virtual elmevio.odl.intf.types.erschema.ODDLSchema getGrsSchema() {
            elmevio.odl.intf.types.erschema.ODDLSchema a = this.grsSchema;
            return a;
        }
        
        /// <summary>
        /// Builds a new command with the given schema instead of modifying this one, so callers
        /// holding the old instance still see the old schema.
        /// </summary>
        public virtual OpenEmptyUfnCmd setGrsSchema(elmevio.odl.intf.types.erschema.ODDLSchema grsSchema) {
            schema.runtime.err.SchemaException.ensure((grsSchema != null));
            OpenEmptyUfnCmd a = new OpenEmptyUfnCmd(grsSchema);
            
            return a;
        }
        
        /// <summary>
        /// Stays 0 until GetHashCode first stores a value.
        /// </summary>
        private int hash;
        
        private OpenEmptyUfnCmd(elmevio.odl.intf.types.erschema.ODDLSchema grsSchema) {
            this.hash = 0;
            this.grsSchema = grsSchema;
        }
        
        private readonly elmevio.odl.intf.types.erschema.ODDLSchema grsSchema;
        
        public override bool Equals(object obj) {
            int b;
            // A null or non-OpenEmptyUfnCmd argument fails the is test, giving false.
            if (((!(obj is OpenEmptyUfnCmd)) || (!this.eq((OpenEmptyUfnCmd)obj)))) {
                b = 0;
            }
            else {
                b = 1;
            }
            
            bool a = (b != 0);
            
            return a;
        }
        
        public virtual bool eq(OpenEmptyUfnCmd obj) {
            bool a;
            if ((obj == null)) {
                a = false;
            }
            else if ((this == obj)) {
                a = true;
            }
            else {
                // Past the null and same-reference checks, equality reduces to the single schema
                // field.
                a = OpenEmptyUfnCmd.eqGrsSchema(this, obj);
            }
            
            return a;
        }
        
        /// <summary>
        /// Two null schemas are equal and one null is unequal; given the non-null checks, both
        /// sides reach ODDLSchema.eq.
        /// </summary>
        private static bool eqGrsSchema(OpenEmptyUfnCmd o1, OpenEmptyUfnCmd o2) {
            elmevio.odl.intf.types.erschema.ODDLSchema a = o1.getGrsSchema();
            elmevio.odl.intf.types.erschema.ODDLSchema b = o2.getGrsSchema();
            int d;
            if ((a == null)) {
                int c = (b == null)? 1: 0;
                d = c;
            }
            else {
                int f;
                if ((b == null)) {
                    f = 0;
                }
                else {
                    int e = a.eq(b)? 1: 0;
                    f = e;
                }
                
                d = f;
            }
            
            bool g = (d != 0);
            
            return g;
        }
        
        public override string ToString() {
            java.lang.StringBuffer a = new java.lang.StringBuffer();
            a.append("{");
            a.append("grsSchema=");
            // The output has the form {grsSchema=S}, where S is the schema's own string form.
            a.append(this.getGrsSchema());
            a.append("}");
            string b = a.ToString();
            return b;
        }
        
        private const int TYPE_HASH = -1605029152;
        
        public override int GetHashCode() {
            int a;
            if ((this.hash == 0)) {
                a = OpenEmptyUfnCmd.TYPE_HASH;
                // XORs the schema hash plus 1845942617 into TYPE_HASH. The call assumes grsSchema
                // is non-null, and the addition wraps on overflow.
                a = (a ^ (this.grsSchema.GetHashCode() + 1845942617));
                // Zero is replaced by TYPE_HASH because 0 marks an uncomputed hash in the check
                // above.
                this.hash = ((a != 0)? a: OpenEmptyUfnCmd.TYPE_HASH);
            }
            
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            // Returns a shallow copy that shares grsSchema and the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
