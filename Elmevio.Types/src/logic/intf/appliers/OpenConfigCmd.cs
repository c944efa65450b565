/*
 * Wraps a single non-null FullConfig as an immutable command value. create and setConfig both
 * check the config through SchemaException.ensure and build a fresh instance, so no instance
 * changes after construction. Equality delegates to FullConfig.eq, and the hash code is computed
 * once from the config and cached.
 */
namespace elmevio.logic.intf.appliers {
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.util;
    using java.io;
    using java.lang;
    using java.util;
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OpenConfigCmd : schema.runtime.datatypes.ImmObject {
        public static OpenConfigCmd create(elmevio.config.FullConfig config) {
            schema.runtime.err.SchemaException.ensure((config != null));
            OpenConfigCmd a = new OpenConfigCmd(config);
            return a;
        }
        
        public virtual elmevio.config.FullConfig getConfig() {
            elmevio.config.FullConfig a = this.config;
            return a;
        }
        
        /// <summary>
        /// Returns a new command rather than changing this one, so the current instance keeps its
        /// old config.
        /// </summary>
        public virtual OpenConfigCmd setConfig(elmevio.config.FullConfig config) {
            schema.runtime.err.SchemaException.ensure((config != null));
            OpenConfigCmd a = new OpenConfigCmd(config);
            return a;
        }
        
        /// <summary>
        /// Holds the cached hash; 0 marks it as not yet computed.
        /// </summary>
        private int hash;
        
        private OpenConfigCmd(elmevio.config.FullConfig config) {
            this.hash = 0;
            this.config = config;
        }
        
        private readonly elmevio.config.FullConfig config;
        
        public override bool Equals(object obj) {
            int b;
            // A null argument fails the is test, so Equals(null) is false without reaching eq.
            if (((!(obj is OpenConfigCmd)) || (!this.eq((OpenConfigCmd)obj)))) {
                b = 0;
            }
            else {
                b = 1;
            }
            
            bool a = (b != 0);
            
            return a;
        }
        
        public virtual bool eq(OpenConfigCmd obj) {
            bool a;
            if ((obj == null)) {
                a = false;
            }
            else if ((this == obj)) {
                a = true;
            }
            else {
                a = OpenConfigCmd.eqConfig(this, obj);
            }
            
            return a;
        }
        
        /// <summary>
        /// Two nulls are equal, one null is not, and otherwise FullConfig.eq decides. Given the
        /// non-null checks in create and setConfig, both sides reach FullConfig.eq.
        /// </summary>
        private static bool eqConfig(OpenConfigCmd o1, OpenConfigCmd o2) {
            elmevio.config.FullConfig a = o1.getConfig();
            elmevio.config.FullConfig b = o2.getConfig();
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
        
        /// <summary>
        /// Produces text such as {config=C}, where C is the config's own string form.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer a = new java.lang.StringBuffer();
            a.append("{");
            a.append("config=");
            a.append(this.getConfig());
            a.append("}");
            string b = a.ToString();
            return b;
        }
        
        private const int TYPE_HASH = -177257650;
        
        public override int GetHashCode() {
            int a;
            if ((this.hash == 0)) {
                a = OpenConfigCmd.TYPE_HASH;
                // config.GetHashCode is called with no null check, relying on the non-null rule;
                // the addition wraps on overflow under C#'s default unchecked arithmetic.
                a = (a ^ (this.config.GetHashCode() + 1615711378));
                // A combined value of 0 is replaced by TYPE_HASH so that the zero cache marker is
                // never stored.
                this.hash = ((a != 0)? a: OpenConfigCmd.TYPE_HASH);
            }
            
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // The result is a shallow copy that shares the config reference and the cached hash.
            return base.MemberwiseClone();
        }
    }
}
