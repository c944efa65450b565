/*
 * Walks a BalancedTree in order, and an iterator never changes itself: next and prev return new
 * iterators. The position is a Stack holding the path from the root to the current node, with the
 * current node on top. An empty stack marks one end: before the first element when before is true,
 * and after the last when it is false.
 */
namespace schema.runtime.@internal.tree
{
    using System;
    using schema.runtime.err;

    public class BalancedTreeIterator
    {
        private readonly BalancedTree root;

        private readonly Stack stack;

        /// <summary>
        /// Read only when the stack is empty. next() passes false and prev() passes true, so
        /// stepping off an end lands on the matching side.
        /// </summary>
        private readonly bool before;

        public BalancedTreeIterator(BalancedTree tree) : this(tree, new Stack(), true) {
        }

        private BalancedTreeIterator(BalancedTree tree, Stack stack, bool before) {
            this.root = tree;
            this.stack = stack;
            this.before = before;
        }

        public virtual bool isBeforeFirst()
        {
            int num;
            if (!this.stack.empty() || !this.before)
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

        public virtual bool isAfterLast()
        {
            int num;
            if (!this.stack.empty() || this.before)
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

        public virtual BalancedTreeIterator getBeforeFirst()
        {
            BalancedTreeIterator a;
            a = new BalancedTreeIterator(this.root, new Stack(), true);
            return a;
        }

        public virtual BalancedTreeIterator getAfterLast()
        {
            BalancedTreeIterator a;
            a = new BalancedTreeIterator(this.root, new Stack(), false);
            return a;
        }

        public virtual Object current()
        {
            bool flag;
            flag = true;
            // Requires a current node, that is, a non-empty stack.
            SchemaException.ensure(this.stack.empty() ^ flag);
            BalancedTree node;
            node = (BalancedTree)this.stack.top();
            BalancedTreeObject content;
            content = node.@object;
            Object obj;
            obj = content.getContent();
            return obj;
        }

        private BalancedTree getSon(BalancedTree t, bool left)
        {
            BalancedTree a;
            a = ((!left) ? t.right : t.left);
            return a;
        }

        /// <summary>
        /// Pushes t and then keeps following the given side, for example down the left branch to a
        /// subtree's first node.
        /// </summary>
        private Stack putBranch(Stack s, BalancedTree t, bool left)
        {
            while (t != null)
            {
                s = s.push(t);
                t = this.getSon(t, left);
            }
            Stack a;
            a = s;
            return a;
        }

        private Stack go(Stack s, bool left)
        {
            bool right = true;
            BalancedTree a;
            Stack a2;
            if (s.empty())
            {
                // From an end, the walk starts at the root's outermost node: next goes down the
                // left branch to the first node, and prev goes down the right branch to the last.
                // On an empty tree nothing is pushed, so the result is the opposite end.
                a2 = this.putBranch(s, this.root, left ^ right);
            }
            else
            {
                a = (BalancedTree)s.top();
                // If the current node has a son in the moving direction, the neighbour is the
                // outermost node of that son's subtree on the opposite side.
                if (this.getSon(a, left) != null)
                {
                    a2 = this.putBranch(s, this.getSon(a, left), left ^ right);
                }
                else
                {
                    // Otherwise the walk climbs for as long as the node just left is the parent's
                    // son in the moving direction. The first parent reached from the other side is
                    // the neighbour, and an emptied stack means the walk ran off the end.
                    s = s.pop();
                    while (!s.empty() && this.getSon((BalancedTree)s.top(), left) == a)
                    {
                        a = (BalancedTree)s.top();
                        s = s.pop();
                    }
                    a2 = s;
                }
            }
            return a2;
        }

        public virtual BalancedTreeIterator next()
        {
            bool flag;
            flag = true;
            SchemaException.ensure(this.isAfterLast() ^ flag);
            BalancedTreeIterator a;
            // Only after-last is refused, so next() from before-first moves to the first element.
            a = new BalancedTreeIterator(this.root, this.go(this.stack, false), false);
            return a;
        }

        public virtual BalancedTreeIterator prev()
        {
            bool flag;
            flag = true;
            SchemaException.ensure(this.isBeforeFirst() ^ flag);
            BalancedTreeIterator a;
            a = new BalancedTreeIterator(this.root, this.go(this.stack, true), true);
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
