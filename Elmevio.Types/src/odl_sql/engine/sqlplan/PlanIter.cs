/*
 * Immutable pairing of a string key with a PlanNode. create and both setters reject null for
 * either part, and the constructor is private, so neither is null in any instance. Changes produce
 * new instances, equality compares the key and then the node, and the hash is cached after its
 * first computation.
 */
namespace elmevio.odl_sql.engine.sqlplan {
    using System;
    using com.ms.vjsharp.lang;
    public class PlanIter : schema.runtime.datatypes.ImmObject {
        const System.Int32 TYPE_HASH = 1932927489;
        /// <summary>
        /// Zero until the first GetHashCode call stores the computed code.
        /// </summary>
        System.Int32 hash;
        readonly System.String key;
        readonly elmevio.odl_sql.engine.sqlplan.PlanNode node;
        PlanIter(System.String key, elmevio.odl_sql.engine.sqlplan.PlanNode node) {
            this.hash = 0;
            this.key = key;
            this.node = node;
        }
        /// <summary>
        /// Both arguments are passed to SchemaException.ensure as non-null conditions before the
        /// private constructor runs.
        /// </summary>
        public static elmevio.odl_sql.engine.sqlplan.PlanIter create(System.String key, elmevio.odl_sql.engine.sqlplan.PlanNode node) {
            schema.runtime.err.SchemaException.ensure(!(key == null));
            schema.runtime.err.SchemaException.ensure(!(node == null));
            return new elmevio.odl_sql.engine.sqlplan.PlanIter(key, node);
        }
        public virtual System.String getKey() {
            return this.key;
        }
        public virtual elmevio.odl_sql.engine.sqlplan.PlanNode getNode() {
            return this.node;
        }
        public virtual elmevio.odl_sql.engine.sqlplan.PlanIter setKey(System.String key) {
            schema.runtime.err.SchemaException.ensure(!(key == null));
            return new elmevio.odl_sql.engine.sqlplan.PlanIter(key, this.node);
        }
        /// <summary>
        /// Returns a copy holding the new node and the same key, and the receiver is left as it
        /// was.
        /// </summary>
        public virtual elmevio.odl_sql.engine.sqlplan.PlanIter setNode(elmevio.odl_sql.engine.sqlplan.PlanNode node) {
            schema.runtime.err.SchemaException.ensure(!(node == null));
            return new elmevio.odl_sql.engine.sqlplan.PlanIter(this.key, node);
        }
        public override System.Boolean Equals(System.Object obj) {
            return obj is elmevio.odl_sql.engine.sqlplan.PlanIter && this.eq((elmevio.odl_sql.engine.sqlplan.PlanIter)obj);
        }
        public virtual System.Boolean eq(elmevio.odl_sql.engine.sqlplan.PlanIter obj) {
            // Null is unequal and the same reference is equal. Otherwise the keys must match by
            // ordinal String.Equals before the nodes are compared.
            return obj != null ? this != obj ? PlanIter.eqKey(this, obj) && PlanIter.eqNode(this, obj) : true : false;
        }
        static System.Boolean eqKey(elmevio.odl_sql.engine.sqlplan.PlanIter o1, elmevio.odl_sql.engine.sqlplan.PlanIter o2) {
            System.String key1 = o1.getKey();
            System.String key2 = o2.getKey();
            return key1 != null ? key2 != null && key1.Equals(key2) : key2 == null;
        }
        static System.Boolean eqNode(elmevio.odl_sql.engine.sqlplan.PlanIter o1, elmevio.odl_sql.engine.sqlplan.PlanIter o2) {
            elmevio.odl_sql.engine.sqlplan.PlanNode node1 = o1.getNode();
            elmevio.odl_sql.engine.sqlplan.PlanNode node2 = o2.getNode();
            // The nodes are compared with PlanNode.eq, so iterator equality goes as deep as that
            // method does.
            return node1 != null ? node2 != null && node1.eq(node2) : node2 == null;
        }
        public override System.String ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("key=");
            sb.Append(this.getKey());
            sb.Append(", ");
            sb.Append("node=");
            sb.Append(this.getNode());
            sb.Append("}");
            return sb.ToString();
        }
        public override System.Int32 GetHashCode() {
            if (this.hash == 0) {
                System.Int32 hash = 1932927489;
                // The key's hash and the node's hash each have their own constant added before the
                // XOR. The node is not null-tested, which relies on the checks in create and
                // setNode.
                hash ^= 1227380495 + StringImpl.hashCode(this.key);
                hash ^= -605811886 + this.node.GetHashCode();
                // Zero is kept to mean not computed, so a zero mix is stored as the seed.
                this.hash = hash != 0 ? hash : 1932927489;
            }
            return this.hash;
        }
    }
}
