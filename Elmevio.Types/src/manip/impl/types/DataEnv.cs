namespace elmevio.manip.impl.types {
    /// <summary>
    /// !Immutable!
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DataEnv : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Wraps one query environment. Every setter returns a new instance, so a built value is
        /// never changed.
        /// </summary>
        private const int TYPE_HASH = -1187143485;
        /// <summary>
        /// Cached hash code; zero means it has not been computed yet.
        /// </summary>
        private int hash;
        private readonly elmevio.odl.intf.types.query.QueryEnv env;
        private DataEnv(elmevio.odl.intf.types.query.QueryEnv env) {
            this.hash = 0;
            this.env = env;
        }
        /// <summary>
        /// Rejects a null environment, so env is non-null in every instance made through create or
        /// setEnv.
        /// </summary>
        public static DataEnv create(elmevio.odl.intf.types.query.QueryEnv env) {
            schema.runtime.err.SchemaException.ensure(env != null);
            DataEnv obj = new DataEnv(env);
            return obj;
        }
        public virtual elmevio.odl.intf.types.query.QueryEnv getEnv() {
            elmevio.odl.intf.types.query.QueryEnv ret__ = this.env;
            return ret__;
        }
        public virtual DataEnv setEnv(elmevio.odl.intf.types.query.QueryEnv env) {
            schema.runtime.err.SchemaException.ensure(env != null);
            DataEnv obj = new DataEnv(env);
            return obj;
        }
        public override bool Equals(object obj) {
            bool ret__ = obj is DataEnv && this.eq((DataEnv)obj);
            return ret__;
        }
        public virtual bool eq(DataEnv obj) {
            bool ret__;
            if (obj == null) {
                ret__ = false;
            }
            else {
                if (this == obj) {
                    ret__ = true;
                }
                else {
                    // Environments compare through their own eq, not by reference.
                    ret__ = eqEnv(this, obj);
                }
            }
            return ret__;
        }
        private static bool eqEnv(DataEnv o1, DataEnv o2) {
            elmevio.odl.intf.types.query.QueryEnv a = o1.getEnv();
            elmevio.odl.intf.types.query.QueryEnv b = o2.getEnv();
            bool ret__;
            if (a == null) {
                ret__ = b == null;
            }
            else {
                ret__ = b != null && a.eq(b);
            }
            return ret__;
        }
        public override string ToString() {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("env=");
            buf.Append((object)this.getEnv());
            buf.Append("}");
            string ret__ = buf.ToString();
            return ret__;
        }
        public override int GetHashCode() {
            if (this.hash == 0) {
                int result = TYPE_HASH;
                result ^= this.env.GetHashCode() + 1227375005;
                // A computed hash of zero is stored as TYPE_HASH instead, so a zero result does
                // not force a recompute on every call.
                this.hash = result != 0 ? result : TYPE_HASH;
            }
            int ret__ = this.hash;
            return ret__;
        }
    }
}
