namespace elmevio.ui.appLogic.ctrls.exprcreator.types {
    using System;

    using schema.runtime.datatypes;
    using schema.runtime.err;

    /// <summary>
    /// ## Specifies for every arg of an appfunc whether it contains
    /// ## an expression whose type differs from the appfunc.
    /// ## This information can be used to cache nodes for faster editing.
    /// ## So if expression.arg[1] is an expression which type is
    /// ## not equal the appfunc, it can be derived from arg[1].type
    /// ## and be cached in a node.
    /// ## arg==-1: the appfunc type can directly be used for a new node.
    /// ## arg==0..n: spec[0].spec[0].arg[arg] is an expression of a different type.
    /// ArgSpec {
    /// 	arg 			: int;
    /// 	spec			: ArgSpecArr;
    /// }
    /// *immutable*
    /// </summary>
    public class ArgSpec : ImmObject {
        private const int TYPE_HASH = 919626513;

        private int hash;
        /// <summary>
        /// Per the summary, -1 means the appfunc type is used directly and 0..n names an argument
        /// index; no range is checked, so any int is kept.
        /// </summary>
        private readonly int arg;
        private readonly ArgSpecArr spec;

        private ArgSpec(int arg, ArgSpecArr spec) {
            hash = 0;
            this.arg = arg;
            this.spec = spec;
        }

        /// <summary>
        /// spec must not be null; arg takes any int.
        /// </summary>
        public static ArgSpec create(int arg, ArgSpecArr spec) {
            SchemaException.ensure(true);
            SchemaException.ensure((spec != null ? true : false));
            ArgSpec result = new ArgSpec(arg, spec);
            return result;
        }

        public virtual int getArg() {
            return arg;
        }

        public virtual ArgSpecArr getSpec() {
            return spec;
        }

        /// <summary>
        /// Returns a new ArgSpec; the new index is not range checked either.
        /// </summary>
        public virtual ArgSpec setArg(int arg) {
            SchemaException.ensure(true);
            ArgSpec result = new ArgSpec(arg, this.spec);
            return result;
        }

        public virtual ArgSpec setSpec(ArgSpecArr spec) {
            SchemaException.ensure((spec != null ? true : false));
            ArgSpec result = new ArgSpec(this.arg, spec);
            return result;
        }

        public override bool Equals(Object obj) {
            return (obj is ArgSpec && eq((ArgSpec) obj) ?
            true
            : false);
        }

        public virtual bool eq(ArgSpec obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return (eqArg(this, obj) && eqSpec(this, obj) ?
            true
            : false);
        }

        private static bool eqArg(ArgSpec o1, ArgSpec o2) {
            int v1 = o1.getArg();
            int v2 = o2.getArg();
            return (v1 == v2 ?
            true
            : false);
        }

        /// <summary>
        /// spec is never null after create or setSpec, so the null branches only keep the
        /// comparison total.
        /// </summary>
        private static bool eqSpec(ArgSpec o1, ArgSpec o2) {
            ArgSpecArr v1 = o1.getSpec();
            ArgSpecArr v2 = o2.getSpec();
            return (v1 == null ?
            v2 == null
            : v2 != null && v1.eq(v2) ?
            true
            : false);
        }

        public override String ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("arg=");
            // arg prints as a decimal number, e.g. {arg=-1, spec=[]} for an empty spec array.
            sb.Append(this.getArg());
            sb.Append(", ");
            sb.Append("spec=");
            sb.Append(this.getSpec());
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            int result;
            result = hash;
            if (result == 0) {
                result = TYPE_HASH;
                // For arg = -1 this XORs in 1227371269. Any arg above 920112377 pushes the sum
                // past int.MaxValue; unchecked arithmetic wraps, and a checked build throws
                // OverflowException.
                result = result ^ (arg + 1227371270);
                result = result ^ (spec.GetHashCode() + -605661941);
                // A computed 0 is stored as TYPE_HASH so the cache is not recomputed.
                hash = result == 0 ?
                TYPE_HASH
                : result;
            }
            return hash;
        }

        public new virtual Object MemberwiseClone() {
            return base.MemberwiseClone();
        }
    }
}
