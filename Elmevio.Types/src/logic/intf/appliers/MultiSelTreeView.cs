/*
 * Holds a TreeNodesPtr and a TreeViewNodes together as one immutable value. create and both
 * setters reject null through SchemaException.ensure and then build a new instance, so an existing
 * instance never changes. Equality runs from Equals to eq and then to one helper per field, and
 * each helper defers to that field's own eq. GetHashCode folds the same two fields into a number
 * that is cached after the first call.
 */
namespace elmevio.logic.intf.appliers {
    using schema.runtime.err;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class MultiSelTreeView : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -110292220;
        /// <summary>
        /// Cached hash code. Zero means it has not been computed yet, which is why GetHashCode
        /// never stores zero.
        /// </summary>
        private int hash;
        private readonly TreeNodesPtr nodesPtr;
        private readonly TreeViewNodes nodes;

        /// <summary>
        /// The constructor is private, so every instance is built through create or a setter and
        /// passes their null checks.
        /// </summary>
        private MultiSelTreeView(TreeNodesPtr nodesPtr, TreeViewNodes nodes) {
            this.hash = 0;
            this.nodesPtr = nodesPtr;
            this.nodes = nodes;
        }

        public static MultiSelTreeView create(TreeNodesPtr nodesPtr, TreeViewNodes nodes) {
            SchemaException.ensure(nodesPtr != null);
            SchemaException.ensure(nodes != null);
            MultiSelTreeView result = new MultiSelTreeView(nodesPtr, nodes);
            return result;
        }

        public virtual TreeNodesPtr getNodesPtr() {
            TreeNodesPtr result = this.nodesPtr;
            return result;
        }

        public virtual TreeViewNodes getNodes() {
            TreeViewNodes result = this.nodes;
            return result;
        }

        /// <summary>
        /// Returns a copy with nodesPtr replaced and nodes kept. The copy starts with hash zero, so
        /// its hash is computed afresh and never carried over from this instance.
        /// </summary>
        public virtual MultiSelTreeView setNodesPtr(TreeNodesPtr nodesPtr) {
            SchemaException.ensure(nodesPtr != null);
            MultiSelTreeView result = new MultiSelTreeView(nodesPtr, this.nodes);
            return result;
        }

        public virtual MultiSelTreeView setNodes(TreeViewNodes nodes) {
            SchemaException.ensure(nodes != null);
            MultiSelTreeView result = new MultiSelTreeView(this.nodesPtr, nodes);
            return result;
        }

        public override bool Equals(object obj) {
            bool result = ((obj is MultiSelTreeView) 
                        && (this.eq(((MultiSelTreeView)(obj)))));
            return result;
        }

        /// <summary>
        /// A null argument gives false, and the same reference gives true without reading any
        /// fields. Otherwise nodesPtr is compared first, and &amp;&amp; skips the nodes comparison
        /// when nodesPtr already differs.
        /// </summary>
        public virtual bool eq(MultiSelTreeView obj) {
            bool result;
            if ((obj == null)) {
                result = false;
            }
            else {
                if ((this == obj)) {
                    result = true;
                }
                else {
                    result = ((eqNodesPtr(this, obj) 
                                && eqNodes(this, obj)));
                }
            }
            return result;
        }

        /// <summary>
        /// Two nulls count as equal and a single null as unequal. Only when both values are present
        /// does TreeNodesPtr.eq decide.
        /// </summary>
        private static bool eqNodesPtr(MultiSelTreeView o1, MultiSelTreeView o2) {
            TreeNodesPtr v1 = o1.getNodesPtr();
            TreeNodesPtr v2 = o2.getNodesPtr();
            bool result = (((v1 == null) 
                        && (v2 == null)) 
                        || ((v1 != null) 
                        && ((v2 != null) 
                        && v1.eq(v2))));
            return result;
        }

        private static bool eqNodes(MultiSelTreeView o1, MultiSelTreeView o2) {
            TreeViewNodes v1 = o1.getNodes();
            TreeViewNodes v2 = o2.getNodes();
            bool result = (((v1 == null) 
                        && (v2 == null)) 
                        || ((v1 != null) 
                        && ((v2 != null) 
                        && v1.eq(v2))));
            return result;
        }

        /// <summary>
        /// Produces text of the form {nodesPtr=..., nodes=...}, with each field rendered by
        /// StringBuffer.append.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("{");
            result.append("nodesPtr=");
            result.append(this.getNodesPtr());
            result.append(", ");
            result.append("nodes=");
            result.append(this.getNodes());
            result.append("}");
            return result.ToString();
        }

        public override int GetHashCode() {
            // Computed only on the first call; later calls return the stored value.
            if ((hash == 0)) {
                int result = TYPE_HASH;
                result = (result ^ (nodesPtr.GetHashCode() + -375417907));
                result = (result ^ (nodes.GetHashCode() + -1600299167));
                // A zero result is replaced by TYPE_HASH, because storing zero would make every
                // later call compute again. For example, if both XOR steps cancel to 0, the cached
                // hash becomes -110292220.
                hash = ((result == 0) ? TYPE_HASH : result);
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // ObjectImpl.clone runs first, so an exception from it (the attributes declare
            // CloneNotSupportedException) prevents the copy. The returned object is the shallow
            // copy from base.MemberwiseClone and shares the same field objects.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
