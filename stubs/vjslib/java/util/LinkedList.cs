// Stand-in for the Visual J# runtime (vjslib): java.util.LinkedList, written from the project's callers.
using SList = global::System.Collections.Generic.List<object>;

namespace java.util
{
	public class LinkedList : AbstractSequentialList
	{
		/// <summary>
		/// The elements are kept in a List&lt;object&gt;, not in linked nodes, so addFirst and
		/// removeFirst shift every element; java.util.LinkedList does these in constant time. Every
		/// member here also locks items, while Java's LinkedList is unsynchronized.
		/// </summary>
		internal readonly SList items;

		public LinkedList() { items = new SList(); }

		public virtual void addFirst(object o) { lock (items) items.Insert(0, o); }
		public virtual object getFirst() { lock (items) { if (items.Count == 0) throw new NoSuchElementException(); return items[0]; } }
		public virtual object getLast() { lock (items) { if (items.Count == 0) throw new NoSuchElementException(); return items[items.Count - 1]; } }
		public virtual object removeFirst() { lock (items) { if (items.Count == 0) throw new NoSuchElementException(); object o = items[0]; items.RemoveAt(0); return o; } }
		public virtual object removeLast() { lock (items) { if (items.Count == 0) throw new NoSuchElementException(); object o = items[items.Count - 1]; items.RemoveAt(items.Count - 1); return o; } }

		private void check(int index, int size) { if (index < 0 || index >= size) throw new java.lang.IndexOutOfBoundsException("Index: " + index + ", Size: " + size); }

		public override int size() { lock (items) return items.Count; }
		public override object get(int index) { lock (items) { check(index, items.Count); return items[index]; } }
		public override object set(int index, object element) { lock (items) { check(index, items.Count); object old = items[index]; items[index] = element; return old; } }
		public override void add(int index, object element) { lock (items) { check(index, items.Count + 1); items.Insert(index, element); } }
		public override bool add(object o) { lock (items) items.Add(o); return true; }
		public override object remove(int index) { lock (items) { check(index, items.Count); object old = items[index]; items.RemoveAt(index); return old; } }
		public override void clear() { lock (items) items.Clear(); }
		public override int indexOf(object o) { lock (items) { for (int i = 0; i < items.Count; i++) if (eq(o, items[i])) return i; return -1; } }
		public override object[] toArray() { lock (items) return items.ToArray(); }
	}
}
