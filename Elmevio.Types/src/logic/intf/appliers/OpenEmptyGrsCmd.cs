/*
 * Holds one non-null SimpleDataDict, named rs, as an immutable command value. create and setRs
 * check it through SchemaException.ensure and build a new instance. Equality goes through
 * SimpleDataDict.eq, and the hash code is derived from rs once and then cached.
 */
namespace elmevio.logic.intf.appliers {
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.util;
    using java.io;
    using java.lang;
    using java.util;
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OpenEmptyGrsCmd : schema.runtime.datatypes.ImmObject {
        public static OpenEmptyGrsCmd create(elmevio.reportschema.SimpleDataDict rs) {
            schema.runtime.err.SchemaException.ensure((rs != null));
            OpenEmptyGrsCmd a = new OpenEmptyGrsCmd(rs);
            return a;
        }
        
        public virtual elmevio.reportschema.SimpleDataDict getRs() {
            elmevio.reportschema.SimpleDataDict a = this.rs;
            return a;
        }
        
        /// <summary>
        /// Returns a new command with the given rs and leaves this instance unchanged.
        /// </summary>
        public virtual OpenEmptyGrsCmd setRs(elmevio.reportschema.SimpleDataDict rs) {
            schema.runtime.err.SchemaException.ensure((rs != null));
            OpenEmptyGrsCmd a = new OpenEmptyGrsCmd(rs);
            return a;
        }
        
        /// <summary>
        /// 0 means the hash has not been computed yet.
        /// </summary>
        private int hash;
        
        private OpenEmptyGrsCmd(elmevio.reportschema.SimpleDataDict rs) {
            this.hash = 0;
            this.rs = rs;
        }
        
        private readonly elmevio.reportschema.SimpleDataDict rs;
        
        public override bool Equals(object obj) {
            int b;
            // Equals(null) fails the is test and returns false before eq runs.
            if (((!(obj is OpenEmptyGrsCmd)) || (!this.eq((OpenEmptyGrsCmd)obj)))) {
                b = 0;
            }
            else {
                b = 1;
            }
            
            bool a = (b != 0);
            
            return a;
        }
        
        public virtual bool eq(OpenEmptyGrsCmd obj) {
            bool a;
            if ((obj == null)) {
                a = false;
            }
            else if ((this == obj)) {
                a = true;
            }
            else {
                // Past the null and same-reference checks, equality depends only on rs.
                a = OpenEmptyGrsCmd.eqRs(this, obj);
            }
            
            return a;
        }
        
        /// <summary>
        /// Two null rs values are equal and one null is unequal; given the non-null checks in
        /// create and setRs, SimpleDataDict.eq makes the decision.
        /// </summary>
        private static bool eqRs(OpenEmptyGrsCmd o1, OpenEmptyGrsCmd o2) {
            elmevio.reportschema.SimpleDataDict a = o1.getRs();
            elmevio.reportschema.SimpleDataDict b = o2.getRs();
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
            a.append("rs=");
            // The output has the form {rs=X}, where X is the dictionary's own string form.
            a.append(this.getRs());
            a.append("}");
            string b = a.ToString();
            return b;
        }
        
        private const int TYPE_HASH = -1994606059;
        
        public override int GetHashCode() {
            int a;
            if ((this.hash == 0)) {
                a = OpenEmptyGrsCmd.TYPE_HASH;
                // Computes TYPE_HASH XOR (rs hash - 1345880175). rs.GetHashCode is called without
                // a null check, relying on the non-null rule, and the addition wraps on overflow.
                a = (a ^ (this.rs.GetHashCode() + -1345880175));
                // A combined hash of 0 becomes TYPE_HASH so the 0 cache marker is never stored.
                this.hash = ((a != 0)? a: OpenEmptyGrsCmd.TYPE_HASH);
            }
            
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            // The shallow copy shares rs and the cached hash with this instance.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
