/*
 * Walks a BalancedTree in order without changing it. Each iterator holds a persistent stack of the
 * nodes from the root down to the current one, and next or prev returns a new iterator on a
 * derived stack. An empty stack means a position past one end, and before says which end.
 */
using zalvoza.ocean.common;

namespace zalvoza.ocean.tree
{
	public class BalancedTreeIterator {

		private readonly BalancedTree root;
		private readonly Stack stack;
		private readonly bool before;

		public BalancedTreeIterator(BalancedTree tree) : this(tree, new Stack(), true) {
		}

		private BalancedTreeIterator(BalancedTree tree, Stack stack, bool before) {
			this.root = tree;
			this.stack = stack;
			this.before = before;
		}

		public virtual bool isBeforeFirst() {
			return stack.empty() && before;
		}

		public virtual bool isAfterLast() {
			return stack.empty() && !before;
		}

		public virtual BalancedTreeIterator getBeforeFirst() {
			return new BalancedTreeIterator(root, new Stack(), true);
		}

		public virtual BalancedTreeIterator getAfterLast() {
			return new BalancedTreeIterator(root, new Stack(), false);
		}

		public virtual object current() {
			Err.ensure(!stack.empty());
			BalancedTree t = (BalancedTree) stack.top();
			return t.@object.getContent();
		}

		private BalancedTree getSon(BalancedTree t, bool left) {
			return left ? t.left : t.right;
		}

		private Stack putBranch(Stack s, BalancedTree t, bool left) {
			for (; t != null; t = getSon(t, left)) {
				s = s.push(t);
			}
			return s;
		}

		/// <summary>
		/// Moving right (left false) from a node goes to the leftmost node of its right subtree, or
		/// else climbs while the node is a right son. An empty start enters from the opposite end,
		/// and climbing past the root empties the stack.
		/// </summary>
		private Stack go(Stack s, bool left) {
			if (s.empty()) return putBranch(s, root, !left);
			BalancedTree t = (BalancedTree) s.top();
			if (getSon(t, left) != null) return putBranch(s, getSon(t, left), !left);
			s = s.pop();
			for (;
				!s.empty() && getSon((BalancedTree) s.top(), left) == t;
				t = (BalancedTree) s.top(), s = s.pop()) {}
			return s;
		}

		public virtual BalancedTreeIterator next() {
			Err.ensure(!isAfterLast());
			return new BalancedTreeIterator(root, go(stack, false), false);
		}

		public virtual BalancedTreeIterator prev() {
			Err.ensure(!isBeforeFirst());
			return new BalancedTreeIterator(root, go(stack, true), true);
		}

	}
}
