/*
 * Red-black tree whose nodes are never changed after construction. insert and remove rebuild only
 * the nodes on the search path and return a new root that shares every untouched subtree. At each
 * node a BalancedTreeGuide answers which way to go and supplies the guide for the next level, so
 * get, contains, insert and remove do no key comparison of their own. Insertion repairs red-red
 * pairs on the way back up through InsertRes; removal repairs lost black height through RemoveRes
 * and validate.
 */
namespace schema.runtime.@internal.tree
{
    using System;

    public class BalancedTree
    {
        /// <summary>
        /// Result of one removal step: the rebuilt subtree, the object taken out by getFill (null
        /// elsewhere), and whether the subtree is one black short (doubleBlack).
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
        /// Result of one insertion step: the rebuilt subtree, whether it is a red node with a red
        /// son (doubleRed), and the side on which the descent went (left).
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
            // The object is recomputed from the sons' objects every time a node is built, so after
            // a rotation or a path rebuild each new node's object matches its new sons. A missing
            // son passes null.
            this.@object = @object.update(left?.@object, right?.@object);
        }

        private static BalancedTree create(int color, BalancedTree left, BalancedTree right, BalancedTreeObject @object)
        {
            BalancedTree a;
            a = new BalancedTree(color, left, right, @object);
            return a;
        }

        /// <summary>
        /// Copies old's color and object onto new sons. Rotations use this, so they move nodes
        /// without repainting them, and callers repaint afterwards.
        /// </summary>
        private static BalancedTree create(BalancedTree old, BalancedTree left, BalancedTree right)
        {
            BalancedTree a;
            a = BalancedTree.create(old.color, left, right, old.@object);
            return a;
        }

        /// <summary>
        /// Needs a non-null right son, which becomes the subtree root; this node becomes its left
        /// son and takes over the right son's former left subtree. The lower node is built first so
        /// that update sees its final sons.
        /// </summary>
        private BalancedTree leftRotate()
        {
            BalancedTree tA;
            BalancedTree tB;
            BalancedTree tC;
            BalancedTree newLeft;
            tA = this.left;
            tB = this.right.left;
            tC = this.right.right;
            newLeft = BalancedTree.create(this, tA, tB);
            BalancedTree newTree;
            newTree = BalancedTree.create(this.right, newLeft, tC);
            return newTree;
        }

        /// <summary>
        /// Mirror of leftRotate: needs a non-null left son, which rises to the root while this node
        /// takes over its former right subtree.
        /// </summary>
        private BalancedTree rightRotate()
        {
            BalancedTree tA;
            BalancedTree tB;
            BalancedTree tC;
            BalancedTree newRight;
            tA = this.left.left;
            tB = this.left.right;
            tC = this.right;
            newRight = BalancedTree.create(this, tB, tC);
            BalancedTree newTree;
            newTree = BalancedTree.create(this.left, tA, newRight);
            return newTree;
        }

        /// <summary>
        /// rotate(true) lifts the right son; rotate(false) lifts the left son.
        /// </summary>
        private BalancedTree rotate(bool left)
        {
            BalancedTree a;
            if (left)
            {
                a = this.leftRotate();
            }
            else
            {
                a = this.rightRotate();
            }
            return a;
        }

        private BalancedTree overwrite(bool left, BalancedTree newSon)
        {
            BalancedTree newLeft;
            BalancedTree newRight;
            BalancedTree newTree;
            newLeft = (!left) ? this.left : newSon;
            newRight = (!left) ? newSon : this.right;
            newTree = BalancedTree.create(this, newLeft, newRight);
            return newTree;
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

        /// <summary>
        /// A null subtree counts as BLACK, as empty leaves do in a red-black tree.
        /// </summary>
        private static int getColor(BalancedTree tree)
        {
            int num;
            num = ((tree != null) ? tree.color : BLACK);
            return num;
        }

        /// <summary>
        /// Descends along the guide and rebuilds the path on the way back. A red-red pair is
        /// flagged by the node that has the red son and is repaired one level higher, where the
        /// uncle is visible.
        /// </summary>
        private static InsertRes processInsert(BalancedTree tree, BalancedTreeGuide guide, BalancedTreeObject @object)
        {
            BalancedTreeGuide.Answer answer;
            int color;
            BalancedTree replaced;
            bool left;
            InsertRes res;
            BalancedTree leaf;
            BalancedTree uncle;
            BalancedTree repainted;
            BalancedTree toSon;
            BalancedTree rotated;
            InsertRes ret;
            if (tree == null)
            {
                // New nodes start red so that black heights stay equal; insert paints the root
                // black afterwards.
                leaf = BalancedTree.create(RED, null, null, @object);
                ret = new InsertRes(leaf, false, false);
            }
            else
            {
                answer = guide.whereToGo(tree);
                // HERE replaces the object but keeps the color and sons, so no rebalancing is
                // needed.
                if (answer.where == BalancedTreeGuide.HERE)
                {
                    color = tree.color;
                    replaced = BalancedTree.create(color, tree.left, tree.right, @object);
                    ret = new InsertRes(replaced, false, false);
                }
                else
                {
                    left = answer.where == BalancedTreeGuide.LEFT;
                    res = BalancedTree.processInsert(tree.getSon(left), answer.guide, @object);
                    if (res.doubleRed)
                    {
                        uncle = tree.getSon(left ^ true);
                        // Red uncle: both sons are painted black and this node red, which moves
                        // any conflict up. The caller's else branch then tests this red node
                        // against its parent.
                        if (BalancedTree.getColor(uncle) == RED)
                        {
                            repainted = tree.overwrite(left, res.tree.changeColor(BLACK));
                            repainted = repainted.overwrite(left ^ true, uncle.changeColor(BLACK));
                            repainted = repainted.changeColor(RED);
                            ret = new InsertRes(repainted, false, left);
                        }
                        else
                        {
                            // Black uncle: if the red grandchild is on the inner side (res.left
                            // differs from left), the son is rotated first so the grandchild moves
                            // to the outer side. For example, with the son on the left and a red
                            // grandchild on its right, rotate(true) lifts the grandchild.
                            toSon = ((res.left == left) ? res.tree : res.tree.rotate(left));
                            toSon = toSon.changeColor(BLACK);
                            rotated = tree.changeColor(RED);
                            rotated = rotated.overwrite(left, toSon);
                            // The son is now black and this node red, so rotating toward the other
                            // side makes the son the subtree root with this node as its red son,
                            // which ends the conflict.
                            rotated = rotated.rotate(left ^ true);
                            ret = new InsertRes(rotated, false, left);
                        }
                    }
                    else
                    {
                        BalancedTree newTree;
                        newTree = tree.overwrite(left, res.tree);
                        bool doubleRed;
                        // Flags a red node with a red son, for example after inserting under a red
                        // leaf; the parent of that node resolves it.
                        doubleRed = (tree.color != RED || res.tree.color != RED) ? false : true;
                        ret = new InsertRes(newTree, doubleRed, left);
                    }
                }
            }
            return ret;
        }

        public static BalancedTree insert(BalancedTree tree, BalancedTreeGuide guide, BalancedTreeObject @object)
        {
            InsertRes insertRes;
            insertRes = BalancedTree.processInsert(tree, guide, @object);
            BalancedTree a;
            // Painting the root black settles a red root, including a red-red pair left at the
            // top.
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
            BalancedTree child;
            bool blackLoss;
            BalancedTree newChild;
            RemoveRes fill;
            RemoveRes filledRes;
            BalancedTree filledTree;
            RemoveRes fillMultiRes;
            bool left;
            RemoveRes res;
            BalancedTree newTree;
            RemoveRes newRes;
            RemoveRes ret;
            if (tree == null)
            {
                ret = new RemoveRes(null, null, false);
            }
            else
            {
                answer = guide.whereToGo(tree);
                if (answer.where == BalancedTreeGuide.HERE)
                {
                    // A node with at most one son is replaced by that son. Removing a black node
                    // whose son is black or missing leaves the path one black short (blackLoss);
                    // if the son is red, painting it black restores the count.
                    if (tree.left == null || tree.right == null)
                    {
                        child = ((tree.left != null) ? tree.left : tree.right);
                        int num;
                        num = ((tree.color != BLACK || BalancedTree.getColor(child) != BLACK) ? 0 : 1);
                        blackLoss = num != 0;
                        newChild = ((tree.color != BLACK || child == null) ? child : child.changeColor(BLACK));
                        ret = new RemoveRes(newChild, null, blackLoss);
                    }
                    else
                    {
                        // Two sons: getFill takes out the leftmost node of the right subtree, and
                        // this node is rebuilt with that node's object, its own color and left
                        // son, and the shortened right subtree.
                        fill = BalancedTree.getFill(tree.right);
                        filledTree = BalancedTree.create(tree.color, tree.left, fill.tree, fill.@object);
                        filledRes = new RemoveRes(filledTree, null, false);
                        if (fill.doubleBlack)
                        {
                            // The deficit lies on the right side, where getFill removed a node,
                            // hence validate(..., false).
                            fillMultiRes = BalancedTree.validate(filledTree, false);
                            filledRes = new RemoveRes(fillMultiRes.tree, null, fillMultiRes.doubleBlack);
                        }
                        ret = filledRes;
                    }
                }
                else
                {
                    left = answer.where == BalancedTreeGuide.LEFT;
                    res = BalancedTree.processRemove(tree.getSon(left), answer.guide);
                    newTree = tree.overwrite(left, res.tree);
                    newRes = new RemoveRes(newTree, null, false);
                    // The side that was descended into lost black height, so it is rebalanced
                    // here; validate may pass the deficit further up.
                    if (res.doubleBlack)
                    {
                        RemoveRes multiRes;
                        multiRes = BalancedTree.validate(newTree, left);
                        newRes = new RemoveRes(multiRes.tree, null, multiRes.doubleBlack);
                    }
                    ret = newRes;
                }
            }
            return ret;
        }

        /// <summary>
        /// Removes the leftmost node of tree, which must be non-null, and returns the shortened
        /// subtree together with that node's object. It uses the same black-loss rule and the same
        /// repair on the way back as processRemove.
        /// </summary>
        private static RemoveRes getFill(BalancedTree tree)
        {
            BalancedTree child;
            bool blackLoss;
            RemoveRes res;
            BalancedTree newTree;
            RemoveRes newRes;
            RemoveRes multiRes;
            RemoveRes ret;
            if (tree.left == null)
            {
                child = tree.right;
                int num;
                num = ((BalancedTree.getColor(child) != BLACK || tree.color != BLACK) ? 0 : 1);
                blackLoss = num != 0;
                if (tree.color == BLACK && child != null)
                {
                    child = child.changeColor(BLACK);
                }
                ret = new RemoveRes(child, tree.@object, blackLoss);
            }
            else
            {
                res = BalancedTree.getFill(tree.left);
                newTree = tree.overwrite(true, res.tree);
                newRes = new RemoveRes(newTree, res.@object, false);
                if (res.doubleBlack)
                {
                    multiRes = BalancedTree.validate(newTree, true);
                    newRes = new RemoveRes(multiRes.tree, res.@object, multiRes.doubleBlack);
                }
                ret = newRes;
            }
            return ret;
        }

        /// <summary>
        /// Rebalances a tree whose son on side left is one black short; otherSon is the sibling on
        /// the other side. There are three cases: a red sibling, a black sibling with two black
        /// sons, and a black sibling with a red son. Only the second case can report the deficit
        /// upward.
        /// </summary>
        private static RemoveRes validate(BalancedTree tree, bool left)
        {
            bool right = true;
            BalancedTree otherSon;
            otherSon = tree.getSon(left ^ right);
            BalancedTree newTree;
            newTree = tree;
            RemoveRes newRes;
            RemoveRes ret;
            // Red sibling: it is painted black, the parent red, and the tree is rotated toward the
            // short side. The old parent, now red, becomes the son on that side and is repaired by
            // a recursive call in which its sibling is black.
            if (BalancedTree.getColor(otherSon) == RED)
            {
                otherSon = otherSon.changeColor(BLACK);
                newTree = newTree.overwrite(left ^ right, otherSon).changeColor(RED);
                newTree = newTree.rotate(left);
                newRes = BalancedTree.validate(newTree.getSon(left), left);
                newTree = newTree.overwrite(left, newRes.tree);
                // If the inner call still reports a deficit, the new root is repaired once more.
                if (newRes.doubleBlack)
                {
                    ret = BalancedTree.validate(newTree, left);
                }
                else
                {
                    ret = new RemoveRes(newTree, null, false);
                }
            }
            else if (BalancedTree.getColor(otherSon.left) == BLACK && BalancedTree.getColor(otherSon.right) == BLACK)
            {
                // Black sibling with two black sons: the sibling, which the test above requires to
                // be non-null, is painted red and the parent black. A red parent absorbs the loss,
                // while a black parent passes it up.
                otherSon = otherSon.changeColor(RED);
                newTree = newTree.overwrite(left ^ right, otherSon);
                newTree = newTree.changeColor(BLACK);
                ret = new RemoveRes(newTree, null, (tree.color == BLACK) ? true : false);
            }
            else
            {
                // Black sibling with a red son. If the far son is black, the near son must be red:
                // it is painted black, the sibling red, and the sibling is rotated so the red son
                // ends up on the far side.
                if (BalancedTree.getColor(otherSon.getSon(left ^ right)) == BLACK)
                {
                    BalancedTree newSon;
                    newSon = otherSon.getSon(left).changeColor(BLACK);
                    otherSon = otherSon.overwrite(left, newSon);
                    otherSon = otherSon.changeColor(RED);
                    otherSon = otherSon.rotate(left ^ right);
                    newTree = newTree.overwrite(left ^ right, otherSon);
                }
                // The sibling takes the parent's color, the parent turns black and is rotated
                // toward the short side, and the far son is painted black. This adds one black on
                // the short side, so the deficit ends here.
                otherSon = otherSon.changeColor(newTree.color);
                newTree = newTree.overwrite(left ^ right, otherSon);
                newTree = newTree.changeColor(BLACK);
                newTree = newTree.rotate(left);
                newTree = newTree.overwrite(left ^ right, newTree.getSon(left ^ right).changeColor(BLACK));
                ret = new RemoveRes(newTree, null, false);
            }
            return ret;
        }

        /// <summary>
        /// The returned iterator starts before the first element; next() moves it to the leftmost
        /// node.
        /// </summary>
        public static BalancedTreeIterator getIterator(BalancedTree tree)
        {
            BalancedTreeIterator a;
            a = new BalancedTreeIterator(tree);
            return a;
        }

        /// <summary>
        /// Follows the guide down the tree and returns null if the descent runs off it without
        /// reaching HERE.
        /// </summary>
        public static Object get(BalancedTree tree, BalancedTreeGuide guide)
        {
            BalancedTreeGuide.Answer answer;
            Object ret;
            if (tree != null)
            {
                answer = guide.whereToGo(tree);
                Object value;
                if (answer.where == BalancedTreeGuide.HERE)
                {
                    BalancedTreeObject content;
                    content = tree.@object;
                    value = content.getContent();
                }
                else
                {
                    value = BalancedTree.get(tree.getSon((answer.where == BalancedTreeGuide.LEFT) ? true : false), answer.guide);
                }
                ret = value;
            }
            else
            {
                ret = null;
            }
            return ret;
        }

        /// <summary>
        /// True only if the guide reaches a node answered HERE before running off the tree.
        /// </summary>
        public static bool contains(BalancedTree tree, BalancedTreeGuide guide)
        {
            BalancedTreeGuide.Answer answer;
            bool ret;
            if (tree != null)
            {
                answer = guide.whereToGo(tree);
                bool found;
                found = ((answer.where != BalancedTreeGuide.HERE) ? BalancedTree.contains(tree.getSon((answer.where == BalancedTreeGuide.LEFT) ? true : false), answer.guide) : true);
                ret = found;
            }
            else
            {
                ret = false;
            }
            return ret;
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
