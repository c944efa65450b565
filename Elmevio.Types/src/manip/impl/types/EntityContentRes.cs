/*
 * Holds an immutable pairing of clipboard content with a parameter name, with value-based equality
 * and a hash cached on first use. Instances are built through create or the two setters, each of
 * which null-checks its argument before calling the private constructor, so a built value holds no
 * null and never changes. eq compares the clip through its own eq and the name by string content,
 * and GetHashCode mixes the same two fields. Equals works through eq, so both paths agree.
 */
namespace elmevio.manip.impl.types {
    /// <summary>
    /// !Immutable!
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EntityContentRes : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Pairs clipboard content with a parameter name, both required non-null. Setters return
        /// new instances.
        /// </summary>
        private const int TYPE_HASH = -134000182;
        /// <summary>
        /// Filled lazily by GetHashCode and the only field written after construction; writing it
        /// changes nothing that eq or ToString report.
        /// </summary>
        private int hash;
        private readonly elmevio.reportschema.clipboard.ContentClipboardExt clip;
        private readonly string paramName;
        /// <summary>
        /// Private and unchecked; create and the setters run the null checks before reaching it,
        /// and every new instance starts with an uncomputed hash.
        /// </summary>
        private EntityContentRes(elmevio.reportschema.clipboard.ContentClipboardExt clip, string paramName) {
            this.hash = 0;
            this.clip = clip;
            this.paramName = paramName;
        }
        public static EntityContentRes create(elmevio.reportschema.clipboard.ContentClipboardExt clip, string paramName) {
            schema.runtime.err.SchemaException.ensure(clip != null);
            schema.runtime.err.SchemaException.ensure(paramName != null);
            EntityContentRes obj = new EntityContentRes(clip, paramName);
            return obj;
        }
        public virtual elmevio.reportschema.clipboard.ContentClipboardExt getClip() {
            elmevio.reportschema.clipboard.ContentClipboardExt result = this.clip;
            return result;
        }
        public virtual string getParamName() {
            string result = this.paramName;
            return result;
        }
        /// <summary>
        /// Carries over the current paramName, which was already checked when this instance was
        /// built, so only the new clip needs a check.
        /// </summary>
        public virtual EntityContentRes setClip(elmevio.reportschema.clipboard.ContentClipboardExt clip) {
            schema.runtime.err.SchemaException.ensure(clip != null);
            EntityContentRes obj = new EntityContentRes(clip, this.paramName);
            return obj;
        }
        public virtual EntityContentRes setParamName(string paramName) {
            schema.runtime.err.SchemaException.ensure(paramName != null);
            EntityContentRes obj = new EntityContentRes(this.clip, paramName);
            return obj;
        }
        /// <summary>
        /// Null or an object of another type fails the is test and gives false without reaching eq.
        /// </summary>
        public override bool Equals(object obj) {
            bool result = obj is EntityContentRes && this.eq((EntityContentRes)obj);
            return result;
        }
        public virtual bool eq(EntityContentRes obj) {
            bool result;
            if (obj == null) {
                result = false;
            }
            else {
                if (this == obj) {
                    result = true;
                }
                else {
                    // Both fields must match. The clip compares through its own eq.
                    result = EntityContentRes.eqClip(this, obj) && EntityContentRes.eqParamName(this, obj);
                }
            }
            return result;
        }
        /// <summary>
        /// Delegates to ContentClipboardExt.eq, so what counts as equal clipboard content is
        /// decided there rather than by reference.
        /// </summary>
        private static bool eqClip(EntityContentRes o1, EntityContentRes o2) {
            elmevio.reportschema.clipboard.ContentClipboardExt a = o1.getClip();
            elmevio.reportschema.clipboard.ContentClipboardExt b = o2.getClip();
            bool result;
            if (a == null) {
                result = b == null;
            }
            else {
                result = b != null && a.eq(b);
            }
            return result;
        }
        private static bool eqParamName(EntityContentRes o1, EntityContentRes o2) {
            string a = o1.getParamName();
            string b = o2.getParamName();
            bool result;
            if (a == null) {
                result = b == null;
            }
            else {
                // C# string == compares contents, not references.
                result = b != null && a == b;
            }
            return result;
        }
        /// <summary>
        /// For a clip that prints as c and a name p, the result reads {clip=c, paramName=p}; the
        /// clip is appended through its own ToString.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("clip=");
            buf.Append((object)this.getClip());
            buf.Append(", ");
            buf.Append("paramName=");
            buf.Append(this.getParamName());
            buf.Append("}");
            string result = buf.ToString();
            return result;
        }
        /// <summary>
        /// Computed once and cached. Both fields are non-null by construction, so neither is
        /// guarded.
        /// </summary>
        public override int GetHashCode() {
            // A zero cache is the signal to compute. A computed zero is stored as TYPE_HASH, so on
            // a single thread the body runs at most once per instance.
            if (this.hash == 0) {
                int h = TYPE_HASH;
                // The clip's GetHashCode is used here while eqClip uses eq, so equal values hash
                // alike only as far as the clip's hash agrees with its eq.
                h ^= this.clip.GetHashCode() + -606142304;
                // paramName uses the J# string hash. Equal strings hash alike, which keeps this
                // consistent with the content comparison in eqParamName.
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.paramName) + -1577489048;
                // Zero marks an uncomputed hash, so a zero result is stored as TYPE_HASH.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            int result = this.hash;
            return result;
        }
    }
}
