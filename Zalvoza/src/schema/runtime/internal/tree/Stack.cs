/*
 * Linked stack that is never changed: push and pop return new Stack objects over a chain of List
 * nodes. Stacks built by pushing onto a common stack share its nodes, and older stacks stay
 * usable. BalancedTreeIterator relies on this so that each iterator keeps its own path.
 */
namespace schema.runtime.@internal.tree
{
    using System;

    public class Stack
    {
        private class List
        {
            public readonly Object @object;

            public readonly List prev;

            public List(Object @object, List prev) {
                this.@object = @object;
                this.prev = prev;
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

        /// <summary>
        /// Top node of the chain; null means the stack is empty.
        /// </summary>
        private Stack.List list;

        public Stack() : this((Stack.List)null) {
        }

        private Stack(Stack.List list) {
            this.list = list;
        }

        public virtual bool empty()
        {
            int num;
            if (this.list != null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            bool flag;
            flag = num != 0;
            return flag;
        }

        /// <summary>
        /// Expects a non-empty stack: on an empty one list is null and reading it throws, so
        /// callers test empty() first.
        /// </summary>
        public virtual Object top()
        {
            Object obj;
            obj = this.list.@object;
            return obj;
        }

        public virtual Stack push(Object @object)
        {
            Stack a;
            // The new node links to the current chain, so this stack is left unchanged.
            a = new Stack(new Stack.List(@object, this.list));
            return a;
        }

        public virtual Stack pop()
        {
            Stack a;
            // Also needs a non-empty stack; the result shares the chain below the top.
            a = new Stack(this.list.prev);
            return a;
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
