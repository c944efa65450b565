/*
 * Stores an integer id and a non-null string label as an immutable value. create and the two
 * setters are the only ways to obtain one, and each setter returns a new ListItem with one field
 * replaced. eq compares the id numerically and the label by string equality. GetHashCode combines
 * the same two fields and caches the result, which keeps it consistent with eq.
 */
#pragma warning disable 109, 114, 219, 429, 168, 162
namespace elmevio.ui.appLogic.mgrs.types {
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ListItem : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 1409975537;
        
        /// <summary>
        /// Lazily filled hash cache, where zero means not yet computed.
        /// </summary>
        private int hash;
        
        private readonly int id;
        
        private readonly string label;
        
        /// <summary>
        /// Private, so label is checked only by create and setLabel.
        /// </summary>
        private ListItem(int id, string label) : 
                base() {
            this.hash = 0;
            this.id = id;
            this.label = label;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(ILjava/lang/String;)Lgenrap/ui/appLogic/mgrs/types/ListItem;")]
        public static ListItem create(int id, string label) {
            // Always passes, so any int is accepted as id, including zero and negatives.
            schema.runtime.err.SchemaException.ensure(true);
            // The label must be non-null. GetHashCode hashes it directly, relying on this.
            schema.runtime.err.SchemaException.ensure(label != null);
            ListItem result = new ListItem(id, label);
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()I")]
        public virtual int getId() {
            int result = this.id;
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Ljava/lang/String;")]
        public virtual string getLabel() {
            string result = this.label;
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(I)Lgenrap/ui/appLogic/mgrs/types/ListItem;")]
        public virtual ListItem setId(int id) {
            schema.runtime.err.SchemaException.ensure(true);
            // Keeps the label and replaces only the id. The receiver is unchanged.
            ListItem result = new ListItem(id, this.label);
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Ljava/lang/String;)Lgenrap/ui/appLogic/mgrs/types/ListItem;")]
        public virtual ListItem setLabel(string label) {
            schema.runtime.err.SchemaException.ensure(label != null);
            // Keeps the id and replaces only the label, again with a null check.
            ListItem result = new ListItem(this.id, label);
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Ljava/lang/Object;)Z")]
        public override bool Equals(object obj) {
            bool result = (obj is ListItem) && this.eq(((ListItem)(obj)));
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/ListItem;)Z")]
        public virtual bool eq(ListItem obj) {
            bool result;
            if (obj == null) {
                result = false;
            } else {
                if (this == obj) {
                    result = true;
                } else {
                    // The id is compared first, so a differing id skips the string comparison.
                    result = elmevio.ui.appLogic.mgrs.types.ListItem.eqId(this, obj) && elmevio.ui.appLogic.mgrs.types.ListItem.eqLabel(this, obj);
                }
            }
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/ListItem;Lgenrap/ui/appLogic/mgrs/type" +
            "s/ListItem;)Z")]
        private static bool eqId(ListItem o1, ListItem o2) {
            int v1 = o1.getId();
            int v2 = o2.getId();
            bool result = (v1 == v2);
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("(Lgenrap/ui/appLogic/mgrs/types/ListItem;Lgenrap/ui/appLogic/mgrs/type" +
            "s/ListItem;)Z")]
        private static bool eqLabel(ListItem o1, ListItem o2) {
            bool result;
            string v1 = o1.getLabel();
            string v2 = o2.getLabel();
            if (v1 == null) {
                result = (v2 == null);
            } else {
                // string.Equals on two strings compares ordinally and is case-sensitive, so "Red"
                // and "red" are different labels.
                result = ((v2 != null) && v1.Equals(v2));
            }
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()Ljava/lang/String;")]
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("id=");
            // The id is appended as a number and the label as raw text without quotes, for example
            // {id=3, label=Red}.
            sb.append(this.getId());
            sb.append(", ");
            sb.append("label=");
            sb.append(this.getLabel());
            sb.append("}");
            string result = sb.ToString();
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaMethodDescriptor("()I")]
        public override int GetHashCode() {
            int result;
            if (this.hash == 0) {
                int h = TYPE_HASH;
                h ^= this.id + -1345880469;
                // Both terms are shifted by fixed constants before the XOR.
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.label) + -1602565212;
                // A computed 0 is replaced by TYPE_HASH, so the zero sentinel is never stored and
                // the hash is not recomputed on each call.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            result = this.hash;
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
