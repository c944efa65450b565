/*
 * Pairs an optional argument name with an argument type as an immutable value. Both parts must be
 * non-null, a rule that create and each setter check. setName and setType return new objects
 * rather than changing this one. eq hands the field comparisons to the eq methods of ArgNameOpt
 * and ArgType, and the hash code is cached lazily in the only non-readonly field.
 */
namespace elmevio.ui.appLogic.ctrls.exprcreator.types {
    using System;

    using schema.runtime.datatypes;
    using schema.runtime.err;

    /// <summary>
    /// Arg {
    /// 	name 			: ArgNameOpt;
    /// 	## type of the function argument
    /// 	type 			: ArgType;
    /// }
    /// *immutable*
    /// </summary>
    public class Arg : ImmObject {
        private const int TYPE_HASH = 66102;

        private int hash;
        private readonly ArgNameOpt name;
        private readonly ArgType type;

        private Arg(ArgNameOpt name, ArgType type) {
            hash = 0;
            this.name = name;
            this.type = type;
        }

        public static Arg create(ArgNameOpt name, ArgType type) {
            // A missing name is expressed with ArgNameOpt.createNone, not with null; null fails
            // this check.
            SchemaException.ensure((name != null ? true : false));
            SchemaException.ensure((type != null ? true : false));
            Arg result = new Arg(name, type);
            return result;
        }

        public virtual ArgNameOpt getName() {
            return name;
        }

        public virtual ArgType getType() {
            return type;
        }

        public virtual Arg setName(ArgNameOpt name) {
            SchemaException.ensure((name != null ? true : false));
            Arg result = new Arg(name, this.type);
            return result;
        }

        public virtual Arg setType(ArgType type) {
            SchemaException.ensure((type != null ? true : false));
            Arg result = new Arg(this.name, type);
            return result;
        }

        public override bool Equals(Object obj) {
            return (obj is Arg && eq((Arg) obj) ?
            true
            : false);
        }

        public virtual bool eq(Arg obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return (eqName(this, obj) && eqType(this, obj) ?
            true
            : false);
        }

        private static bool eqName(Arg o1, Arg o2) {
            ArgNameOpt v1 = o1.getName();
            ArgNameOpt v2 = o2.getName();
            // The conditional operator is right-associative, so this reads as v1 == null ? v2 ==
            // null : (v2 != null && v1.eq(v2)); the null branches are not reached for instances
            // built through create and the setters.
            return (v1 == null ?
            v2 == null
            : v2 != null && v1.eq(v2) ?
            true
            : false);
        }

        private static bool eqType(Arg o1, Arg o2) {
            ArgType v1 = o1.getType();
            ArgType v2 = o2.getType();
            return (v1 == null ?
            v2 == null
            : v2 != null && v1.eq(v2) ?
            true
            : false);
        }

        public override String ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("name=");
            // Appends the name's own text, such as none or value(x), so the output looks like
            // {name=value(x), type=...}.
            sb.Append(this.getName());
            sb.Append(", ");
            sb.Append("type=");
            sb.Append(this.getType());
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            int result;
            result = hash;
            if (result == 0) {
                result = TYPE_HASH;
                // name and type are dereferenced directly, which holds because create and the
                // setters forbid null for both.
                result = result ^ (name.GetHashCode() + -605825061);
                result = result ^ (type.GetHashCode() + -605623158);
                // Zero is reserved as the not-yet-computed marker, so a zero result is stored as
                // TYPE_HASH instead.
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
