/*
 * Immutable link inside a content, made of a title, a destination report path and optional
 * parameter mappings. Title and destination are required by create and by their setters, while the
 * mappings may be null and are read through tryGetParams. Each set method returns a new LinkSpec.
 * Equality compares the title as a string and the other two parts through their own eq methods,
 * and GetHashCode caches a hash built from the same three parts.
 */
namespace elmevio.ui.appLogic.portal.repository.impl.types {
    using System;
    using schema.runtime.err;

    /// <summary> Represents a link specification inside a content.  </summary>
    public class LinkSpec : schema.runtime.datatypes.ImmObject {

        private const int TYPE_HASH = 1258812149;

        /// <summary>
        /// Lazily filled cache for GetHashCode, where 0 means not yet computed.
        /// </summary>
        private int hash;

        /// <summary> Link title.  </summary>
        private readonly string name;

        /// <summary> Link destination - a report path.  </summary>
        private readonly elmevio.reportschema.document.ReposedReportPath dest;

        /// <summary> Parameter mappings.  </summary>
        private readonly ParamMappings @params;

        private LinkSpec(string name, elmevio.reportschema.document.ReposedReportPath dest, ParamMappings @params) {
            this.name = name;
            this.dest = dest;
            this.@params = @params;
        }

        /// <summary> Creates an instance of the LinkSpec.  </summary>
        /// <param name="name">  Link title. </param>
        /// <param name="dest">  Link destination - a report path. </param>
        /// <param name="paramsOrNull">  Parameter mappings, or null for no parameter mapping.  </param>
        public static LinkSpec create(string name, elmevio.reportschema.document.ReposedReportPath dest, ParamMappings paramsOrNull) {
            SchemaException.ensure(name != null);
            SchemaException.ensure(dest != null);
            // paramsOrNull is stored as given, and null means the link maps no parameters.
            return new LinkSpec(name, dest, paramsOrNull);
        }

        public virtual string getName() {
            return name;
        }

        public virtual elmevio.reportschema.document.ReposedReportPath getDest() {
            return dest;
        }

        /// <summary>
        /// May return null, so callers must check before use.
        /// </summary>
        public virtual ParamMappings tryGetParams() {
            return @params;
        }

        public virtual LinkSpec setName(string name) {
            SchemaException.ensure(name != null);
            return new LinkSpec(name, this.dest, this.@params);
        }

        public virtual LinkSpec setDest(elmevio.reportschema.document.ReposedReportPath dest) {
            SchemaException.ensure(dest != null);
            return new LinkSpec(this.name, dest, this.@params);
        }

        /// <summary>
        /// Unlike the other setters, this one accepts null, which clears the mappings.
        /// </summary>
        public virtual LinkSpec setParams(ParamMappings paramsOrNull) {
            return new LinkSpec(this.name, this.dest, paramsOrNull);
        }

        public override bool Equals(object obj) {
            return (obj is LinkSpec) && eq((LinkSpec)obj);
        }

        public virtual bool eq(LinkSpec obj) {
            if (obj == null) return false;
            if (obj == this) return true;
            return (eqName(this, obj)) && (eqDest(this, obj)) && (eqParams(this, obj));
        }

        private static bool eqName(LinkSpec o1, LinkSpec o2) {
            String v1 = o1.getName();
            String v2 = o2.getName();
            return ((v1 == null) ? (v2 == null) : (v2 != null && v1.Equals(v2)));
        }

        private static bool eqDest(LinkSpec o1, LinkSpec o2) {
            elmevio.reportschema.document.ReposedReportPath v1 = o1.getDest();
            elmevio.reportschema.document.ReposedReportPath v2 = o2.getDest();
            // The destination and the mappings are compared with their eq methods rather than
            // Equals.
            return ((v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2)));
        }

        private static bool eqParams(LinkSpec o1, LinkSpec o2) {
            ParamMappings v1 = o1.tryGetParams();
            ParamMappings v2 = o2.tryGetParams();
            return ((v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2)));
        }

        public override String ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("name=");
            sb.Append(getName());
            sb.Append(", ");
            sb.Append("dest=");
            sb.Append(getDest());
            sb.Append(", ");
            sb.Append("params=");
            // The cast to object lets ?? supply the literal text, so a link without mappings
            // prints params=null.
            sb.Append((object)tryGetParams() ?? "null");
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            int h;
            if (hash == 0) {
                h = TYPE_HASH;
                h ^= ((name == null) ? 0 : name.GetHashCode()) + -605825061;
                h ^= ((dest == null) ? 0 : dest.GetHashCode()) + -606118926;
                // When params is null, the constant alone is XORed in; otherwise the constant is
                // added to the params hash, because the addition binds inside the else branch.
                // Either way, the mappings term changes the hash.
                h ^= (@params == null) ? 1975075542 : @params.GetHashCode() + 1975075542;
                // Zero is swapped for TYPE_HASH so the cache test above does not treat a computed
                // hash as missing.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        new public virtual Object MemberwiseClone() {
            return base.MemberwiseClone();
        }
    }
}
