/*
 * Keeps BalancedTreeObject values in a persistent red-black tree steered by a BalancedTreeGuide
 * instead of key comparisons. insert and remove rebuild only the nodes on the guided path and
 * rebalance on the way back up. Each level hands its parent a result record that flags a red-red
 * pair or a missing black node.
 */
namespace zalvoza.ocean.tree
{
	/*
	 * Red-black balanced tree, implemented in a purely functional way.
	 * Nodes are immutable: every change builds new nodes and shares the untouched subtrees.
	 */
	public class BalancedTree {
		private const int RED = 0;
		private const int BLACK = 1;

		public readonly BalancedTree left;
		public readonly BalancedTree right;
		private readonly int color;
		public readonly BalancedTreeObject @object;

		/// <summary>
		/// update receives the sons' objects (null for a missing son), so every rebuild refreshes
		/// the stored object, and sons must be built before their parent.
		/// </summary>
		private BalancedTree(int color, BalancedTree left, BalancedTree right, BalancedTreeObject @object) {
			this.color = color;
			this.left = left;
			this.right = right;
			this.@object = @object.update(left != null ? left.@object : null, right != null ? right.@object : null);
		}

		private static BalancedTree create(int color, BalancedTree left, BalancedTree right, BalancedTreeObject @object) {
			return new BalancedTree(color, left, right, @object);
		}

		private static BalancedTree create(BalancedTree old, BalancedTree left, BalancedTree right) {
			return create(old.color, left, right, old.@object);
		}

		/// <summary>
		/// X(A, Y(B, C)) becomes Y(X(A, B), C); colors stay with their nodes, and callers reset
		/// them afterwards.
		/// </summary>
		private BalancedTree leftRotate() {
			BalancedTree tA = left;
			BalancedTree tB = right.left;
			BalancedTree tC = right.right;
			BalancedTree newLeft = create(this, tA, tB);
			BalancedTree newTree = create(right, newLeft, tC);
			return newTree;
		}

		/// <summary>
		/// Mirror image of leftRotate: X(Y(A, B), C) becomes Y(A, X(B, C)).
		/// </summary>
		private BalancedTree rightRotate() {
			BalancedTree tA = left.left;
			BalancedTree tB = left.right;
			BalancedTree tC = right;
			BalancedTree newRight = create(this, tB, tC);
			BalancedTree newTree = create(left, tA, newRight);
			return newTree;
		}

		private BalancedTree rotate(bool left) {
			return left ? leftRotate() : rightRotate();
		}

		private BalancedTree overwrite(bool left, BalancedTree newSon) {
			return create(this, left ? newSon : this.left, left ? right : newSon);
		}

		private BalancedTree getSon(bool left) {
			return left ? this.left : right;
		}

		private BalancedTree changeColor(int color) {
			return create(color, left, right, @object);
		}

		private static int getColor(BalancedTree tree) {
			return tree != null ? tree.color : BLACK;
		}

		/// <summary>
		/// doubleRed means the returned root and its son on side left are both red. This is
		/// detected one level above the pair and repaired one level above that, where the uncle is
		/// visible.
		/// </summary>
		private static InsertRes processInsert(BalancedTree tree, BalancedTreeGuide guide, BalancedTreeObject @object) {
			if (tree == null) {
				// New nodes are red, so no black height changes here.
				BalancedTree newTree = create(RED, null, null, @object);
				return new InsertRes(newTree, false, false);
			}
			BalancedTreeGuide.Answer ans = guide.whereToGo(tree);
			// A match swaps the object and keeps color and sons, so re-inserting an entry
			// overwrites it without rebalancing.
			if (ans.where == BalancedTreeGuide.HERE) {
				int color = tree.color;
				BalancedTree newTree = create(color, tree.left, tree.right, @object);
				return new InsertRes(newTree, false, false);
			}
			bool left = ans.where == BalancedTreeGuide.LEFT;
			InsertRes res = processInsert(tree.getSon(left), ans.guide, @object);
			if (res.doubleRed) {
				BalancedTree uncle = tree.getSon(!left);
				// Red uncle: son and uncle turn black and this node red; a clash with this node's
				// own parent is caught by the level above.
				if (getColor(uncle) == RED) {
					// repaint
					BalancedTree newTree = tree.overwrite(left, res.tree.changeColor(BLACK));
					newTree = newTree.overwrite(!left, uncle.changeColor(BLACK));
					newTree = newTree.changeColor(RED);
					return new InsertRes(newTree, false, left);
				} else {
					// rotate and keep on
					BalancedTree toSon = (res.left != left) ? res.tree.rotate(left) : res.tree;
					toSon = toSon.changeColor(BLACK);
					BalancedTree newTree = tree.changeColor(RED);
					newTree = newTree.overwrite(left, toSon);
					newTree = newTree.rotate(!left);
					return new InsertRes(newTree, false, left);
				}
			} else {
				BalancedTree newTree = tree.overwrite(left, res.tree);
				return new InsertRes(newTree, (tree.color == BLACK || res.tree.color == BLACK) ? false : true, left);
			}
		}

		/// <summary>
		/// Painting the root black absorbs a red root left by a repaint at the top.
		/// </summary>
		public static BalancedTree insert(BalancedTree tree, BalancedTreeGuide guide, BalancedTreeObject @object) {
			InsertRes res = processInsert(tree, guide, @object);
			BalancedTree newTree = res.tree.changeColor(BLACK);
			return newTree;
		}

		public static BalancedTree remove(BalancedTree tree, BalancedTreeGuide guide) {
			RemoveRes res = processRemove(tree, guide);
			return res.tree;
		}

		/// <summary>
		/// doubleBlack tells the caller this subtree is one black node short on every path, to be
		/// fixed by validate. Reaching a null son leaves all colors and objects as they were.
		/// </summary>
		private static RemoveRes processRemove(BalancedTree tree, BalancedTreeGuide guide) {
			if (tree == null) {
				return new RemoveRes(null, null, false);
			}
			BalancedTreeGuide.Answer ans = guide.whereToGo(tree);
			if (ans.where == BalancedTreeGuide.HERE) {
				if (tree.left == null || tree.right == null) {
					// With at most one son, the son takes the node's place. Only a black node
					// without a red son leaves the subtree short; otherwise the son is painted
					// black.
					BalancedTree child = tree.left != null ? tree.left : tree.right;
					bool blackLoss = tree.color == BLACK && getColor(child) == BLACK;
					BalancedTree newTree = tree.color == BLACK && child != null ? child.changeColor(BLACK) : child;
					return new RemoveRes(newTree, null, blackLoss);
				} else {
					// Two sons: the right subtree's leftmost node is cut out and its object moves
					// here, so any shortage is on the right.
					RemoveRes fill = getFill(tree.right);

					BalancedTree newTree = create(tree.color, tree.left, fill.tree, fill.@object);

					if (fill.doubleBlack) {
						RemoveRes multiRes = validate(newTree, false);
						return new RemoveRes(multiRes.tree, null, multiRes.doubleBlack);
					} else {
						return new RemoveRes(newTree, null, false);
					}

				}
			} else {
				bool left = ans.where == BalancedTreeGuide.LEFT;
				RemoveRes res = processRemove(tree.getSon(left), ans.guide);
				BalancedTree newTree = tree.overwrite(left, res.tree);
				if (res.doubleBlack) {
					RemoveRes multiRes = validate(newTree, left);
					return new RemoveRes(multiRes.tree, null, multiRes.doubleBlack);
				} else {
					return new RemoveRes(newTree, null, false);
				}
			}
		}

		/// <summary>
		/// Cuts the leftmost node of a non-null subtree and returns its object, fixing left-side
		/// shortages on the way up.
		/// </summary>
		private static RemoveRes getFill(BalancedTree tree) {
			RemoveRes ret;
			if (tree.left == null) {
				BalancedTree newTree = tree.right;
				bool blackLoss = getColor(newTree) == BLACK && tree.color == BLACK;
				if (tree.color == BLACK && newTree != null) {
					newTree = newTree.changeColor(BLACK);
				}
				ret = new RemoveRes(newTree, tree.@object, blackLoss);

			} else {

				RemoveRes res = getFill(tree.left);
				BalancedTree newTree = tree.overwrite(true, res.tree);
				if (res.doubleBlack) {
					RemoveRes multiRes = validate(newTree, true);
					ret = new RemoveRes(multiRes.tree, res.@object, multiRes.doubleBlack);

				} else {
					ret = new RemoveRes(newTree, res.@object, false);

				}
			}
			return ret;
		}

		/// <summary>
		/// Returns the fixed subtree and whether the shortage still reaches its root.
		/// </summary>
		private static RemoveRes validate(BalancedTree tree, bool left) {
			// Rebalancing after a removal left the given side one black node short.
			bool right = !left;
			BalancedTree otherSon = tree.getSon(right);
			BalancedTree newTree = tree;
			// Red sibling: it turns black, this node turns red, and a rotation toward the short
			// side lifts the sibling. The recursive call then fixes the old node, which now has a
			// black sibling.
			if (getColor(otherSon) == RED) {
				otherSon = otherSon.changeColor(BLACK);
				newTree = newTree.overwrite(right, otherSon)
						.changeColor(RED);
				newTree = newTree.rotate(left);
				RemoveRes newRes = validate(newTree.getSon(left), left);
				newTree = newTree.overwrite(left, newRes.tree);
				if (newRes.doubleBlack) {
					return validate(newTree, left);
				} else {
					return new RemoveRes(newTree, null, false);
				}
			} else {
				// Black sibling with black sons: the sibling turns red and this node black, which
				// settles the shortage only if this node was red.
				if (getColor(otherSon.left) == BLACK && getColor(otherSon.right) == BLACK) {
					otherSon = otherSon.changeColor(RED);
					newTree = newTree.overwrite(right, otherSon)
							.changeColor(BLACK);
					return new RemoveRes(newTree, null, tree.color == BLACK);

				} else {
					// Red near nephew only: rotating the sibling away turns the near nephew into a
					// sibling whose far son is red.
					if (getColor(otherSon.getSon(right)) == BLACK) {
						BalancedTree newSon = otherSon.getSon(left).changeColor(BLACK);
						otherSon = otherSon.overwrite(left, newSon)
								.changeColor(RED)
								.rotate(right);
						newTree = newTree.overwrite(right, otherSon);
					}
					// The sibling takes this node's color and rotates up. This node, now black
					// below it, supplies the missing black, and the far nephew turns black to keep
					// the other side's count.
					otherSon = otherSon
							.changeColor(newTree.color);
					newTree = newTree.overwrite(right, otherSon)
							.changeColor(BLACK);
					newTree = newTree
							.rotate(left);
					newTree = newTree.overwrite(right, newTree.getSon(right)
							.changeColor(BLACK));
					return new RemoveRes(newTree, null, false);
				}
			}
		}

		public static BalancedTreeIterator getIterator(BalancedTree tree) {
			return new BalancedTreeIterator(tree);
		}

		/// <summary>
		/// Returns null both for a missing entry and for stored null content; contains tells them
		/// apart.
		/// </summary>
		public static object get(BalancedTree tree, BalancedTreeGuide guide) {
			if (tree == null) {
				return null;
			}
			BalancedTreeGuide.Answer ans = guide.whereToGo(tree);
			if (ans.where == BalancedTreeGuide.HERE) {
				return tree.@object.getContent();
			} else {
				return get(tree.getSon(ans.where == BalancedTreeGuide.LEFT), ans.guide);
			}
		}

		public static bool contains(BalancedTree tree, BalancedTreeGuide guide) {
			if (tree == null) {
				return false;
			}
			BalancedTreeGuide.Answer ans = guide.whereToGo(tree);
			if (ans.where == BalancedTreeGuide.HERE) {
				return true;
			} else {
				return contains(tree.getSon(ans.where == BalancedTreeGuide.LEFT), ans.guide);
			}
		}

		/// <summary>
		/// left is the side taken below the returned root, and it separates the inner red-red case
		/// from the outer one.
		/// </summary>
		private class InsertRes {
			public readonly BalancedTree tree;
			public readonly bool doubleRed;
			public readonly bool left;
			public InsertRes(BalancedTree tree, bool doubleRed, bool left) {
				this.tree = tree;
				this.doubleRed = doubleRed;
				this.left = left;
			}
		}

		private class RemoveRes {
			public readonly BalancedTree tree;
			public readonly BalancedTreeObject @object;
			public readonly bool doubleBlack;
			public RemoveRes(BalancedTree tree, BalancedTreeObject @object, bool doubleBlack) {
				this.tree = tree;
				this.@object = @object;
				this.doubleBlack = doubleBlack;
			}
		}


	}
}
