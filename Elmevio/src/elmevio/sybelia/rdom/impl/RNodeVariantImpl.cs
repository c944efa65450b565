/*
 * Wraps one node of the report tree so callers can test its kind and view it as that kind. Each is
 * method is a type test that returns false for a null node or for a node lacking that interface.
 * Each as method is a cast that returns null for a null node and throws InvalidCastException on a
 * mismatch. The casts cover nine kinds: ReportRoot, ContentNode, ContentElemNode, ParNode,
 * ParElemNode, TableNode, GridNode, IterNode and PageBrNode.
 */
namespace elmevio.sybelia.rdom.impl
{

    using elmevio.sybelia.rdom.intf;
    using static elmevio.sybelia.rdom.intf.RDOM;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using System;

    [JavaInterfaces("1;elmevio/sybelia/rdom/intf/RDOM+RNodeVariant;")]
    public class RNodeVariantImpl : RNodeVariant
    {
        /// <summary>
        /// Set once by the constructor. Every test and cast reads this same node.
        /// </summary>
        private readonly RNode node;

        public RNodeVariantImpl(RNode node)
        {
            this.node = node;
        }

        public virtual RNode getNode()
        {
            RNode result;
            result = this.node;
            return result;
        }

        public virtual bool isRoot()
        {
            bool result;
            result = this.node is ReportRoot;
            return result;
        }

        public virtual ReportRoot asRoot()
        {
            ReportRoot result;
            result = (ReportRoot) this.node;
            return result;
        }

        public virtual bool isContent()
        {
            bool result;
            result = this.node is ContentNode;
            return result;
        }

        public virtual ContentNode asContent()
        {
            ContentNode result;
            result = (ContentNode) this.node;
            return result;
        }

        public virtual bool isContentElem()
        {
            bool result;
            // Tests ContentElemNode, an interface separate from the ContentNode that isContent
            // checks.
            result = this.node is ContentElemNode;
            return result;
        }

        public virtual ContentElemNode asContentElem()
        {
            ContentElemNode result;
            result = (ContentElemNode) this.node;
            return result;
        }

        public virtual bool isPar()
        {
            bool result;
            // isPar and isParElem test separate interfaces, ParNode and ParElemNode. If one object
            // implements both, both tests return true, so a caller that dispatches on the node
            // must check first whichever kind it needs.
            result = this.node is ParNode;
            return result;
        }

        public virtual ParNode asPar()
        {
            ParNode result;
            result = (ParNode) this.node;
            return result;
        }

        public virtual bool isParElem()
        {
            bool result;
            result = this.node is ParElemNode;
            return result;
        }

        public virtual ParElemNode asParElem()
        {
            ParElemNode result;
            result = (ParElemNode) this.node;
            return result;
        }

        public virtual bool isTable()
        {
            bool result;
            result = this.node is TableNode;
            return result;
        }

        public virtual TableNode asTable()
        {
            TableNode result;
            result = (TableNode) this.node;
            return result;
        }

        public virtual bool isGrid()
        {
            bool result;
            result = this.node is GridNode;
            return result;
        }

        public virtual GridNode asGrid()
        {
            GridNode result;
            result = (GridNode) this.node;
            return result;
        }

        public virtual bool isIter()
        {
            bool result;
            // Like every as method here, asIter does no check of its own, so call isIter before
            // it.
            result = this.node is IterNode;
            return result;
        }

        public virtual IterNode asIter()
        {
            IterNode result;
            result = (IterNode) this.node;
            return result;
        }

        public virtual PageBrNode asPageBr()
        {
            PageBrNode result;
            // The cast throws InvalidCastException when the node is not a PageBrNode and returns
            // null for a null node.
            result = (PageBrNode) this.node;
            return result;
        }

        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // The clone comes from base.MemberwiseClone, a shallow copy that shares the wrapped
            // node.
            ObjectImpl.clone(this);
            Object clone;
            clone = base.MemberwiseClone();
            return clone;
        }

        [JavaFlags(4227073)]
        public override String ToString()
        {
            String str;
            str = ObjectImpl.jloToString(this);
            return str;
        }
    }
}
