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
        private int hash;
        private readonly elmevio.reportschema.clipboard.ContentClipboardExt clip;
        private readonly string paramName;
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
            elmevio.reportschema.clipboard.ContentClipboardExt ret__ = this.clip;
            return ret__;
        }
        public virtual string getParamName() {
            string ret__ = this.paramName;
            return ret__;
        }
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
        public override bool Equals(object obj) {
            bool ret__ = obj is EntityContentRes && this.eq((EntityContentRes)obj);
            return ret__;
        }
        public virtual bool eq(EntityContentRes obj) {
            bool ret__;
            if (obj == null) {
                ret__ = false;
            }
            else {
                if (this == obj) {
                    ret__ = true;
                }
                else {
                    // Both fields must match. The clip compares through its own eq.
                    ret__ = EntityContentRes.eqClip(this, obj) && EntityContentRes.eqParamName(this, obj);
                }
            }
            return ret__;
        }
        private static bool eqClip(EntityContentRes o1, EntityContentRes o2) {
            elmevio.reportschema.clipboard.ContentClipboardExt a = o1.getClip();
            elmevio.reportschema.clipboard.ContentClipboardExt b = o2.getClip();
            bool ret__;
            if (a == null) {
                ret__ = b == null;
            }
            else {
                ret__ = b != null && a.eq(b);
            }
            return ret__;
        }
        private static bool eqParamName(EntityContentRes o1, EntityContentRes o2) {
            string a = o1.getParamName();
            string b = o2.getParamName();
            bool ret__;
            if (a == null) {
                ret__ = b == null;
            }
            else {
                // C# string == compares contents, not references.
                ret__ = b != null && a == b;
            }
            return ret__;
        }
        public override string ToString() {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("clip=");
            buf.Append((object)this.getClip());
            buf.Append(", ");
            buf.Append("paramName=");
            buf.Append(this.getParamName());
            buf.Append("}");
            string ret__ = buf.ToString();
            return ret__;
        }
        /// <summary>
        /// Computed once and cached. Both fields are non-null by construction, so neither is
        /// guarded.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int result = TYPE_HASH;
                result ^= this.clip.GetHashCode() + -606142304;
                // paramName uses the J# string hash. Equal strings hash alike, which keeps this
                // consistent with the content comparison in eqParamName.
                result ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.paramName) + -1577489048;
                // Zero marks an uncomputed hash, so a zero result is stored as TYPE_HASH.
                this.hash = result != 0 ? result : TYPE_HASH;
            }
            int ret__ = this.hash;
            return ret__;
        }
    }
}
