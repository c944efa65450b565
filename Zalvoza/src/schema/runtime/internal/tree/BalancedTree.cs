namespace schema.runtime.@internal.tree
{
    using System;

    /// <summary>
    /// Persistent red-black tree. Nodes never change: insert, remove and each rotation rebuild the
    /// nodes on the path and share the untouched subtrees. Navigation comes from a
    /// BalancedTreeGuide, so the tree holds no key comparison of its own.
    /// </summary>
    public class BalancedTree
    {
        /// <summary>
        /// Result of one removal step: the rebuilt subtree, the object lifted out by getFill (null
        /// elsewhere), and whether the subtree's black height dropped by one.
        /// </summary>
        private class RemoveRes
        {
            public readonly BalancedTree tree;

            public readonly BalancedTreeObject @object;

            public readonly bool doubleBlack;

            public RemoveRes(BalancedTree tree, BalancedTreeObject @object, bool doubleBlack) {
                this.tree = tree;
                this.@object = @object;
                this.doubleBlack = doubleBlack;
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
        /// Result of one insert step. doubleRed means the returned root and one of its children are
        /// both red, and left says which child that is. The caller one level up must repair it.
        /// </summary>
        private class InsertRes
        {
            public readonly BalancedTree tree;

            public readonly bool doubleRed;

            public readonly bool left;

            public InsertRes(BalancedTree tree, bool doubleRed, bool left) {
                this.tree = tree;
                this.doubleRed = doubleRed;
                this.left = left;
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
        /// Colors are plain ints, and getColor treats a null subtree as BLACK.
        /// </summary>
        private const int RED = 0;
        private const int BLACK = 1;
        private readonly int color;

        public readonly BalancedTree left;

        public readonly BalancedTree right;

        public readonly BalancedTreeObject @object;

        private BalancedTree(int color, BalancedTree left, BalancedTree right, BalancedTreeObject @object) {
            this.color = color;
            this.left = left;
            this.right = right;
            // The node's object is replaced by what update returns for the children's objects,
            // with null for a missing child. As a result, every rebuilt node is refreshed from its
            // current children.
            this.@object = @object.update(left?.@object, right?.@object);
        }

        private static BalancedTree create(int color, BalancedTree left, BalancedTree right, BalancedTreeObject @object)
        {
            BalancedTree a;
            a = new BalancedTree(color, left, right, @object);
            return a;
        }

        private static BalancedTree create(BalancedTree old, BalancedTree left, BalancedTree right)
        {
            BalancedTree a;
            a = BalancedTree.create(old.color, left, right, old.@object);
            return a;
        }

        /// <summary>
        /// Children are built before parents, because a node's update reads its children's objects.
        /// In this rotation the old root becomes the left child of its old right child.
        /// </summary>
        private BalancedTree leftRotate()
        {
            BalancedTree a;
            BalancedTree a2;
            BalancedTree a3;
            BalancedTree a4;
            a = this.left;
            a2 = this.right.left;
            a3 = this.right.right;
            a4 = BalancedTree.create(this, a, a2);
            BalancedTree a5;
            a5 = BalancedTree.create(this.right, a4, a3);
            return a5;
        }

        private BalancedTree rightRotate()
        {
            BalancedTree a;
            BalancedTree a2;
            BalancedTree a3;
            BalancedTree a4;
            a = this.left.left;
            a2 = this.left.right;
            a3 = this.right;
            a4 = BalancedTree.create(this, a2, a3);
            BalancedTree a5;
            a5 = BalancedTree.create(this.left, a, a4);
            return a5;
        }

        private BalancedTree rotate(bool left)
        {
            BalancedTree a;
            BalancedTree r0;
            r0 = this;
            if (left)
            {
                a = r0.leftRotate();
            }
            else
            {
                a = r0.rightRotate();
            }
            return a;
        }

        private BalancedTree overwrite(bool left, BalancedTree newSon)
        {
            BalancedTree a;
            BalancedTree a2;
            BalancedTree a3;
            // A true left replaces the left child; false replaces the right.
            a = (!left) ? this.left : newSon;
            a2 = (!left) ? newSon : this.right;
            a3 = BalancedTree.create(this, a, a2);
            return a3;
        }

        private BalancedTree getSon(bool left)
        {
            BalancedTree a;
            a = (!left) ? this.right : this.left;
            return a;
        }

        private BalancedTree changeColor(int color)
        {
            BalancedTree a;
            a = BalancedTree.create(color, this.left, this.right, this.@object);
            return a;
        }

        private static int getColor(BalancedTree tree)
        {
            int num;
            num = ((tree != null) ? tree.color : BLACK);
            return num;
        }

        private static InsertRes processInsert(BalancedTree tree, BalancedTreeGuide guide, BalancedTreeObject @object)
        {
            BalancedTreeGuide.Answer answer;
            int num;
            BalancedTree balancedTree;
            bool flag;
            InsertRes insertRes;
            BalancedTree balancedTree2;
            BalancedTree balancedTree3;
            BalancedTree balancedTree4;
            BalancedTree balancedTree5;
            BalancedTree balancedTree6;
            InsertRes insertRes2;
            // Inserting at an empty spot makes a red leaf; the caller then checks for a red
            // parent.
            if (tree == null)
            {
                balancedTree2 = BalancedTree.create(RED, null, null, @object);
                insertRes2 = new InsertRes(balancedTree2, false, false);
            }
            else
            {
                answer = guide.whereToGo(tree);
                // HERE replaces the object in place, keeping color and children, so a matching
                // position never adds a node.
                if (answer.where == BalancedTreeGuide.HERE)
                {
                    num = tree.color;
                    balancedTree = BalancedTree.create(num, tree.left, tree.right, @object);
                    insertRes2 = new InsertRes(balancedTree, false, false);
                }
                else
                {
                    // Any answer other than LEFT goes right.
                    flag = answer.where == BalancedTreeGuide.LEFT;
                    insertRes = BalancedTree.processInsert(tree.getSon(flag), answer.guide, @object);
                    if (insertRes.doubleRed)
                    {
                        balancedTree3 = tree.getSon(flag ^ true);
                        // Red uncle: push the red upward by painting both children black and this
                        // node red. This node may now sit under a red parent, and that parent
                        // detects it through its own color check.
                        if (BalancedTree.getColor(balancedTree3) == RED)
                        {
                            balancedTree4 = tree.overwrite(flag, insertRes.tree.changeColor(BLACK));
                            balancedTree4 = balancedTree4.overwrite(flag ^ true, balancedTree3.changeColor(BLACK));
                            balancedTree4 = balancedTree4.changeColor(RED);
                            insertRes2 = new InsertRes(balancedTree4, false, flag);
                        }
                        else
                        {
                            // Black uncle: if the red grandchild is on the inner side, first
                            // rotate the child so both reds line up on the outer side. Then rotate
                            // this node the other way, with the new top black and this node red.
                            balancedTree5 = ((insertRes.left == flag) ? insertRes.tree : insertRes.tree.rotate(flag));
                            balancedTree5 = balancedTree5.changeColor(BLACK);
                            balancedTree6 = tree.changeColor(RED);
                            balancedTree6 = balancedTree6.overwrite(flag, balancedTree5);
                            balancedTree6 = balancedTree6.rotate(flag ^ true);
                            insertRes2 = new InsertRes(balancedTree6, false, flag);
                        }
                    }
                    else
                    {
                        BalancedTree a;
                        a = tree.overwrite(flag, insertRes.tree);
                        BalancedTree a2;
                        a2 = a;
                        bool flag2;
                        // Report a red-red pair only when this node and its new child are both
                        // red.
                        flag2 = (tree.color != RED || insertRes.tree.color != RED) ? false : true;
                        insertRes2 = new InsertRes(a2, flag2, flag);
                    }
                }
            }
            return insertRes2;
        }

        public static BalancedTree insert(BalancedTree tree, BalancedTreeGuide guide, BalancedTreeObject @object)
        {
            InsertRes insertRes;
            insertRes = BalancedTree.processInsert(tree, guide, @object);
            BalancedTree a;
            // The root is always repainted black, which absorbs a red root left by the recoloring
            // case.
            a = insertRes.tree.changeColor(BLACK);
            return a;
        }

        public static BalancedTree remove(BalancedTree tree, BalancedTreeGuide guide)
        {
            RemoveRes removeRes;
            removeRes = BalancedTree.processRemove(tree, guide);
            BalancedTree a;
            a = removeRes.tree;
            return a;
        }

        private static RemoveRes processRemove(BalancedTree tree, BalancedTreeGuide guide)
        {
            BalancedTreeGuide.Answer answer;
            BalancedTree balancedTree;
            bool flag;
            BalancedTree balancedTree2;
            RemoveRes removeRes;
            RemoveRes removeRes2;
            BalancedTree balancedTree3;
            RemoveRes removeRes3;
            bool flag2;
            RemoveRes removeRes4;
            BalancedTree balancedTree4;
            RemoveRes removeRes5;
            RemoveRes removeRes6;
            // Nothing found: nothing is removed and the black height is unchanged.
            if (tree == null)
            {
                removeRes6 = new RemoveRes(null, null, false);
            }
            else
            {
                answer = guide.whereToGo(tree);
                if (answer.where == BalancedTreeGuide.HERE)
                {
                    // At most one child: splice the node out. In a valid tree a lone child is red,
                    // so a black node with a child is replaced by that child painted black,
                    // keeping the black height. Removing a black leaf leaves this side one black
                    // short, which is reported as doubleBlack.
                    if (tree.left == null || tree.right == null)
                    {
                        balancedTree = ((tree.left != null) ? tree.left : tree.right);
                        int num;
                        num = ((tree.color != BLACK || BalancedTree.getColor(balancedTree) != BLACK) ? 0 : 1);
                        flag = num != 0;
                        balancedTree2 = ((tree.color != BLACK || balancedTree == null) ? balancedTree : balancedTree.changeColor(BLACK));
                        removeRes6 = new RemoveRes(balancedTree2, null, flag);
                    }
                    else
                    {
                        // Two children: take the leftmost node of the right subtree and move its
                        // object here. This node keeps its color and position.
                        removeRes = BalancedTree.getFill(tree.right);
                        balancedTree3 = BalancedTree.create(tree.color, tree.left, removeRes.tree, removeRes.@object);
                        removeRes2 = new RemoveRes(balancedTree3, null, false);
                        if (removeRes.doubleBlack)
                        {
                            // The shortfall is on the right side, hence false.
                            removeRes3 = BalancedTree.validate(balancedTree3, false);
                            removeRes2 = new RemoveRes(removeRes3.tree, null, removeRes3.doubleBlack);
                        }
                        removeRes6 = removeRes2;
                    }
                }
                else
                {
                    flag2 = answer.where == BalancedTreeGuide.LEFT;
                    removeRes4 = BalancedTree.processRemove(tree.getSon(flag2), answer.guide);
                    balancedTree4 = tree.overwrite(flag2, removeRes4.tree);
                    removeRes5 = new RemoveRes(balancedTree4, null, false);
                    if (removeRes4.doubleBlack)
                    {
                        RemoveRes a;
                        a = BalancedTree.validate(balancedTree4, flag2);
                        removeRes5 = new RemoveRes(a.tree, null, a.doubleBlack);
                    }
                    removeRes6 = removeRes5;
                }
            }
            return removeRes6;
        }

        /// <summary>
        /// Removes the leftmost node of tree and returns its object in the result. Splice and
        /// black-height rules are the same as for removing a node with at most one child.
        /// </summary>
        private static RemoveRes getFill(BalancedTree tree)
        {
            BalancedTree balancedTree;
            bool flag;
            RemoveRes removeRes;
            BalancedTree balancedTree2;
            RemoveRes removeRes2;
            RemoveRes removeRes3;
            RemoveRes removeRes4;
            if (tree.left == null)
            {
                balancedTree = tree.right;
                int num;
                num = ((BalancedTree.getColor(balancedTree) != BLACK || tree.color != BLACK) ? 0 : 1);
                flag = num != 0;
                if (tree.color == BLACK && balancedTree != null)
                {
                    balancedTree = balancedTree.changeColor(BLACK);
                }
                removeRes4 = new RemoveRes(balancedTree, tree.@object, flag);
            }
            else
            {
                removeRes = BalancedTree.getFill(tree.left);
                balancedTree2 = tree.overwrite(true, removeRes.tree);
                removeRes2 = new RemoveRes(balancedTree2, removeRes.@object, false);
                if (removeRes.doubleBlack)
                {
                    removeRes3 = BalancedTree.validate(balancedTree2, true);
                    removeRes2 = new RemoveRes(removeRes3.tree, removeRes.@object, removeRes3.doubleBlack);
                }
                removeRes4 = removeRes2;
            }
            return removeRes4;
        }

        /// <summary>
        /// Repairs a node whose left side (left true) or right side is one black short. The sibling
        /// on the other side is non-null in a valid tree, since its black height is at least one.
        /// </summary>
        private static RemoveRes validate(BalancedTree tree, bool left)
        {
            bool right = true;
            BalancedTree balancedTree;
            balancedTree = tree.getSon(left ^ right);
            BalancedTree balancedTree2;
            balancedTree2 = tree;
            RemoveRes removeRes;
            RemoveRes removeRes2;
            // Red sibling: make the sibling black and this node red, then rotate toward the short
            // side. The short side now has a black sibling and is fixed by the call below. If that
            // call still reports a shortfall, the new root is repaired again.
            if (BalancedTree.getColor(balancedTree) == RED)
            {
                balancedTree = balancedTree.changeColor(BLACK);
                balancedTree2 = balancedTree2.overwrite(left ^ right, balancedTree).changeColor(RED);
                balancedTree2 = balancedTree2.rotate(left);
                removeRes = BalancedTree.validate(balancedTree2.getSon(left), left);
                balancedTree2 = balancedTree2.overwrite(left, removeRes.tree);
                if (removeRes.doubleBlack)
                {
                    removeRes2 = BalancedTree.validate(balancedTree2, left);
                }
                else
                {
                    removeRes2 = new RemoveRes(balancedTree2, null, false);
                }
            }
            else if (BalancedTree.getColor(balancedTree.left) == BLACK && BalancedTree.getColor(balancedTree.right) == BLACK)
            {
                // Black sibling with two black children: the sibling turns red so both sides are
                // one short, and this node turns black. If this node was red, that black makes up
                // the loss. If it was already black, the whole subtree is now one short and the
                // shortfall moves up.
                balancedTree = balancedTree.changeColor(RED);
                balancedTree2 = balancedTree2.overwrite(left ^ right, balancedTree);
                balancedTree2 = balancedTree2.changeColor(BLACK);
                BalancedTree a3;
                a3 = balancedTree2;
                removeRes2 = new RemoveRes(a3, null, (tree.color == BLACK) ? true : false);
            }
            else
            {
                // Black sibling with a red child. If the far child is black, the near one is red,
                // so rotate the near child up over the sibling to put the red on the far side.
                if (BalancedTree.getColor(balancedTree.getSon(left ^ right)) == BLACK)
                {
                    BalancedTree balancedTree3;
                    balancedTree3 = balancedTree.getSon(left).changeColor(BLACK);
                    balancedTree = balancedTree.overwrite(left, balancedTree3);
                    balancedTree = balancedTree.changeColor(RED);
                    balancedTree = balancedTree.rotate(left ^ right);
                    balancedTree2 = balancedTree2.overwrite(left ^ right, balancedTree);
                }
                // The sibling takes this node's color and this node turns black. The rotation
                // toward the short side then adds one black there, and painting the far child
                // black restores the other side, so no shortfall remains.
                balancedTree = balancedTree.changeColor(balancedTree2.color);
                balancedTree2 = balancedTree2.overwrite(left ^ right, balancedTree);
                balancedTree2 = balancedTree2.changeColor(BLACK);
                balancedTree2 = balancedTree2.rotate(left);
                balancedTree2 = balancedTree2.overwrite(left ^ right, balancedTree2.getSon(left ^ right).changeColor(BLACK));
                removeRes2 = new RemoveRes(balancedTree2, null, false);
            }
            return removeRes2;
        }

        public static BalancedTreeIterator getIterator(BalancedTree tree)
        {
            BalancedTreeIterator a;
            a = new BalancedTreeIterator(tree);
            return a;
        }

        /// <summary>
        /// Returns the content of the node the guide stops at, or null when the search runs off the
        /// tree. A stored null content looks the same as an absent entry.
        /// </summary>
        public static Object get(BalancedTree tree, BalancedTreeGuide guide)
        {
            BalancedTreeGuide.Answer answer;
            Object obj;
            if (tree != null)
            {
                answer = guide.whereToGo(tree);
                Object obj2;
                if (answer.where == BalancedTreeGuide.HERE)
                {
                    BalancedTreeObject content;
                    content = tree.@object;
                    obj2 = content.getContent();
                }
                else
                {
                    obj2 = BalancedTree.get(tree.getSon((answer.where == BalancedTreeGuide.LEFT) ? true : false), answer.guide);
                }
                obj = obj2;
            }
            else
            {
                obj = null;
            }
            return obj;
        }

        /// <summary>
        /// Unlike get, this tells a stored null apart from an absent entry.
        /// </summary>
        public static bool contains(BalancedTree tree, BalancedTreeGuide guide)
        {
            BalancedTreeGuide.Answer answer;
            bool flag;
            if (tree != null)
            {
                answer = guide.whereToGo(tree);
                bool flag2;
                flag2 = ((answer.where != BalancedTreeGuide.HERE) ? BalancedTree.contains(tree.getSon((answer.where == BalancedTreeGuide.LEFT) ? true : false), answer.guide) : true);
                flag = flag2;
            }
            else
            {
                flag = false;
            }
            return flag;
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
