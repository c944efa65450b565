/*
 * Persistent singly linked stack: push and pop return new stacks sharing the tail, so older stacks
 * held by iterators stay valid. Callers check empty() before top or pop.
 */
namespace zalvoza.ocean.tree
{
	public class Stack {

		private class List {

			public readonly object @object;
			public readonly List prev;

			public List(object @object, List prev) {
				this.@object = @object;
				this.prev = prev;
			}

		}

		private List list;

		public Stack() : this((List) null) {
		}

		private Stack(List list) {
			this.list = list;
		}

		public virtual bool empty() {
			return list == null;
		}

		public virtual object top() {
			return list.@object;
		}

		public virtual Stack push(object @object) {
			return new Stack(new List(@object, list));
		}

		public virtual Stack pop() {
			return new Stack(list.prev);
		}

	}
}
