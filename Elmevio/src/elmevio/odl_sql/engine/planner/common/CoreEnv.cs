using elmevio.odl_sql.engine.planner;
using elmevio.odl_sql.engine.planner.types;

#pragma warning disable 108

namespace elmevio.odl_sql.engine.planner.common {
    /// <summary>
    /// Holds a planned core object together with the environment it was planned in, so the two are
    /// passed around as one. Both fields are fixed at construction.
    /// </summary>
    public class CoreEnv {
        public readonly CoreObj core;
        public readonly Env env;

        public CoreEnv(CoreObj core, Env env) {
            this.core = core;
            this.env = env;
        }

        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);

        }

        ///<summary>Creates a new object that is a copy of the current instance.</summary>
        ///<returns>A new object that is a copy of this instance.</returns>
        public new virtual object MemberwiseClone() {
            return com.ms.vjsharp.lang.ObjectImpl.clone(this);
        }
    }
}
