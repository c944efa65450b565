/*
 * Adapts BalancedTreeIterator to java.util.Iterator by keeping the position on the element that
 * next() returns next, and advancing it after each call.
 */
namespace schema.runtime.@internal.tree
{
    using System;
    using schema.runtime.err;

    public class BalancedTreeJavaIterator : java.util.Iterator
    {
        private BalancedTreeIterator iterator;

        public BalancedTreeJavaIterator(BalancedTree tree) {
            // Steps once from before-first, so the position starts on the first element, or on
            // after-last for an empty tree.
            this.iterator = BalancedTree.getIterator(tree).next();
        }

        public virtual void remove()
        {
            throw new java.lang.UnsupportedOperationException();
        }

        public virtual bool hasNext()
        {
            bool flag;
            flag = true;
            bool result;
            result = this.iterator.isAfterLast() ^ flag;
            return result;
        }

        public virtual Object next()
        {
            if (this.iterator.isAfterLast())
            {
                throw new java.util.NoSuchElementException();
            }
            Object obj;
            obj = this.iterator.current();
            // Reads the element before advancing; reaching after-last makes hasNext false.
            this.iterator = this.iterator.next();
            return obj;
        }

        public new virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            Object obj;
            obj = base.MemberwiseClone();
            return obj;
        }

        public override string ToString()
        {
            string text;
            text = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            return text;
        }
    }
}
