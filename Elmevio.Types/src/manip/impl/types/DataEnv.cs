/*
 * Holds one query environment as an immutable value. create and setEnv both reject a null QueryEnv
 * and return a new instance, so an existing DataEnv never changes. Equality is decided by the
 * environment's own eq method, and the hash is computed on first request and then cached.
 */
namespace elmevio.manip.impl.types {
    /// <summary>
    /// !Immutable!
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DataEnv : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -1187143485;
        /// <summary>
        /// Cached hash code; 0 means it has not been computed yet, which is why GetHashCode never
        /// stores 0.
        /// </summary>
        private int hash;
        private readonly elmevio.odl.intf.types.query.QueryEnv env;
        private DataEnv(elmevio.odl.intf.types.query.QueryEnv env) {
            this.hash = 0;
            this.env = env;
        }
        public static DataEnv create(elmevio.odl.intf.types.query.QueryEnv env) {
            schema.runtime.err.SchemaException.ensure(env != null);
            DataEnv obj = new DataEnv(env);
            return obj;
        }
        public virtual elmevio.odl.intf.types.query.QueryEnv getEnv() {
            elmevio.odl.intf.types.query.QueryEnv result = this.env;
            return result;
        }
        /// <summary>
        /// Returns a new DataEnv holding the given environment and leaves this one as it is; the
        /// null check matches create.
        /// </summary>
        public virtual DataEnv setEnv(elmevio.odl.intf.types.query.QueryEnv env) {
            schema.runtime.err.SchemaException.ensure(env != null);
            DataEnv obj = new DataEnv(env);
            return obj;
        }
        public override bool Equals(object obj) {
            bool result = obj is DataEnv && this.eq((DataEnv)obj);
            return result;
        }
        /// <summary>
        /// The reference check comes before the field comparison, and a null argument gives false
        /// rather than an error.
        /// </summary>
        public virtual bool eq(DataEnv obj) {
            bool result;
            if (obj == null) {
                result = false;
            }
            else {
                if (this == obj) {
                    result = true;
                }
                else {
                    result = eqEnv(this, obj);
                }
            }
            return result;
        }
        /// <summary>
        /// Two null environments count as equal and one null as unequal, so a.eq is only called
        /// when both are present.
        /// </summary>
        private static bool eqEnv(DataEnv o1, DataEnv o2) {
            elmevio.odl.intf.types.query.QueryEnv a = o1.getEnv();
            elmevio.odl.intf.types.query.QueryEnv b = o2.getEnv();
            bool result;
            if (a == null) {
                result = b == null;
            }
            else {
                result = b != null && a.eq(b);
            }
            return result;
        }
        public override string ToString() {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("env=");
            buf.Append((object)this.getEnv());
            buf.Append("}");
            string result = buf.ToString();
            return result;
        }
        public override int GetHashCode() {
            // If the mixed value comes out as 0, TYPE_HASH is stored instead, so the check above
            // stays false and later calls do not redo the work.
            if (this.hash == 0) {
                int h = TYPE_HASH;
                h ^= this.env.GetHashCode() + 1227375005;
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            int result = this.hash;
            return result;
        }
    }
}
