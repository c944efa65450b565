namespace elmevio.ui.appLogic.portal.common.types {
    using System;
    using schema.runtime.err;

    /// <summary> Represents an external link specification inside a report.  </summary>
    public class ExternalLinkSpec : schema.runtime.datatypes.ImmObject {

        /// <summary>
        /// Per-type seed for the hash, so the field values are mixed into a constant owned by this
        /// type.
        /// </summary>
        private const int TYPE_HASH = 745971680;

        /// <summary>
        /// Cached hash, where 0 means not yet computed. The cache stays valid because every field
        /// is readonly and set once.
        /// </summary>
        private int hash;

        /// <summary> Link title.  </summary>
        private readonly string name;

        /// <summary> Link destination - a page template. The destination may be either a changing data item expression (dynamic link), or a constant (static link).   </summary>
        private readonly string exprString;

        private ExternalLinkSpec(string name, string exprString) {
            this.name = name;
            this.exprString = exprString;
        }

        /// <summary>  Creates an instance of the ExternalLinkSpec.  </summary>
        /// <param name="name">  Link title. </param>
        /// <param name="exprString">  Link destination - a page template. The destination may be either a changing data item expression (dynamic link), or a constant (static link).   </param>
        public static ExternalLinkSpec create(string name, string exprString) {
            SchemaException.ensure(name != null);
            SchemaException.ensure(exprString != null);
            return new ExternalLinkSpec(name, exprString);
        }

        public virtual string getName() {
            return name;
        }

        public virtual string getExprString() {
            return exprString;
        }

        /// <summary>
        /// Returns a new spec with the title replaced; this instance is left unchanged, as in
        /// setExprString.
        /// </summary>
        public virtual ExternalLinkSpec setName(string name) {
            SchemaException.ensure(name != null);
            return new ExternalLinkSpec(name, this.exprString);
        }

        public virtual ExternalLinkSpec setExprString(string exprString) {
            SchemaException.ensure(exprString != null);
            return new ExternalLinkSpec(this.name, exprString);
        }

        public override bool Equals(object obj) {
            return (obj is ExternalLinkSpec) && eq((ExternalLinkSpec)obj);
        }

        public virtual bool eq(ExternalLinkSpec obj) {
            if (obj == null) return false;
            if (obj == this) return true;
            // Value equality: equal only when title and destination match as strings,
            // case-sensitively.
            return (eqName(this, obj)) && (eqExprString(this, obj));
        }

        private static bool eqName(ExternalLinkSpec o1, ExternalLinkSpec o2) {
            String v1 = o1.getName();
            String v2 = o2.getName();
            return ((v1 == null) ? (v2 == null) : (v2 != null && v1.Equals(v2)));
        }

        private static bool eqExprString(ExternalLinkSpec o1, ExternalLinkSpec o2) {
            String v1 = o1.getExprString();
            String v2 = o2.getExprString();
            return ((v1 == null) ? (v2 == null) : (v2 != null && v1.Equals(v2)));
        }

        /// <summary>
        /// Prints e.g. {name=Help, exprString=/help} without quoting or escaping, so a comma inside
        /// a value shows as is.
        /// </summary>
        public override String ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("name=");
            sb.Append(getName());
            sb.Append(", ");
            sb.Append("exprString=");
            sb.Append(getExprString());
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            int h;
            if (hash == 0) {
                h = TYPE_HASH;
                h ^= ((name == null) ? 0 : name.GetHashCode()) + -605825061;
                h ^= ((exprString == null) ? 0 : exprString.GetHashCode()) + -109372490;
                // A computed hash of 0 would look uncomputed and be recalculated on every call, so
                // TYPE_HASH is stored in its place.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        new public virtual Object MemberwiseClone() {
            return base.MemberwiseClone();
        }
    }
}
