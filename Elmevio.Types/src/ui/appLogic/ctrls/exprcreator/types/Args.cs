/*
 * Describes a function's argument list as an immutable record: the list of Arg values, an infinity
 * flag, and an optional ArgSpec that may be null. create and setArgs require a non-null list,
 * while the ArgSpec may be left out both at creation and in setArgSpec. Each setter returns a new
 * Args with one field replaced. eq and GetHashCode both treat a missing ArgSpec as its own
 * distinct value.
 */
namespace elmevio.ui.appLogic.ctrls.exprcreator.types {
    using System;

    using schema.runtime.datatypes;
    using schema.runtime.err;

    /// <summary>
    /// Args {
    /// 	args 			: ArgArr;
    /// 	infinity 		: bool;
    /// 	argSpec 		: ArgSpec?;
    /// }
    /// *immutable*
    /// </summary>
    public class Args : ImmObject {
        private const int TYPE_HASH = 2049277;

        private int hash;
        private readonly ArgArr args;
        private readonly bool infinity;
        /// <summary>
        /// The only field allowed to be null; read it through tryGetArgSpec and check the result
        /// before use.
        /// </summary>
        private readonly ArgSpec argSpec;

        private Args(ArgArr args, bool infinity, ArgSpec argSpec) {
            hash = 0;
            this.args = args;
            this.infinity = infinity;
            this.argSpec = argSpec;
        }

        /// <summary>
        /// Only args is checked; argSpecOrNull passes through as given, null included.
        /// </summary>
        public static Args create(ArgArr args, bool infinity, ArgSpec argSpecOrNull) {
            SchemaException.ensure((args != null ? true : false));
            SchemaException.ensure(true);
            Args result = new Args(args, infinity, argSpecOrNull);
            return result;
        }

        public virtual ArgArr getArgs() {
            return args;
        }

        public virtual bool getInfinity() {
            return infinity;
        }

        public virtual ArgSpec tryGetArgSpec() {
            return argSpec;
        }

        public virtual Args setArgs(ArgArr args) {
            SchemaException.ensure((args != null ? true : false));
            Args result = new Args(args, this.infinity, this.argSpec);
            return result;
        }

        public virtual Args setInfinity(bool infinity) {
            SchemaException.ensure(true);
            Args result = new Args(this.args, infinity, this.argSpec);
            return result;
        }

        /// <summary>
        /// Passing null removes the spec from the copy.
        /// </summary>
        public virtual Args setArgSpec(ArgSpec argSpecOrNull) {
            Args result = new Args(this.args, this.infinity, argSpecOrNull);
            return result;
        }

        public override bool Equals(Object obj) {
            return (obj is Args && eq((Args) obj) ?
            true
            : false);
        }

        public virtual bool eq(Args obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return ((eqArgs(this, obj) && eqInfinity(this, obj) && eqArgSpec(this, obj)) ?
            true
            : false);
        }

        private static bool eqArgs(Args o1, Args o2) {
            ArgArr v1 = o1.getArgs();
            ArgArr v2 = o2.getArgs();
            return (v1 == null ?
            v2 == null
            : v2 != null && v1.eq(v2) ?
            true
            : false);
        }

        private static bool eqInfinity(Args o1, Args o2) {
            bool v1 = o1.getInfinity();
            bool v2 = o2.getInfinity();
            return (v1 == v2 ?
            true
            : false);
        }

        /// <summary>
        /// Here the null cases matter: two records without a spec are equal, and a record with a
        /// spec never equals one without.
        /// </summary>
        private static bool eqArgSpec(Args o1, Args o2) {
            ArgSpec v1 = o1.tryGetArgSpec();
            ArgSpec v2 = o2.tryGetArgSpec();
            return (v1 == null ?
            v2 == null
            : v2 != null && v1.eq(v2) ?
            true
            : false);
        }

        public override String ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("args=");
            sb.Append(this.getArgs());
            sb.Append(", ");
            sb.Append("infinity=");
            sb.Append(this.getInfinity() ? "true" : "false");
            sb.Append(", ");
            sb.Append("argSpec=");
            // The cast to Object lets ?? combine an ArgSpec with a string, so a missing spec
            // prints as null.
            sb.Append((Object) this.tryGetArgSpec() ?? "null");
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            int result;
            result = hash;
            if (result == 0) {
                result = TYPE_HASH;
                // args can be dereferenced here because create and setArgs reject null.
                result = result ^ (args.GetHashCode() + -606196179);
                // infinity XORs in one of two fixed constants, depending on its value.
                result = result ^ ((infinity == false) ?
                1326211207
                : -1326211208);
                // A missing spec contributes just the constant, while a present one adds its own
                // hash to that constant first.
                result = result ^ (argSpec != null ?
                argSpec.GetHashCode() + 1146268641
                : 1146268641);
                // Zero marks the cache as empty, so a zero result is swapped for TYPE_HASH to keep
                // later calls from recomputing.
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
