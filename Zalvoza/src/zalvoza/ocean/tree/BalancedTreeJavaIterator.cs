/*
 * Adapts BalancedTreeIterator to java.util.Iterator: the constructor moves to the first element,
 * next returns it and advances, and an empty tree is exhausted at once; remove is unsupported.
 */
using java.util;

namespace zalvoza.ocean.tree
{
	public class BalancedTreeJavaIterator : Iterator {

		private BalancedTreeIterator iterator;

		public BalancedTreeJavaIterator(BalancedTree tree) {
				iterator = BalancedTree.getIterator(tree).next();
		}

		public virtual void remove() {
			throw new java.lang.UnsupportedOperationException();
		}

		public virtual bool hasNext() {
			return !(iterator.isAfterLast());
		}

		public virtual object next() {
			if (iterator.isAfterLast()) {
				throw new NoSuchElementException();
			}
			object ret = iterator.current();
			iterator = iterator.next();
			return ret;
		}

	}
}
